using System.Collections.Generic;

using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    /// <summary>
    /// Counts from one sync run.
    /// </summary>
    public sealed class CSSyncResult
    {
        public long NoOfConceptsAdded { get; set; }
        public long NoOfConceptAspectsChanged { get; set; }
        public int NoOfConceptsDeleted { get; set; }
    }

    #region Implementation
    /// <summary>
    /// Base server settings; subclasses must supply the cryption and infrastructure providers and
    /// pick the API server.
    /// </summary>
    public abstract class CSServerConfigurationBase : ICSServerConfiguration
    {
        /// <summary>
        /// Client service retry count.
        /// </summary>
        public short ClientServiceRetryNo { get; set; }

        /// <summary>
        /// Database connection timeout.
        /// </summary>
        public int ConnectionTimeout { get; set; }

        /// <summary>
        /// Database command timeout.
        /// </summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// Filled in code, not from JSON; the getter-only list cannot be replaced, only changed.
        /// </summary>
        [JsonIgnore]
        /// <summary>
        /// Allows a list of the Enviroment code to API server mappings to be used based on which enviroment code is used to initialize the CSContext.
        /// </summary>
        public List<CSEnvironmentCodeAPIServerMap> CSEnvironmentCodeAPIServerMaps { get; } = new();

        [JsonIgnore]
        public abstract ICSCryptionProvider CSCryptionProvider { get; }

        public List<CustomHeader>? CustomHeaders { get; set; }

        [JsonIgnore] 
        public abstract ICSInfrastructureProvider CSInfrastructureProvider { get; }

        public bool IsEncryptionEnabled { get; set; }

        /// <summary>
        /// Defaults: 10 retries, 60 for both timeouts; the timeout unit is not fixed here.
        /// </summary>
        protected CSServerConfigurationBase()
        {
            ClientServiceRetryNo = 10;
            ConnectionTimeout = 60;
            CommandTimeout = 60;
        }

        /// <summary>
        /// Picks the API server for a context, for example from CSEnvironmentCodeAPIServerMaps.
        /// </summary>
        public abstract ICSAPIServer GetAPIServer(ICSContext csContext);
    }
    #endregion
}
