/*
 * Fixed client settings: every call ignores the context and returns one shared AWS server
 * configuration, the live environment and the us_east_1 region.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Services
{
    internal static class PtCsClientServices
    {
        /// <summary>
        /// Created once with the static class and returned by every GetCsServerConfiguration call.
        /// </summary>
        private static readonly AwsPtCsServerConfiguration _AwsPtCsServerConfiguration = new AwsPtCsServerConfiguration();

        internal static ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext)
        {
            return _AwsPtCsServerConfiguration;
        }
        internal static CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(ICsContext csContext)
        {
            return CsEnvironmentCodeEnum.live;
        }

        internal static CsDataRegionCodeEnum GetCsDataRegionCodeEnum(ICsContext csContext)
        {
            return CsDataRegionCodeEnum.us_east_1;
        }
    }
}
