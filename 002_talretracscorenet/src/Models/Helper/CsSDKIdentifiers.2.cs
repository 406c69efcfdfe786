/*
 * Checks a caller's SDK client and app identifiers against a fixed in-memory registry. The
 * constructor wraps its six arguments into a CsSDKClient and a CsSDKClientApp. Validate then looks
 * each one up by id and secret key, and throws CsBreakoutException when either has no match. The
 * app's client id comes from the client argument, so the two built objects always refer to each
 * other.
 */
namespace talretra.cs.core.net.Models.Helper;

using System;
using System.Collections.Generic;
using System.Linq;
using talretra.cs.core.net.Exceptions;

public sealed class CsSDKIdentifiers
{
    private readonly CsSDKClient _CsSDKClient;
    private readonly CsSDKClientApp _CsSDKClientApp;
    private CsSDKClient CsSDKClient { get { return _CsSDKClient; } }
    private CsSDKClientApp CsSDKClientApp { get { return _CsSDKClientApp; } }

    /// <summary>
    /// Registered clients, built anew for each instance; Validate compares only against these
    /// entries.
    /// </summary>
    private readonly List<CsSDKClient> _CsSDKClients = new()
    {
        new CsSDKClient(new Guid("A2FC36C9-EC5D-4495-98D3-79670067948C"), "SS", "<CLIENT_SECRET_KEY>")
    };

    private readonly List<CsSDKClientApp> _CsSDKClientApps = new()
    {
        new CsSDKClientApp(new Guid("B2BCB5EE-933F-441A-A416-7526CF7B395A"), new Guid("A2FC36C9-EC5D-4495-98D3-79670067948C"), "VT", "<CLIENT_APP_SECRET_KEY>")
    };

    public CsSDKIdentifiers(Guid csSDKClientId, string csSDKClientSecretKey, string csSDKClientCode, Guid csSDKClientAppId, string csSDKClientAppCode, string csSDKClientAppSecretKey)
    {
        _CsSDKClient = new CsSDKClient(csSDKClientId, csSDKClientCode, csSDKClientSecretKey);
        _CsSDKClientApp = new CsSDKClientApp(csSDKClientAppId, csSDKClientId, csSDKClientAppCode, csSDKClientAppSecretKey);
    }

    public bool Validate()
    {
        // A match needs both id and secret key; the client code is not compared.
        var clientFound = _CsSDKClients.Where(c => c.Id == _CsSDKClient.Id && c.ClientSecretKey == _CsSDKClient.ClientSecretKey).FirstOrDefault();
        if (clientFound is null)
        {
            // Client and app failures give the same message, so the text does not show which
            // lookup failed.
            throw new CsBreakoutException($"The specified csSDKIdentifiers are not valid!");
        }
        clientFound.Validate();

        // Matches on app id and secret key only; the app code and owning client id are not
        // compared.
        var clientAppFound = _CsSDKClientApps.Where(c => c.Id == _CsSDKClientApp.Id && c.AppSecretKey == _CsSDKClientApp.AppSecretKey).FirstOrDefault();
        if (clientAppFound is null)
        {
            throw new CsBreakoutException($"The specified csSDKIdentifiers are not valid!");
        }
        clientAppFound.Validate();

        return true;
    }
}
