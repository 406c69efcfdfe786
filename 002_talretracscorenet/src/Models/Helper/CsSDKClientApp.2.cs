/*
 * Holds one app registered under an SDK client: its id, its owning client's id, its app code and
 * its secret key, all fixed at construction.
 */
namespace talretra.cs.core.net.Models.Helper;

using System;

sealed class CsSDKClientApp
{
    private readonly Guid _Id;

    /// <summary>
    /// Links the app to the CsSDKClient with the same Id; CsSDKIdentifiers fills it from the client
    /// id it was given.
    /// </summary>
    private readonly Guid _CsSDKClientId;
    private readonly string _AppCode;
    private readonly string _AppSecretKey;

    internal Guid Id { get { return _Id; } }

    internal Guid CsSDKClientId { get { return _CsSDKClientId; } }
    internal string AppCode { get { return _AppCode; } }
    internal string AppSecretKey { get { return _AppSecretKey; } }

    internal CsSDKClientApp(Guid id, Guid csSDKClientId, string appCode, string appSecretKey)
    {
        // The round trip through ToString yields an equal Guid; a null appCode or appSecretKey
        // throws NullReferenceException.
        _Id = new Guid(id.ToString());
        _CsSDKClientId = new Guid(csSDKClientId.ToString());
        _AppCode = appCode.ToString();
        _AppSecretKey = appSecretKey.ToString();
    }

    public bool Validate()
    {
        return true;
    }
}
