/*
 * Defines a data region model: a name, a base URL, and flags for active and debug-only use.
 * PopulateFromStringValuesAsync fills it from string forms of each field; only IsNewAsString is
 * required.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDataRegion : ICsModelT<ICsDataRegion>
    {
        string DataRegionName { get; set; }
        string DataRegionBaseUrl { get; set; }

        bool IsActive { get; set; }
        bool IsOnlyForDebug { get; set; }

        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string DataRegionNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string DataRegionBaseUrlAsString = "", string IsActiveAsString = "", string IsOnlyForDebugAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
