/*
 * Provider type model with a name, an active flag, and four separate flags for file, REST, SOAP
 * and UI based types.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataSourceProviderType : ICSModelT<ICSDataSourceProviderType>
    {
        string DataSourceProviderTypeName { get; set; }

        bool IsActive { get; set; }
        bool IsFileBased { get; set; }
        bool IsRESTBased { get; set; }
        bool IsSOAPBased { get; set; }
        bool IsUIBased { get; set; }
    }
}
