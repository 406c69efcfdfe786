/*
 * Database server settings: region, environment, host, user name and password. JsonIgnore is on
 * every member except the environment code, so only that member appears in Newtonsoft JSON output.
 */
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDatabaseServer
    {
        [JsonIgnore] CSEnums.CSDataRegionCodeEnum CSDataRegionCodeEnum { get; }
        CSEnums.CSEnvironmentCodeEnum  CSEnvironmentCodeEnum { get; }

        [JsonIgnore] string CSDatabaseServerHost { get; }
        [JsonIgnore] string CSDatabaseUserName { get; }
        [JsonIgnore] string CSDatabasePassword { get; }
    }
}
