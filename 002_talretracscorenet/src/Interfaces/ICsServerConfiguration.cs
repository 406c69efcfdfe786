/*
 * Declares server settings: retry count, timeouts, encryption and CORS flags, plus providers, API
 * server maps and custom headers, and a lookup of the API server for an environment code.
 */
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsServerConfiguration
    {
        short ClientServiceRetryNo { get; set; }

        /// <summary>
        /// Members marked with Newtonsoft.Json's JsonIgnore are ones that serializer is told to
        /// skip.
        /// </summary>
        [JsonIgnore]
        ICsCryptionProvider CsCryptionProvider { get; }

        [JsonIgnore]
        ICsInfrastructureProvider CsInfrastructureProvider { get; }

        [JsonIgnore]
        List<CsEnvironmentCodeApiServerMap> CsEnvironmentCodeApiServerMaps { get; }

        int ConnectionTimeout { get; set; }

        int CommandTimeout { get; set; }

        [JsonIgnore]
        List<CustomHeader> CustomHeaders { get; set; }

        bool IsAdditionalEncryptionEnabled { get; set; }

        bool AllowCors { get; set; }

        ICsApiServer GetApiServer(ICsContext csContext, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum);
    }
}
