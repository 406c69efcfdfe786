/*
 * Base for API servers run on the local machine, with provider local and untrusted certificates
 * allowed. The URL is built from a host, localhost unless overridden, and a port that each
 * subclass must supply. Only the External address type produces a URL.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.ApiServers
{
    public abstract class LocalLocalKestrelCsApiServerBase : CsApiServerBase
    {
        public override CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum => CsEnums.CsInfrastructureProviderEnum.local;
        public override bool IsUntrustedCertificatesEnabled => true;

        protected virtual string ExternalIP => "localhost";
        protected abstract string ExternalIP_Port { get; }

        public LocalLocalKestrelCsApiServerBase(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration: csServerConfiguration)
        {
        }

        public override string GetServerUrl(ICsContext csContext, CsEnums.CsApiServerAddressTypeEnum csApiServerAddressType, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
        {
            var serverUrl = string.Empty;
            // Any other address type, such as EMPTY, returns the empty string rather than
            // throwing.
            if (csApiServerAddressType == CsEnums.CsApiServerAddressTypeEnum.External)
            {
                // The port string is inserted as is and the result always ends in a slash, so a
                // port of 5001 yields a localhost URL ending in :5001/.
                serverUrl = "https://" + this.ExternalIP + ":" + this.ExternalIP_Port + "/";
            }

            return serverUrl;
        }
    }
}
