/*
 * Declares a read-only infrastructure provider contract: its enum value plus an API key header
 * name and value.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Enums;
    using static talretra.cs.core.net.Enums.CSEnums;

    public interface ICSInfrastructureProvider
    {
        CSInfrastructureProviderEnum CSInfrastructureProviderEnum { get; }

        string ApiKeyHeader { get; }
        string ApiKeyValue { get; }
    }
}
