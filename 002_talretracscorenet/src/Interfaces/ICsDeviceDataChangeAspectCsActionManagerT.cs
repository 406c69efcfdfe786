/*
 * Declares the operations for CsDeviceDataChangeAspect models, each tied to a parent
 * CsDeviceDataChange and describing one changed aspect of an item. A record holds the changed
 * item's Id and concept, the changed aspect and both ChangedOldJSON and ChangedNewJSON payloads,
 * plus an optional LastCsDeviceDataChangeId. Like the other device-data managers it also has
 * TargetCsDatabaseEnum, device, FilterCsWks and FilterCsUser links and IsSyncApplied. Eight
 * UpdateAndGetSelected methods return the linked records: two CsConcept, two CsDeviceDataChange,
 * and one each of CsDevice, CsWks, CsUser and CsConceptAspect.
 */
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataChangeAspectCsActionManagerT : ICsActionManagerT<CsDeviceDataChangeAspect>
    {
        /// <summary>
        /// Returns this interface for the calling action manager, so calls can chain.
        /// </summary>
        ICsDeviceDataChangeAspectCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Required values are the parent change Guid, the changed item's Guid, concept and aspect
        /// Guids, and the old and new JSON; every other field, including LastCsDeviceDataChangeId
        /// and IsSyncApplied, is optional and defaults to null or default(T).
        /// </summary>
        Task<CsDeviceDataChangeAspect> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsDeviceDataChangeId, Guid ChangedId, Guid ChangedCsConceptId, Guid ChangedAspectId, Types.CsLongString ChangedOldJSON, Types.CsLongString ChangedNewJSON, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Guid? CsConceptId = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Enums.CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Guid? CsDeviceId = default(Guid?), Guid? FilterCsWksId = default(Guid?), Guid? FilterCsUserId = default(Guid?), Guid? LastCsDeviceDataChangeId = default(Guid?), bool? IsSyncApplied = default(bool?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?));
        /// <summary>
        /// All fields are optional strings; the parent change, the last change, the changed concept
        /// and the changed aspect are given by code, while ChangedId stays a Guid in string form.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string CsDeviceDataChangeCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedAspectCodeAsString = "", string ChangedOldJSONAsString = "", string ChangedNewJSONAsString = "", string LastCsDeviceDataChangeCodeAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Typed counterpart of the string overload with the same field order; IsSyncApplied,
        /// TargetCsDatabaseEnum and the last-change code are required here, IsNew is nullable, and
        /// parentCsModel and createCsDeviceDataRecords come last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, Enums.CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWksCode, string FilterCsUserCode, string CsDeviceDataChangeCode, Guid ChangedId, string ChangedCsConceptCode, string ChangedAspectCode, Types.CsLongString ChangedOldJSON, Types.CsLongString ChangedNewJSON, string LastCsDeviceDataChangeCode, bool IsSyncApplied, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Takes the same string fields as the string add-or-update method for a supplied csModel
        /// and returns nothing.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string CsDeviceDataChangeCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedAspectCodeAsString = "", string ChangedOldJSONAsString = "", string ChangedNewJSONAsString = "", string LastCsDeviceDataChangeCodeAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Returns the concept linked by the record's own CsConceptId, distinct from the changed
        /// item's concept returned by UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        /// <summary>
        /// Returns the CsWks linked through FilterCsWksId.
        /// </summary>
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        /// <summary>
        /// Returns the CsUser linked through FilterCsUserId.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        /// <summary>
        /// Returns the parent CsDeviceDataChange given by CsDeviceDataChangeId, which GetNewTAsync
        /// requires.
        /// </summary>
        Task<CsDeviceDataChange> UpdateAndGetSelected_CsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        Task<CsConcept> UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        /// <summary>
        /// Returns a CsConceptAspect, the only lookup in these managers with that result type, for
        /// ChangedAspectId.
        /// </summary>
        Task<CsConceptAspect> UpdateAndGetSelected_ChangedAspectId_CsConceptAspectAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
        /// <summary>
        /// Returns the CsDeviceDataChange linked by the optional LastCsDeviceDataChangeId, kept
        /// apart from the parent-change lookup.
        /// </summary>
        Task<CsDeviceDataChange> UpdateAndGetSelected_LastCsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT);
    }
}
