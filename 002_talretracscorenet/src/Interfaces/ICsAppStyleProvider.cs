/*
 * Contract for a style provider record: a class name stored as text, a display name, active and
 * default flags, and a way to fill every field from strings.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppStyleProvider : ICsModelT<ICsAppStyleProvider>
    {
        string AppStyleProviderClassName { get; set; }

        string AppStyleProviderName { get; set; }

        bool IsActive { get; set; }

        bool IsDefault { get; set; }

        /// <summary>
        /// All field values are strings defaulting to empty, except IsNewAsString, which has no
        /// default and must be passed.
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
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string AppStyleProviderClassNameAsString = "",
            string AppStyleProviderNameAsString = "",
            string IsActiveAsString = "",
            string IsDefaultAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = ""
        );
    }
}
