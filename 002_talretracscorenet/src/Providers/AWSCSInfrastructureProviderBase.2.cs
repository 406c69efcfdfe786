/*
 * Base for AWS infrastructure providers. It fixes the provider kind to AWS and the API key header
 * name to "x-api-key". Each subclass must supply the key value itself.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{
	public abstract class AWSCSInfrastructureProviderBase : ICSInfrastructureProvider
	{
		#region ICSInfrastructureProvider Members

		public Enums.CSEnums.CSInfrastructureProviderEnum CSInfrastructureProviderEnum { get { return Enums.CSEnums.CSInfrastructureProviderEnum.AWS; } }
		public string ApiKeyHeader
		{
			get
			{
				return "x-api-key";
			}
		}
		public abstract string ApiKeyValue { get; }

		#endregion
	}
}
