/*
 * Contract that CsApiServerBase implements: an API server's provider, configuration and
 * certificate flag, and the URL it serves for an address type and data region.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsApiServer
    {
        CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get; }

        ICsServerConfiguration CsServerConfiguration { get; }

        bool IsUntrustedCertificatesEnabled { get; }

        string GetServerUrl(ICsContext csContext, CsEnums.CsApiServerAddressTypeEnum csApiServerAddressType, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum);
    }
}
