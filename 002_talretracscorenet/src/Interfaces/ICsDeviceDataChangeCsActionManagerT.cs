/*
 * Declares the operations for CsDeviceDataChange models, which record a changed item through
 * ChangedId, ChangedCsConceptId and a single ChangedJSON payload. Each record also carries a
 * persistence and a TargetCsDatabaseEnum, optional CsDevice, FilterCsWks and FilterCsUser links
 * and an IsSyncApplied flag. Its fields match CsDeviceDataAdd, with the Changed fields in place of
 * the Added ones, and CsDeviceDataChangeAspect records refer back to it. Five UpdateAndGetSelected
 * methods return the linked records.
 */
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataChangeCsActionManagerT : ICsActionManagerT<CsDeviceDataChange>
    {
        /// <summary>
        /// Returns this interface for the calling action manager, so calls can chain.
        /// </summary>
        ICsDeviceDataChangeCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Only ChangedId, ChangedCsConceptId and ChangedJSON are required; the database enums,
        /// device, FilterCsWks and FilterCsUser ids and IsSyncApplied are nullable and default to
        /// null.
        /// </summary>
        Task<CsDeviceDataChange> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid ChangedId, Guid ChangedCsConceptId, Types.CsLongString ChangedJSON, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Guid? CsConceptId = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Enums.CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Guid? CsDeviceId = default(Guid?), Guid? FilterCsWksId = default(Guid?), Guid? FilterCsUserId = default(Guid?), bool? IsSyncApplied = default(bool?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?));
        /// <summary>
        /// Every value arrives as an optional string; related records are named by code, while
        /// ChangedId remains a Guid written as a string.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// IsSyncApplied and TargetCsDatabaseEnum are required here although nullable in
        /// GetNewTAsync; IsNew stays nullable, and parentCsModel and createCsDeviceDataRecords are
        /// last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, Enums.CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWksCode, string FilterCsUserCode, Guid ChangedId, string ChangedCsConceptCode, Types.CsLongString ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Uses the same string fields as the string add-or-update method for an existing csModel,
        /// with no return value.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Returns the concept linked by the record's own CsConceptId; the changed item's concept
        /// has its own lookup, UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChange csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataChange csModelT);
        /// <summary>
        /// Returns the CsWks linked through FilterCsWksId.
        /// </summary>
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataChange csModelT);
        /// <summary>
        /// Returns the CsUser linked through FilterCsUserId.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataChange csModelT);
        Task<CsConcept> UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChange csModelT);
    }
}
