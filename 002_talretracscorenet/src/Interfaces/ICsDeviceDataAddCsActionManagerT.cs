/*
 * Declares the operations for CsDeviceDataAdd models, which record an added item through AddedId,
 * AddedCsConceptId and an AddedJSON payload. Besides the persistence database each record has a
 * TargetCsDatabaseEnum, optional CsDevice, FilterCsWks and FilterCsUser links, and an
 * IsSyncApplied flag. Creation, string and typed add-or-update, and populate methods share these
 * fields. Five UpdateAndGetSelected methods return the linked records, two of which are CsConcept.
 */
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataAddCsActionManagerT : ICsActionManagerT<CsDeviceDataAdd>
    {
        /// <summary>
        /// Returns this interface for the calling action manager, so calls can chain.
        /// </summary>
        ICsDeviceDataAddCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Only AddedId, AddedCsConceptId and AddedJSON are required; both database enums, the
        /// device, FilterCsWks and FilterCsUser ids and IsSyncApplied are nullable and default to
        /// null.
        /// </summary>
        Task<CsDeviceDataAdd> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid AddedId, Guid AddedCsConceptId, Types.CsLongString AddedJSON, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Guid? CsConceptId = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Enums.CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Guid? CsDeviceId = default(Guid?), Guid? FilterCsWksId = default(Guid?), Guid? FilterCsUserId = default(Guid?), bool? IsSyncApplied = default(bool?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?));
        /// <summary>
        /// Related records are given by code (concept, device, FilterCsWks, FilterCsUser, added
        /// concept), while AddedId stays a Guid written as a string.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string AddedIdAsString = "", string AddedCsConceptCodeAsString = "", string AddedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// IsSyncApplied and TargetCsDatabaseEnum are required here though both are nullable in
        /// GetNewTAsync; IsNew stays nullable, and parentCsModel and createCsDeviceDataRecords come
        /// last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, string CsConceptCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, Enums.CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWksCode, string FilterCsUserCode, Guid AddedId, string AddedCsConceptCode, Types.CsLongString AddedJSON, bool IsSyncApplied, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Takes the same string fields as the string add-or-update method for an existing csModel
        /// and returns nothing.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWksCodeAsString = "", string FilterCsUserCodeAsString = "", string AddedIdAsString = "", string AddedCsConceptCodeAsString = "", string AddedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Returns the concept linked by the record's own CsConceptId;
        /// UpdateAndGetSelected_AddedCsConceptId_CsConceptAsync is the separate lookup for the
        /// added item's concept.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataAdd csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataAdd csModelT);
        /// <summary>
        /// Returns the CsWks linked through FilterCsWksId.
        /// </summary>
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataAdd csModelT);
        /// <summary>
        /// Returns the CsUser linked through FilterCsUserId.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataAdd csModelT);
        Task<CsConcept> UpdateAndGetSelected_AddedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataAdd csModelT);
    }
}
