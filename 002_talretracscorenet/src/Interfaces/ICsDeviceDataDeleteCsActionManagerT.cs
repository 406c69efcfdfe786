/*
 * Declares the typed action manager for CsDeviceDataDelete records, each of which points at
 * another record through a DeletedCsConceptId and DeletedId pair and carries it as DeletedJSON.
 * GetNewTAsync builds a record from typed values with Guid links. The string and typed AddOrUpdate
 * overloads and PopulateFromStringValuesAsync name linked records by code strings instead. The
 * UpdateAndGetSelected methods each resolve one stored id to the object it refers to. WithT
 * returns this same interface, so a typed call can be chained after binding a calling manager.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Inherits the generic ICsActionManagerT members, with CsDeviceDataDelete as the concrete
    /// model type.
    /// </summary>
    public interface ICsDeviceDataDeleteCsActionManagerT :
        ICsActionManagerT<CsDeviceDataDelete>
    {
        /// <summary>
        /// The result is a list, so callers must handle zero or several delete records for the same
        /// concept and id pair within the given persistence database.
        /// </summary>
        Task<List<ICsDeviceDataDelete>> GetByDeletedCsConceptIdAndDeletedIdAsync(ICsContext csContext
            , CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid deletedCsConceptId, Guid deletedId);

        ICsDeviceDataDeleteCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Only the four deleted-record fields are required. Any optional argument left out arrives
        /// as its default, which is null for each nullable Guid, enum, bool and DateTime.
        /// </summary>
        Task<CsDeviceDataDelete> GetNewTAsync(ICsContext csContext
            , ICsModel parentCsModel, bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid DeletedId
            , Guid DeletedCsConceptId
            , CsLongString DeletedJSON
            , bool IsDeletePermanent
            , CsLongString Code = default !
            , CsLongString IntegrationCode = default !
            , Guid? Id = default !
            , Guid? CsConceptId = default !
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default !
            , CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default !
            , Guid? CsDeviceId = default !
            , Guid? FilterCsWksId = default !
            , Guid? FilterCsUserId = default !
            , bool? IsSyncApplied = default !
            , DateTime? CreationDateTimeUtc = default !
            , DateTime? LastModifiedDateTimeUtc = default !);

        /// <summary>
        /// Every field arrives as a string that defaults to empty, and linked records are named by
        /// code rather than Guid: for example CsDeviceCodeAsString, where GetNewTAsync takes
        /// CsDeviceId. FilterCsWksCode precedes FilterCsUserCode here, the reverse of the sync
        /// managers, so positional callers must follow this order.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string DeletedIdAsString = ""
            , string DeletedCsConceptCodeAsString = ""
            , string DeletedJSONAsString = ""
            , string IsDeletePermanentAsString = ""
            , string IsSyncAppliedAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// Typed counterpart of the string overload: both dates are required, IsNew stays nullable,
        /// and parentCsModel and createCsDeviceDataRecords move to the end of the list.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , string CsConceptCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
            , string CsDeviceCode
            , string FilterCsWksCode
            , string FilterCsUserCode
            , Guid DeletedId
            , string DeletedCsConceptCode
            , CsLongString DeletedJSON
            , bool IsDeletePermanent
            , bool IsSyncApplied
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Takes the same strings in the same order as AddOrUpdateByStringParametersAsync but
        /// writes them into the given csModel. It returns no model and takes no parent or
        /// device-data flag.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string DeletedIdAsString = ""
            , string DeletedCsConceptCodeAsString = ""
            , string DeletedJSONAsString = ""
            , string IsDeletePermanentAsString = ""
            , string IsSyncAppliedAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext
            , ICsDeviceDataDelete csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext
            , ICsDeviceDataDelete csModelT);
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext
            , ICsDeviceDataDelete csModelT);
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext
            , ICsDeviceDataDelete csModelT);
        /// <summary>
        /// Resolves DeletedCsConceptId, the concept of the deleted record, as distinct from the
        /// record's own CsConceptId, which is handled by the first method in this group.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_DeletedCsConceptId_CsConceptAsync(ICsContext csContext
            , ICsDeviceDataDelete csModelT);
    }
}
