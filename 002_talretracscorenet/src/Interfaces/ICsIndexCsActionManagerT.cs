/*
 * Declares the action-manager contract for CsIndex over ICsActionManagerT<CsIndex>. It accepts
 * index fields as typed arguments in GetNewTAsync and AddOrUpdateByParametersAsync, and as strings
 * in AddOrUpdateByStringParametersAsync and PopulateFromStringValuesAsync. A final member returns
 * the CsConcept for an ICsIndex.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsIndexCsActionManagerT : ICsActionManagerT<CsIndex>
    {
        ICsIndexCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// IndexName is the only required field. Here CsConceptId precedes
        /// PersistenceCsDatabaseEnum, which is the opposite of the device platform type manager, so
        /// named arguments keep calls correct.
        /// </summary>
        Task<CsIndex> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string IndexName,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null
        );
        /// <summary>
        /// All values are strings defaulting to empty. CsConceptCodeAsString sits before
        /// PersistenceCsDatabaseEnumAsString, matching the typed factory's order.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IndexNameAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// The concept link is a code string here, while GetNewTAsync takes a Guid CsConceptId, so
        /// the two calls need different inputs for the same link.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string IndexName,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel, 
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string IndexNameAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Its return type matches the model's Selected_CsConceptId_CsConcept property.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsIndex csModelT);
    }
}
