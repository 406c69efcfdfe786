/*
 * Server configuration for a local setup: it maps only the local environment to a
 * LocalLocalKestrelPtCsApiServer built around itself, turns additional encryption off and sets
 * both timeouts to 15. The cryption and infrastructure providers are resolved lazily from
 * SimpleIoc and kept out of JSON.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.pt.core.net.ApiServers;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System.Linq;

namespace talretra.cs.core.net.Services
{
    internal sealed class LocalPtCsServerConfiguration : CsServerConfigurationBase
    {
        private ICsCryptionProvider _CsCryptionProvider;
        [JsonIgnore]
        public override ICsCryptionProvider CsCryptionProvider
        {
            get
            {
                if (_CsCryptionProvider == null)
                {
                    // Resolved on first access with GetInstanceWithoutCaching, then held in this
                    // field, so each configuration instance keeps its own provider.
                    _CsCryptionProvider = SimpleIoc.Default.GetInstanceWithoutCaching<ICsCryptionProvider>();
                }
                return _CsCryptionProvider;
            }
        }

        private ICsInfrastructureProvider _CsInfrastructureProvider;
        [JsonIgnore]
        public override ICsInfrastructureProvider CsInfrastructureProvider
        {
            get
            {
                if (_CsInfrastructureProvider == null)
                {
                    _CsInfrastructureProvider = SimpleIoc.Default.GetInstanceWithoutCaching<ICsInfrastructureProvider>();
                }
                return _CsInfrastructureProvider;
            }
        }

        public override bool AllowCors { get; set; } = true;
        public bool AllowCredentials { get; set; }

        public LocalPtCsServerConfiguration() : base()
        {
            // Clearing first drops any maps the base constructor added, leaving local as the only
            // environment with a server.
            CsEnvironmentCodeApiServerMaps.Clear();
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap { CsEnvironmentCode = CsEnvironmentCodeEnum.local, CsApiServer = new LocalLocalKestrelPtCsApiServer(this) });

            IsAdditionalEncryptionEnabled = false;

            ConnectionTimeout = 15;
            CommandTimeout = 15;
        }

        /// <summary>
        /// Any environment other than local has no map entry, so FirstOrDefault returns null.
        /// </summary>
        public override ICsApiServer GetApiServer(ICsContext csContext, CsEnvironmentCodeEnum csEnvironmentCodeEnum) { return CsEnvironmentCodeApiServerMaps.Where(m => m.CsEnvironmentCode.Equals(csEnvironmentCodeEnum)).Select(m => m.CsApiServer).FirstOrDefault(); }
    }
}
