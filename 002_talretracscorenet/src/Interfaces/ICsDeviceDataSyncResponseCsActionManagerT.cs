/*
 * Declares the typed action manager for CsDeviceDataSyncResponse records, each tied to one
 * CsDeviceDataSyncRequest by id and recording IsSuccessful and NoOfCsDeviceDataSyncResponseItems.
 * GetModelTByCsDeviceDataSyncRequestIdAsync finds the response for a request, and GetNewTAsync
 * builds one from typed values. The AddOrUpdate and Populate overloads take the request and other
 * links as codes. The UpdateAndGetSelected methods resolve each stored id, including the request
 * id.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataSyncResponseCsActionManagerT :
        ICsActionManagerT<CsDeviceDataSyncResponse>
    {
        /// <summary>
        /// Returns one CsDeviceDataSyncResponse rather than a list, unlike the delete manager's
        /// lookup, and searches within the given persistence database.
        /// </summary>
        Task<CsDeviceDataSyncResponse> GetModelTByCsDeviceDataSyncRequestIdAsync(ICsContext csContext
            , CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum
            , Guid csDeviceDataSyncRequestId);
        /// <summary>
        /// Binds a calling action manager and returns this interface for chaining.
        /// </summary>
        ICsDeviceDataSyncResponseCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Three fields are required: the item count as an int, IsSuccessful, and the request's
        /// Guid. Omitted optional ids, enums and dates default to null.
        /// </summary>
        Task<CsDeviceDataSyncResponse> GetNewTAsync(ICsContext csContext
            , ICsModel parentCsModel, bool createCsDeviceDataRecords
            , DateTime? utcNow
            , int NoOfCsDeviceDataSyncResponseItems
            , bool IsSuccessful
            , Guid CsDeviceDataSyncRequestId
            , CsLongString Code = default !
            , CsLongString IntegrationCode = default !
            , Guid? Id = default !
            , Guid? CsConceptId = default !
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default !
            , CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default !
            , Guid? CsDeviceId = default !
            , Guid? FilterCsUserId = default !
            , Guid? FilterCsWksId = default !
            , CsEnums.CsDeviceDataSyncDirectionEnum? CsDeviceDataSyncDirectionEnum = default !
            , DateTime? CreationDateTimeUtc = default !
            , DateTime? LastModifiedDateTimeUtc = default !);


        /// <summary>
        /// The request is named by CsDeviceDataSyncRequestCodeAsString rather than by its Guid.
        /// NoOfCsDeviceDataSyncResponseItemsAsString sits between the concept code and the
        /// persistence enum, a different position from the one the count takes in GetNewTAsync.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string NoOfCsDeviceDataSyncResponseItemsAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string IsSuccessfulAsString = ""
            , string CsDeviceDataSyncRequestCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// Uses the same field order as the string overload, with the count as an int, IsSuccessful
        /// as a bool and the direction as a required enum. Of the record fields, only IsNew is
        /// nullable.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , string CsConceptCode
            , int NoOfCsDeviceDataSyncResponseItems
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
            , bool IsSuccessful
            , string CsDeviceDataSyncRequestCode
            , string CsDeviceCode
            , string FilterCsUserCode
            , string FilterCsWksCode
            , CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills the given csModel from the same strings as AddOrUpdateByStringParametersAsync, in
        /// the same order, without a parent model or device-data flag.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string NoOfCsDeviceDataSyncResponseItemsAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string IsSuccessfulAsString = ""
            , string CsDeviceDataSyncRequestCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext, ICsDeviceDataSyncResponse csModelT);
        /// <summary>
        /// Resolves the stored CsDeviceDataSyncRequestId to the request object, the reverse
        /// direction of GetModelTByCsDeviceDataSyncRequestIdAsync.
        /// </summary>
        Task<CsDeviceDataSyncRequest>
            UpdateAndGetSelected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequestAsync(
                ICsContext csContext, ICsDeviceDataSyncResponse csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(
            ICsContext csContext, ICsDeviceDataSyncResponse csModelT);
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(
            ICsContext csContext, ICsDeviceDataSyncResponse csModelT);
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(
            ICsContext csContext, ICsDeviceDataSyncResponse csModelT);
    }
}
