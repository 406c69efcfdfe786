/*
 * Declares the action-manager contract for CsLanguage over ICsActionManagerT<CsLanguage>. Besides
 * the typed and string-based members for creating, adding or updating and populating, it adds a
 * lookup filtered on the active and default flags. A last member returns the CsConcept for a given
 * ICsLanguage.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsLanguageCsActionManagerT : ICsActionManagerT<CsLanguage>
    {
        /// <summary>
        /// The nullable ICsLanguage? return means callers must allow for no record matching both
        /// flags.
        /// </summary>
        Task<ICsLanguage?> GetByIsActiveTrueAndIsDefaultTrueAsync(ICsContext csContext);

        ICsLanguageCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// LanguageName and three booleans are required without defaults. Because the flags are all
        /// bool, swapping IsDefaultLanguage and IsActive by position still compiles, so name them
        /// at call sites.
        /// </summary>
        Task<CsLanguage> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string LanguageName,
            bool IsDefaultLanguage,
            bool IsRightToLeftLanguage,
            bool IsActive,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        );
        /// <summary>
        /// In this form LanguageNameAsString comes before the concept and database strings. The
        /// boolean flags also arrive as text with empty defaults.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string LanguageNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IsDefaultLanguageAsString = "",
            string IsRightToLeftLanguageAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Every field except IsNew is non-nullable, and the parent model and device-record flag
        /// trail the list instead of leading it.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string LanguageName,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            bool IsDefaultLanguage,
            bool IsRightToLeftLanguage,
            bool IsActive,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Uses the same string parameter order as AddOrUpdateByStringParametersAsync, but targets
        /// an existing model and has no parent or device-record arguments.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string LanguageNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IsDefaultLanguageAsString = "",
            string IsRightToLeftLanguageAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Returns the CsConcept type held by the language's concept reference.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsLanguage csModelT);
    }
}
