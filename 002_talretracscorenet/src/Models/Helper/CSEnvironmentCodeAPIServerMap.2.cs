/*
 * Pairs an environment code with the API server to use for it; CSServerConfigurationBase keeps a
 * list of these pairs.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public class CSEnvironmentCodeAPIServerMap
    {
        public CSEnvironmentCodeEnum CSEnvironmentCode { get; set; }

        public ICSAPIServer CSAPIServer { get; set; }
    }
}
