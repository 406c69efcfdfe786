/*
 * Declares the typed action manager for CsDeviceDataSyncResponseItem records, each belonging to a
 * CsDeviceDataSyncResponse and pointing at one record through an ItemCsConceptId and ItemId pair,
 * with an IsDeliveredToClient flag. GetNewTAsync creates an item from typed Guid links. The
 * AddOrUpdate overloads and PopulateFromStringValuesAsync take links as codes and the item id as
 * text or Guid. The UpdateAndGetSelected methods turn each stored id into its object, two of them
 * into CsConcept.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceDataSyncResponseItemCsActionManagerT :
        ICsActionManagerT<CsDeviceDataSyncResponseItem>
    {
        /// <summary>
        /// Binds a calling action manager and returns this interface so that typed calls can be
        /// chained.
        /// </summary>
        ICsDeviceDataSyncResponseItemCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Five fields are required: the count, IsDeliveredToClient, the owning response's Guid,
        /// and the ItemCsConceptId and ItemId pair. Every later argument defaults to null when left
        /// out.
        /// </summary>
        Task<CsDeviceDataSyncResponseItem> GetNewTAsync(ICsContext csContext
            , ICsModel parentCsModel, bool createCsDeviceDataRecords
            , DateTime? utcNow
            , int NoOfCsDeviceDataSyncResponseItems
            , bool IsDeliveredToClient
            , Guid CsDeviceDataSyncResponseId
            , Guid ItemCsConceptId
            , Guid ItemId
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
        /// ItemIdAsString holds the linked record's Guid as text, while its concept is named by
        /// ItemCsConceptCodeAsString. Every parameter defaults to an empty string, so callers can
        /// pass only the fields they have by name.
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
            , string IsDeliveredToClientAsString = ""
            , string CsDeviceDataSyncRequestCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string ItemCsConceptCodeAsString = ""
            , string ItemIdAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// Typed form of the string overload, in the same order: ItemId becomes a Guid, the count
        /// an int and IsDeliveredToClient a bool, while links other than ItemId remain codes.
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
            , bool IsDeliveredToClient
            , string CsDeviceDataSyncRequestCode
            , string CsDeviceCode
            , string FilterCsUserCode
            , string FilterCsWksCode
            , string ItemCsConceptCode
            , Guid ItemId
            , CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            , ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Writes the same string set into an existing csModel instead of adding or updating one,
        /// so it returns no model and takes no parent or device-data flag.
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
            , string IsDeliveredToClientAsString = ""
            , string CsDeviceDataSyncRequestCodeAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string ItemCsConceptCodeAsString = ""
            , string ItemIdAsString = ""
            , string CsDeviceDataSyncDirectionEnumAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = "");

        /// <summary>
        /// Resolves the item's own CsConceptId. ItemCsConceptId, the concept of the record the item
        /// points at, has its own method at the end of the list.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
        /// <summary>
        /// Resolves the item's CsDeviceDataSyncResponseId to its response record.
        /// </summary>
        Task<CsDeviceDataSyncResponse>
            UpdateAndGetSelected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync(
                ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(
            ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
        Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(
            ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
        Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(
            ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
        /// <summary>
        /// Follows ItemCsConceptId, which together with ItemId identifies the record this item
        /// points at.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(
            ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT);
    }
}
