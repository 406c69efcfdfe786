/*
 * Provides a generic client service type and a sealed variant for SDK identifier calls. The
 * variant ignores the caller's context and always reports the live environment, the us_east_1 data
 * region and its own AWS server configuration. That configuration clears any inherited
 * environment-to-server maps in its constructor. On the first GetApiServer call it fills them with
 * one server each for dev, test, demo and live, each built with the configuration itself. Its
 * crypto provider is resolved lazily from SimpleIoc, and its infrastructure provider reports Aws
 * with the x-api-key header.
 */
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using talretra.cs.core.net.Providers;
using GalaSoft.MvvmLight.Ioc;
using ModernHttpClient;

namespace talretra.cs.core.net.Services
{ 
    /// <summary>
    /// Represents a client service to be used for api calls between systems.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CsClientServiceT<T> : CsClientServiceBaseT<T>
    {
        // /******************************************************************************
        //  * Constructor
        //  ******************************************************************************/ 
        public CsClientServiceT() : base()
        {
          
        }  
    }

    /// <summary>
    /// The sdks need a means of running independently of the granular config, authentication and environment configuration from other api integrations.
    /// 
    /// This client service instance has been specifically created for (as of 2022-06-20) the CsEntitlementProvider.cs implementation.
    /// </summary>
    internal sealed class CsSdkIdentifiersCsClientServiceT : CsClientServiceBaseT<CsSdkIdentifiers>
    {
        /// <summary>
        /// Each service instance owns one configuration, so its server maps are filled once per
        /// service and not shared between instances.
        /// </summary>
        private readonly AwsPtCsServerConfiguration _AwsPtCsServerConfiguration = new AwsPtCsServerConfiguration();

        // /******************************************************************************
        //  * Constructor
        //  ******************************************************************************/
        public CsSdkIdentifiersCsClientServiceT() : base()
        {
        }

        // /******************************************************************************
        //  * Overrides
        //  ******************************************************************************/
        public override ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext)
        {
            // Returns the private configuration whatever the context holds.
            return _AwsPtCsServerConfiguration;
        }
        
        public override CsEnums.CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(ICsContext csContext)
        {
            // Fixed to live regardless of the context's environment.
            return CsEnums.CsEnvironmentCodeEnum.live;
        }

        public override CsEnums.CsDataRegionCodeEnum GetCsDataRegionCodeEnum(ICsContext csContext)
        {
            // Fixed to us_east_1 regardless of the context's region.
            return CsEnums.CsDataRegionCodeEnum.us_east_1;
        }
    }

    /// <summary>
    /// A global resource for handling configuration.
    /// </summary>
    internal class AwsPtCsServerConfiguration : CsServerConfigurationBase
    {
        /// <summary>
        /// Cache for the crypto provider, filled on first read of CsCryptionProvider.
        /// </summary>
        private ICsCryptionProvider _CsCryptionProvider;

        [JsonIgnore]
        public override ICsCryptionProvider CsCryptionProvider
        {
            get
            {
                if (_CsCryptionProvider == null)
                {
                    // Resolved from SimpleIoc on first access and kept afterwards, so registering
                    // a different provider later does not change this configuration.
                    _CsCryptionProvider = SimpleIoc.Default.GetInstance<ICsCryptionProvider>();
                }

                return _CsCryptionProvider;
            }
        }
        
        [JsonIgnore]
        public override ICsInfrastructureProvider CsInfrastructureProvider { get; } = new AwsPtCsInfrastructureProvider();
        
        public override bool AllowCors { get; set; } = true;
        
        // /******************************************************************************
        //  * Constructor
        //  ******************************************************************************/
        public AwsPtCsServerConfiguration() : base()
        {
            // Clears whatever the base constructor put in the maps. That makes the list empty so
            // GetApiServer fills it on first use.
            CsEnvironmentCodeApiServerMaps.Clear();
            // Connection timeout in seconds, which the HTTP providers turn into a two-minute
            // TimeSpan.
            ConnectionTimeout = 120;
            CommandTimeout = 60;
        }
        
        // /******************************************************************************
        //  * Overridden
        //  ******************************************************************************/
        public override ICsApiServer GetApiServer(ICsContext csContext, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum)  
        {
            // An empty list marks the first call; later calls reuse the four entries added below.
            if (CsEnvironmentCodeApiServerMaps.Count == 0)
            {
                PopulateCsEnvironmentCodeApiServerMaps();
            }   
        
            // Returns the first server mapped to this environment. For live that is
            // LiveAwsLambdaKestrelPtCsApiServer; an environment with no entry gives null.
            return CsEnvironmentCodeApiServerMaps.Where(m => m.CsEnvironmentCode.Equals(csEnvironmentCodeEnum)).Select(m => m.CsApiServer).FirstOrDefault();
        }
        
        /// <summary>
        /// Adds exactly one entry per environment, in the order dev, test, demo, live. Each server
        /// receives this configuration.
        /// </summary>
        private void PopulateCsEnvironmentCodeApiServerMaps()
        {
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap
            {
                CsApiServer = new talretra.pt.core.net.ApiServers.Aws.DevAwsLambdaKestrelPtCsApiServer(this),
                CsEnvironmentCode = CsEnums.CsEnvironmentCodeEnum.dev
            });
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap
            {
                CsApiServer = new talretra.pt.core.net.ApiServers.Aws.TestAwsLambdaKestrelPtCsApiServer(this),
                CsEnvironmentCode = CsEnums.CsEnvironmentCodeEnum.test
            });
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap
            {
                CsApiServer = new talretra.pt.core.net.ApiServers.Aws.DemoAwsLambdaKestrelPtCsApiServer(this),
                CsEnvironmentCode = CsEnums.CsEnvironmentCodeEnum.demo
            });
            CsEnvironmentCodeApiServerMaps.Add(new CsEnvironmentCodeApiServerMap
            {
                CsApiServer = new talretra.pt.core.net.ApiServers.Aws.LiveAwsLambdaKestrelPtCsApiServer(this),
                CsEnvironmentCode = CsEnums.CsEnvironmentCodeEnum.live
            });
        }
    }

    /// <summary>
    /// Used for Aws runtimes only
    /// </summary> 
    internal class AwsPtCsInfrastructureProvider : AwsCsInfrastructureProviderBase
    {
        private static readonly string _awsApiKeyValue = "TODO";
        
        public override string ApiKeyValue { get { return _awsApiKeyValue; } }
    }
}
