/*
 * Base for server configuration. Subclasses supply the cryption and infrastructure providers, the
 * CORS setting and the API server lookup per environment, while the retry count and both timeouts
 * get shared defaults.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace talretra.cs.core.net.Models.Helper;

public abstract class CsServerConfigurationBase : ICsServerConfiguration
{
    [JsonIgnore]
    public abstract ICsCryptionProvider CsCryptionProvider { get; }
    [JsonIgnore]
    public abstract ICsInfrastructureProvider CsInfrastructureProvider { get; }

    public abstract bool AllowCors { get; set; }
    public short ClientServiceRetryNo { get; set; } = 10;
    [JsonIgnore]
    public List<CsEnvironmentCodeApiServerMap> CsEnvironmentCodeApiServerMaps { get; } = new List<CsEnvironmentCodeApiServerMap>();
    /// <summary>
    /// Has no initializer, so it stays null until assigned.
    /// </summary>
    public List<CustomHeader> CustomHeaders { get; set; }
    public bool IsAdditionalEncryptionEnabled { get; set; }
    public int ConnectionTimeout { get; set; } = 60;
    public int CommandTimeout { get; set; } = 60;

    public abstract ICsApiServer GetApiServer(ICsContext csContext, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum);

    protected CsServerConfigurationBase() { }
}
