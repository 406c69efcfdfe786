/*
 * Defines a data source provider model that names a provider class and configuration file and
 * carries flags for active, default and offline-app use. It points at its provider type in three
 * ways: the raw CsDataSourceProviderTypeId, the Selected_ model property, and an async lookup that
 * takes a context and a connection container.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataSourceProvider : ICsModelT<ICsDataSourceProvider>
    {
        Models.CsDataSourceProviderType Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType { get; set; }
        Guid CsDataSourceProviderTypeId { get; set; }
        string ConfigurationFileName { get; set; }
        string DataSourceProviderClassName { get; set; }
        string DataSourceProviderName { get; set; }

        bool IsAppOfflineModeAllowed { get; set; }
        bool IsDefault { get; set; }
        bool IsActive { get; set; }

        Task<ICsDataSourceProviderType> Selected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// The provider type is passed by code rather than by id. Every string after IsNewAsString
        /// is optional, so a caller may fill only the fields it has.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsDataSourceProviderTypeCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ConfigurationFileNameAsString = "", string DataSourceProviderClassNameAsString = "", string DataSourceProviderNameAsString = "", string IsPartOfCsAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsDefaultAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");

    }
}
