/*
 * Common base for AWS-hosted API servers. It fixes the provider to Aws, which the base constructor
 * checks against the configuration, keeps untrusted certificates off, and turns URL lookup into a
 * per-region abstract method that each concrete server fills in.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.ApiServers
{
    public abstract class AwsLambdaKestrelCsApiServerBase : CsApiServerBase
    {
        public override CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum => CsEnums.CsInfrastructureProviderEnum.Aws;

        public override bool IsUntrustedCertificatesEnabled => false;

        public AwsLambdaKestrelCsApiServerBase(ICsServerConfiguration csServerConfiguration) : base(csServerConfiguration: csServerConfiguration)
        {
        }

        public abstract string GetServerUrlByCsDataRegionCodeEnum(CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum);

        public override string GetServerUrl(ICsContext csContext, CsEnums.CsApiServerAddressTypeEnum csApiServerAddressType, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
        {
            // Context and address type are ignored, so only the region picks the URL.
            return this.GetServerUrlByCsDataRegionCodeEnum(csDataRegionCodeEnum: csDataRegionCodeEnum);
        }
    }
}
