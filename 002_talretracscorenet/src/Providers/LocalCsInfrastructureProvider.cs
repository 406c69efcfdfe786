/*
 * Describes a local runtime: it reports the local infrastructure kind and uses empty strings for
 * the API key header name and value.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{ 
    public class LocalCsInfrastructureProvider : ICsInfrastructureProvider
    {
        public CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get { return CsEnums.CsInfrastructureProviderEnum.local; } }
        public string ApiKeyHeader { get; } = string.Empty;
        public string ApiKeyValue { get; } = string.Empty;
    }
}
