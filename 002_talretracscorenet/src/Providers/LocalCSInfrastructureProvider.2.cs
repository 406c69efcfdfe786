/*
 * Infrastructure provider for local runs. It reports the local provider kind and uses empty
 * strings for both the API key header and the API key value.
 */
using Attributes = talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{
	public class LocalCSInfrastructureProvider : ICSInfrastructureProvider
	{
		#region Non-Persisted
		public Enums.CSEnums.CSInfrastructureProviderEnum CSInfrastructureProviderEnum { get { return Enums.CSEnums.CSInfrastructureProviderEnum.local; } }
		public string ApiKeyHeader { get; } = string.Empty;
		public string ApiKeyValue { get; } = string.Empty;
		#endregion
	}
}
