/*
 * Server settings: retry count, connection and command timeouts and an encryption switch, plus
 * providers, environment maps and custom headers that are excluded from JSON. GetAPIServer picks
 * an API server for a context.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSServerConfiguration
    {
        [JsonIgnore()]
        ICSCryptionProvider CSCryptionProvider { get; }
        /// <summary>
        /// Typed short, so a retry count above 32767 does not fit.
        /// </summary>
        short ClientServiceRetryNo { get; set; }
        [JsonIgnore()]
        ICSInfrastructureProvider CSInfrastructureProvider { get; }

        [JsonIgnore()]
        List<Models.Helper.CSEnvironmentCodeAPIServerMap> CSEnvironmentCodeAPIServerMaps { get; }
        int ConnectionTimeout { get; set; }
        int CommandTimeout { get; set; }
        [JsonIgnore()]
        List<Models.Helper.CustomHeader> CustomHeaders { get; set; }
        bool IsEncryptionEnabled { get; set; }

        ICSAPIServer GetAPIServer(ICSContext csContext);
    }
}
