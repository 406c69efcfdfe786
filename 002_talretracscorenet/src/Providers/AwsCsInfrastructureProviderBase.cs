/*
 * Fixes the infrastructure kind to Aws and the API key header name to x-api-key for every
 * subclass. Subclasses supply only the key value sent in that header.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.ApiServers;
using talretra.cs.core.net.Helpers;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace talretra.cs.core.net.Providers
{
    /// <summary>
    /// Used for Aws runtimes only
    /// </summary> 
    public abstract class AwsCsInfrastructureProviderBase : ICsInfrastructureProvider
    {
        /// <summary>
        /// Each concrete AWS provider supplies its own key value; the header name stays fixed.
        /// </summary>
        public abstract string ApiKeyValue { get; }

        public CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get { return CsEnums.CsInfrastructureProviderEnum.Aws; } }
        public string ApiKeyHeader { get { return "x-api-key"; } }
    }
}
