using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This provides the infrastructure parameters.
    /// </summary>
    public interface ICsInfrastructureProvider
    {
        /// <summary>
        /// Identifies which infrastructure provider these values belong to.
        /// </summary>
        CsEnums.CsInfrastructureProviderEnum CsInfrastructureProviderEnum { get; }
        /// <summary>
        /// Name of the HTTP header that carries ApiKeyValue, and the value to send in it.
        /// </summary>
        string ApiKeyHeader { get; }
        string ApiKeyValue { get; }
    }
}
