/*
 * Pairs one environment code with the API server used for it.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsEnvironmentCodeApiServerMap
    {
        public CsEnums.CsEnvironmentCodeEnum CsEnvironmentCode { get; set; }
        public ICsApiServer CsApiServer { get; set; }
    }
}
