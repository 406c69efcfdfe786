/*
 * Declares the action-manager contract for CsLicence over ICsActionManagerT<CsLicence>. Licence
 * fields, including an integer trial day count and three flags, can be given as typed arguments in
 * GetNewTAsync and AddOrUpdateByParametersAsync. They can also be given as strings in
 * AddOrUpdateByStringParametersAsync and PopulateFromStringValuesAsync. One member returns the
 * licence's CsConcept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsLicenceCsActionManagerT : ICsActionManagerT<CsLicence>
    {
        /// <summary>
        /// Returns this same interface type, so it can be chained into the members below with the
        /// calling ICsActionManager kept.
        /// </summary>
        ICsLicenceCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// LicenceName, the int TrialLicenceNoOfDays and the three flags are required. Identity,
        /// codes, concept, database and timestamps are optional nullable values defaulting to null.
        /// </summary>
        Task<CsLicence> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string LicenceName,
            int TrialLicenceNoOfDays,
            bool IsActive,
            bool IsDefaultLicence,
            bool IsTrialLicence,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        );
        /// <summary>
        /// The trial day count and the flags come in as text like every other field, each
        /// defaulting to empty, so callers can omit any of them.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string LicenceNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TrialLicenceNoOfDaysAsString = "",
            string IsActiveAsString = "",
            string IsDefaultLicenceAsString = "",
            string IsTrialLicenceAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Only IsNew is nullable here. TrialLicenceNoOfDays is an int, and the concept is
        /// referenced by code string, not by Guid.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string LicenceName,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            int TrialLicenceNoOfDays,
            bool IsActive,
            bool IsDefaultLicence,
            bool IsTrialLicence,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Mirrors the string order of AddOrUpdateByStringParametersAsync, but fills a given model
        /// and returns no result value.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string LicenceNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TrialLicenceNoOfDaysAsString = "",
            string IsActiveAsString = "",
            string IsDefaultLicenceAsString = "",
            string IsTrialLicenceAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Returns the same CsConcept type as the licence's Selected_CsConceptId_CsConcept
        /// reference.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsLicence csModelT);
    }
}
