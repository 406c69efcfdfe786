/*
 * Adds or updates five kinds of record: device data deletions, sync requests, sync responses, sync
 * response items and landings. Every method follows the same sequence. It looks the record up by
 * Code through that kind's data manager, and builds a new model through GetNewAsync when nothing
 * with a non-empty Id is found. It then resolves each referenced code to the referenced record's
 * Id, copies the arguments onto the model and calls IndicateModificationAsync. Last, it adds or
 * updates the record and returns that same model. Each call in a method is given the caller's
 * context and the same connection wrappers container.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;


namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// Upserts a deletion record keyed by Code. Codes for the concept, device, workspace, user
        /// and deleted concept are resolved to Ids. DeletedId and DeletedJSON are stored as given.
        /// parentCsModel is only passed to GetNewAsync, and createCsDeviceDataRecords is only
        /// passed to the add or update call.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataDelete_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string? IntegrationCode, string? CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string? CsDeviceCode, string? FilterCsWorkspaceCode, string? FilterCsUserCode, Guid DeletedId, string? DeletedCsConceptCode, CsLongString? DeletedJSON, bool IsDeletePermanent, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The lookup uses the entity's static default database, not the
            // PersistenceCsDatabaseEnum argument, so that argument never changes where the record
            // is searched for or written.
            var csModel = await CsDeviceDataDeleteDataManager.GetModelByCodeAsync(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A record counts as existing only when it was found and has a non-empty Id. For
            // example, a found model whose Id is Guid.Empty gives isNew true, and that model is
            // replaced by a fresh one below.
            var isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // The fresh model gets the caller's Id and Code here, and both are also assigned
                // below with the other fields.
                csModel = await GetNewAsync<CsDeviceDataDelete>(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Each referenced code is resolved to its record's Id. A null or empty code gives
            // Guid.Empty, so the reference is stored as unset. A non-empty code whose lookup
            // returns null throws when Id is read, and nothing has been written by then.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id) : Guid.Empty;
            // Each reference lookup is awaited in turn, and every one reads from its own entity's
            // static default database through the shared container.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? ((await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id) : Guid.Empty;
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? ((await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id) : Guid.Empty;
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? ((await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id) : Guid.Empty;
            // The deleted concept is resolved through the concept manager just like CsConceptId.
            // The deleted record's own Id, DeletedId, is not looked up and is stored as passed.
            var DeletedCsConceptId = !string.IsNullOrEmpty(DeletedCsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, DeletedCsConceptCode)).Id) : Guid.Empty;

            // The caller's Id is written only to a new record. An existing record found by Code
            // keeps its Id.
            if (isNew) csModel.Id = Id;
            // Code is written on both paths, so an existing record keeps the value it was matched
            // by.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // Both database enums are only stored as field values here, and none of the data
            // manager calls in this method reads them.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            // DeletedId is copied unchecked, so no lookup confirms that a record with this Id
            // exists.
            csModel.DeletedId = DeletedId;
            csModel.DeletedCsConceptId = DeletedCsConceptId;
            // CsLongString is not a string, so this cast uses the conversion defined for that type
            // to produce the stored text.
            csModel.DeletedJSON = (string)DeletedJSON;
            csModel.IsDeletePermanent = IsDeletePermanent;
            csModel.IsSyncApplied = IsSyncApplied;
            // The creation time is assigned on updates too, so an existing record's stored
            // creation time is replaced by the caller's value.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after every field is set and before the add or update, so it receives the model
            // with its final values.
            await IndicateModificationAsync<CsDeviceDataDelete>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // Only a model that was not found by Code, or was found with an empty Id, reaches
                // this insert.
                await CsDeviceDataDeleteDataManager.AddModelAsync(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Clearing IsNew after a successful insert lets later code treat the returned
                // model as stored. If AddModelAsync throws, the flag is left unchanged.
                csModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew as it was loaded, and writes back the model found
                // by Code with the new field values.
                await CsDeviceDataDeleteDataManager.UpdateModelAsync(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The caller gets the same model instance that was written, including the Id kept from
            // an existing record.
            return csModel;
        }

        /// <summary>
        /// Adds a sync request or updates the one stored under the same Code, following the same
        /// steps as the deletion method above. Code is the lookup key and Id applies only to a new
        /// record.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncRequest_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string? IntegrationCode, string? CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string? CsDeviceDataSyncRequestCsConceptCode, string? CsDeviceCode, string? FilterCsUserCode, string? FilterCsWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The sync request is found by Code in its entity's static default database, not in
            // the one named by PersistenceCsDatabaseEnum.
            var csModel = await CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A missing model or one with an empty Id leads to creation, and any model found with
            // an empty Id is dropped.
            var isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // The new model is built with the caller's Id and Code and attached to
                // parentCsModel.
                csModel = await GetNewAsync<CsDeviceDataSyncRequest>(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A null or empty code leaves the reference as Guid.Empty. A code whose lookup returns
            // null throws on reading Id, before any field is assigned.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id) : Guid.Empty;
            // Two separate concept codes go through the same concept manager. CsConceptCode fills
            // CsConceptId, and CsDeviceDataSyncRequestCsConceptCode fills
            // CsDeviceDataSyncRequestCsConceptId, so each is empty or set on its own.
            var CsDeviceDataSyncRequestCsConceptId = !string.IsNullOrEmpty(CsDeviceDataSyncRequestCsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataSyncRequestCsConceptCode)).Id) : Guid.Empty;
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? ((await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id) : Guid.Empty;
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? ((await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id) : Guid.Empty;
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? ((await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id) : Guid.Empty;

            // An existing request keeps its stored Id even when the caller passes a different one,
            // because Code alone identifies the record.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            // The sync direction is copied as given. Nothing here checks it against the concept or
            // device references.
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            csModel.CsDeviceDataSyncRequestCsConceptId = CsDeviceDataSyncRequestCsConceptId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            // Both timestamps come from the caller and overwrite stored values on update, so this
            // method does not compute a modification time itself.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Called after all assignments and before persistence, so it receives the completed
            // model.
            await IndicateModificationAsync<CsDeviceDataSyncRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // Inserts through the sync request manager with the caller's
                // createCsDeviceDataRecords flag unchanged.
                await CsDeviceDataSyncRequestDataManager.AddModelAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Set only after the insert returns, so a failed insert leaves the model marked
                // new.
                csModel.IsNew = false;
            }
            else
            {
                // An existing request is updated in place, using the same connection container as
                // the lookups above.
                await CsDeviceDataSyncRequestDataManager.UpdateModelAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            return csModel;
        }

        /// <summary>
        /// Upserts a sync response keyed by Code. The request code is resolved through the sync
        /// request manager, and the device, user and workspace codes through their own managers.
        /// IsSuccessful and the item count are stored as given.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponse_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string? IntegrationCode, string? CsConceptCode, bool IsSuccessful, int NoOfCsDeviceDataSyncResponseItems, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string? CsDeviceDataSyncRequestCode, string? CsDeviceCode, string? FilterCsUserCode, string? FilterCsWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The lookup is keyed only by Code and searches the response entity's static default
            // database.
            var csModel = await CsDeviceDataSyncResponseDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // For example, a lookup that returns null, or a model with Id Guid.Empty, takes the
            // creation branch. A model with any other Id is updated.
            var isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // The new response is created under parentCsModel with the caller's Id and Code.
                csModel = await GetNewAsync<CsDeviceDataSyncResponse>(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // The response's own concept reference becomes Guid.Empty when CsConceptCode is null
            // or empty.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id) : Guid.Empty;
            // The request code is resolved to the request's Id. A null or empty code stores
            // Guid.Empty, and a lookup that returns null throws when Id is read.
            var CsDeviceDataSyncRequestId = !string.IsNullOrEmpty(CsDeviceDataSyncRequestCode) ? ((await CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataSyncRequestCode)).Id) : Guid.Empty;
            // Device, user and workspace codes are resolved one after another, and the first
            // lookup that throws stops the method before any field is set.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? ((await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id) : Guid.Empty;
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? ((await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id) : Guid.Empty;
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? ((await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id) : Guid.Empty;

            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // The success flag and item count are copied as given. This method does not count or
            // read any response items to derive them.
            csModel.IsSuccessful = IsSuccessful;
            // NoOfCsDeviceDataSyncResponseItems is any int the caller passes, including zero or a
            // negative value, because no range check is applied.
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            // This links the response to the sync request resolved above, or leaves Guid.Empty
            // when no request code was given.
            csModel.CsDeviceDataSyncRequestId = CsDeviceDataSyncRequestId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Receives the response after every field is assigned and before it is written.
            await IndicateModificationAsync<CsDeviceDataSyncResponse>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // Inserts the new response with the caller's flag for creating device data
                // records.
                await CsDeviceDataSyncResponseDataManager.AddModelAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // The returned model no longer reports itself as new once the insert has
                // completed.
                csModel.IsNew = false;
            }
            else
            {
                // An existing response found by Code is updated with every field from this call,
                // including its creation time.
                await CsDeviceDataSyncResponseDataManager.UpdateModelAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            return csModel;
        }

        /// <summary>
        /// Upserts a sync response item keyed by Code. ItemCsConceptCode is resolved to an Id,
        /// while ItemId and IsDeliveredToClient are stored as given.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponseItem_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string? IntegrationCode, string? CsConceptCode, bool IsDeliveredToClient, int NoOfCsDeviceDataSyncResponseItems, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string? CsDeviceDataSyncRequestCode, string? CsDeviceCode, string? FilterCsUserCode, string? FilterCsWorkspaceCode, string? ItemCsConceptCode, Guid ItemId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The item is found by Code in its entity's static default database.
            var csModel = await CsDeviceDataSyncResponseItemDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            var isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // A new item is created under parentCsModel with the caller's Id and Code.
                csModel = await GetNewAsync<CsDeviceDataSyncResponseItem>(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A null or empty CsConceptCode leaves the item's concept reference as Guid.Empty.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id) : Guid.Empty;
            // The value comes from the response lookup keyed by CsDeviceDataSyncRequestCode and is
            // stored below as CsDeviceDataSyncResponseId. A null or empty code stores Guid.Empty.
            var CsDeviceDataSyncResponseId = !string.IsNullOrEmpty(CsDeviceDataSyncRequestCode) ? ((await CsDeviceDataSyncResponseDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataSyncRequestCode)).Id) : Guid.Empty;
            // Device, user and workspace lookups follow the same empty-code rule, and each one is
            // awaited before the next begins.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? ((await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id) : Guid.Empty;
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? ((await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id) : Guid.Empty;
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? ((await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id) : Guid.Empty;
            // The item's concept is resolved through the concept manager, separately from
            // CsConceptId. For example, an empty ItemCsConceptCode gives Guid.Empty even when
            // CsConceptCode is set.
            var ItemCsConceptId = !string.IsNullOrEmpty(ItemCsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ItemCsConceptCode)).Id) : Guid.Empty;

            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.IsDeliveredToClient = IsDeliveredToClient;
            // The item count is copied onto each item as given, without comparing it to any stored
            // items.
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            // Holds the Id resolved above from the response manager, or Guid.Empty when
            // CsDeviceDataSyncRequestCode is null or empty.
            csModel.CsDeviceDataSyncResponseId = CsDeviceDataSyncResponseId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.ItemCsConceptId = ItemCsConceptId;
            // ItemId is stored as passed, without a lookup, so it is not checked against any
            // record.
            csModel.ItemId = ItemId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Receives the fully assigned item before it is persisted.
            await IndicateModificationAsync<CsDeviceDataSyncResponseItem>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // Inserts the new item with createCsDeviceDataRecords passed through unchanged.
                await CsDeviceDataSyncResponseItemDataManager.AddModelAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Cleared only after the insert completes, so the returned item reads as stored.
                csModel.IsNew = false;
            }
            else
            {
                // Writes the updated fields over the item that was found by Code.
                await CsDeviceDataSyncResponseItemDataManager.UpdateModelAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            return csModel;
        }

        /// <summary>
        /// Upserts a landing record keyed by Code. Its only reference is the optional concept, and
        /// it carries no target database, device or filter fields.
        /// </summary>
        public async Task<ICsModel> CsLanding_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string? IntegrationCode, string? CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The landing is found by Code in its entity's static default database.
            var csModel = await CsLandingDataManager.GetModelByCodeAsync(csContext, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            var isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // A new landing is built with the caller's Id and Code under parentCsModel.
                csModel = await GetNewAsync<CsLanding>(csContext, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A null or empty CsConceptCode stores Guid.Empty. A code whose lookup returns null
            // throws when Id is read.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? ((await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id) : Guid.Empty;

            // The caller's Id applies only to a new record, not one found by Code.
            if (isNew) csModel.Id = Id;
            // Code and IntegrationCode are written on both the add and the update path.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Called with the landing after all its fields are set and before the write.
            await IndicateModificationAsync<CsLanding>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // Only a landing that was not found, or was found with an empty Id, is inserted
                // here.
                await CsLandingDataManager.AddModelAsync(csContext, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Marks the inserted landing as stored for whoever uses the returned model.
                csModel.IsNew = false;
            }
            else
            {
                // An existing landing is updated, and its stored creation time is overwritten with
                // the caller's value.
                await CsLandingDataManager.UpdateModelAsync(csContext, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The landing that was added or updated is returned, with the Id kept from an existing
            // record or taken from the caller for a new one.
            return csModel;
        }
    }
}
