/*
 * Defines a data source provider type: a name, an active flag, and four flags for file, REST, SOAP
 * and UI based access, which this contract lets be set independently.
 * PopulateFromStringValuesAsync takes each field as a string, with only IsNewAsString required.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataSourceProviderType : ICsModelT<ICsDataSourceProviderType>
    {
        string DataSourceProviderTypeName { get; set; }

        bool IsActive { get; set; }
        bool IsFileBased { get; set; }
        bool IsRESTBased { get; set; }
        bool IsSOAPBased { get; set; }
        bool IsUIBased { get; set; }

        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string DataSourceProviderTypeNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsFileBasedAsString = "", string IsRESTBasedAsString = "", string IsSOAPBasedAsString = "", string IsUIBasedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
