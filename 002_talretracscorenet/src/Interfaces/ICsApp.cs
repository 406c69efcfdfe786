/*
 * Contract for an application record: a name, a base language, a version name and number, offline
 * and active flags, and a self-typed model base. It also fills itself from strings and loads its
 * base language asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsApp : ICsModelT<ICsApp>
    {
        /// <summary>
        /// Holds the concrete Models.CsLanguage, whereas the async method below returns an
        /// ICsLanguage and takes an existing connection container.
        /// </summary>
        Models.CsLanguage Selected_BaseCsLanguageId_CsLanguage { get; set; }
        string AppName { get; set; }

        Guid BaseCsLanguageId { get; set; }

        string VersionName { get; set; }
        decimal VersionNumber { get; set; }
        bool IsAppOfflineModeAllowed { get; set; }
        bool IsAppActive { get; set; }

        Task<ICsLanguage> Selected_BaseCsLanguageId_CsLanguageAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The base language arrives as a code string, although the stored property is a Guid id,
        /// and the version number arrives as text for a decimal.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string AppNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string BaseCsLanguageCodeAsString = "",
            string VersionNameAsString = "",
            string VersionNumberAsString = "",
            string IsAppOfflineModeAllowedAsString = "",
            string IsAppActiveAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = ""
        );
    }
}
