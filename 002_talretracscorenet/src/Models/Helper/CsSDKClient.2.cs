/*
 * Holds one SDK client's id, code and secret key as read-only values fixed at construction.
 */
namespace talretra.cs.core.net.Models.Helper;

using System;

sealed class CsSDKClient
{
    private readonly Guid _Id;
    private readonly string _ClientCode;
    private readonly string _ClientSecretKey;

    internal Guid Id { get { return _Id; } }
    internal string ClientCode { get { return _ClientCode; } }
    internal string ClientSecretKey { get { return _ClientSecretKey; } }

    internal CsSDKClient(Guid id, string clientCode, string clientSecretKey)
    {
        // ToString on each argument means a null code or key throws NullReferenceException here.
        _Id = new Guid(id.ToString());
        _ClientCode = clientCode.ToString();
        _ClientSecretKey = clientSecretKey.ToString();
    }

    public bool Validate()
    {
        return true;
    }
}
