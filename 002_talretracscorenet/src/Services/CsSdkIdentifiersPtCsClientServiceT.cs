/*
 * Client service for CsSdkIdentifiers whose server configuration, environment and data region all
 * come from PtCsClientServices, so it always targets the shared configuration in the live
 * environment and us_east_1 region.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Services
{
    internal sealed class CsSdkIdentifiersPtCsClientServiceT : CsClientServiceT<CsSdkIdentifiers>
    {
        public override ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext) { return PtCsClientServices.GetCsServerConfiguration(csContext); }

        public override CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(ICsContext csContext) { return PtCsClientServices.GetCsEnvironmentCodeEnum(csContext); }

        public override CsDataRegionCodeEnum GetCsDataRegionCodeEnum(ICsContext csContext) { return PtCsClientServices.GetCsDataRegionCodeEnum(csContext); }
    }
}
