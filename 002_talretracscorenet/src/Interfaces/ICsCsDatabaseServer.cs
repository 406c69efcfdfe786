/*
 * Describes a database server's region, environment, host and credentials.
 */
namespace talretra.cs.core.net.Interfaces;

using talretra.cs.core.net.Enums;
using Newtonsoft.Json;

public interface ICsCsDatabaseServer
{
    [JsonIgnore]
    CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; }
    /// <summary>
    /// The only member without JsonIgnore, so it is the only one Newtonsoft.Json writes out.
    /// </summary>
    CsEnums.CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; }
    [JsonIgnore]
    string CsCsDatabaseServerHost { get; }
    [JsonIgnore]
    string CsDatabaseUserName { get; }
    [JsonIgnore]
    string CsDatabasePassword { get; }
}
