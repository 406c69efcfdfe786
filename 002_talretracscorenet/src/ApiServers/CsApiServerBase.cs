/*
 * Base for every API server. The constructor checks that the given configuration names the same
 * infrastructure provider as the subclass reports, and stores it only after that check, so an
 * instance never holds a mismatched configuration. Subclasses supply the provider, the certificate
 * flag and the URL building.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.ApiServers
{
    public abstract class CsApiServerBase : ICsApiServer
    {
        public abstract CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get; }

        public ICsServerConfiguration CsServerConfiguration { get; private set; }

        public abstract bool IsUntrustedCertificatesEnabled { get; }

        public CsApiServerBase(ICsServerConfiguration csServerConfiguration)
        {
            // Validation runs inside the base constructor, before any subclass constructor body,
            // so the provider override and any ValidateServerConfiguration override must not
            // depend on subclass fields.
            this.ValidateServerConfiguration(csServerConfiguration: csServerConfiguration);
            this.CsServerConfiguration = csServerConfiguration;
        }

        public virtual void ValidateServerConfiguration(ICsServerConfiguration csServerConfiguration)
        {
            if (!csServerConfiguration.CsInfrastructureProvider.CsInfrastructureProviderEnum.Equals(obj: this.CsInfrastructureProviderEnum))
            {
                throw new CsBreakoutException(message: "CsInfrastructureProvider of CsServerConfiguration doesn't match this Api Server!");
            }
        }

        public abstract string GetServerUrl(ICsContext csContext, CsEnums.CsApiServerAddressTypeEnum csApiServerAddressType, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum);
    }
}
