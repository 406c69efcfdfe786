/*
 * Exposes a database server's region, environment, host and credentials. Newtonsoft skips every
 * member except CsEnvironmentCodeEnum when serializing, which keeps the host, user name and
 * password out of JSON.
 */
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDatabaseServer
    {
        [JsonIgnore]
        talretra.cs.core.net.Enums.CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; }
        talretra.cs.core.net.Enums.CsEnums.CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; }

        [JsonIgnore]
        string CsDatabaseServerHost { get; }
        [JsonIgnore]
        string CsDatabaseUserName { get; }
        [JsonIgnore]
        string CsDatabasePassword { get; }
    }
}
