/*
 * Creates or updates one persisted record per call for each of seven model types: device data sync
 * requests, responses and response items, homes, licences, warmers and data source provider types.
 * Every method follows the same sequence. It looks the record up by Code, creates a fresh model
 * through GetNew if none usable exists, resolves any linked codes to Ids, copies the arguments
 * onto the model, calls IndicateModification, and finally calls AddModel or UpdateModel on the
 * type's data manager. All calls share the caller's csContext and connection wrappers container.
 * Each data manager call uses the model class's DefaultTargetPersistenceCSDatabaseEnum, not the
 * database enums passed as arguments.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Logging;
using talretra.cs.core.net.Models;
using System;
using CSEnums = talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper : ICSModelHelper
    {
        // CSDeviceDataSyncRequest
        public ICSDeviceDataSyncRequest CSDeviceDataSyncRequest_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            CSEnums.CSDatabaseEnum TargetCSDatabaseEnum,
            CSEnums.CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum,
            string CSDeviceDataSyncRequestCSConceptCode,
            string CSDeviceCode,
            string FilterCSUserCode,
            string FilterCSWorkspaceCode,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // The match is by Code only, so Code is the key that decides between insert and
            // update, and the Id argument plays no part in finding a record.
            ICSDeviceDataSyncRequest request = this.CSDeviceDataSyncRequestDataManager.GetModelByCode(
                csContext,
                CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            // A lookup result whose Id is Guid.Empty counts as missing. For example, if Code "R1"
            // is stored with Id A and the caller passes Id B, isNew is false and the record keeps
            // Id A. If nothing is stored for "R1", isNew is true and the record gets Id B.
            bool isNew = request == null || request.Id == Guid.Empty;

            if (isNew)
            {
                // GetNew runs only on the insert path, so parentCSModel only affects new records;
                // an existing record found by Code is edited in place.
                request = GetNew<CSDeviceDataSyncRequest>(
                    csContext,
                    CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // The concept link is resolved by code. A null code skips the lookup and stores
            // Guid.Empty; a non-null code reads Id from whatever GetModelByCode returns, so it
            // expects a model back.
            Guid requestCSConceptId =  CSDeviceDataSyncRequestCSConceptCode != null ? this.CSConceptDataManager.GetModelByCode(
                csContext,
                CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceDataSyncRequestCSConceptCode).Id : Guid.Empty;

            // The device, user filter and workspace filter links below follow the same rule: a
            // null code gives Guid.Empty, and any other code is looked up with the linked type's
            // own default database enum.
            Guid requestCSDeviceId = CSDeviceCode != null ? this.CSDeviceDataManager.GetModelByCode(
                csContext,
                CSDevice.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceCode).Id : Guid.Empty;

            Guid requestFilterCSUserId = FilterCSUserCode != null ? this.CSUserDataManager.GetModelByCode(
                csContext,
                CSUser.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSUserCode).Id : Guid.Empty;

            // All links are resolved before any field on the request is written.
            Guid requestFilterCSWorkspaceId = FilterCSWorkspaceCode != null ? this.CSWorkspaceDataManager.GetModelByCode(
                csContext,
                CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSWorkspaceCode).Id : Guid.Empty;


            // Code is copied from the arguments even when an existing record was found; the Id
            // only for a new record.
            if (isNew) request.Id = Id;
            // Code is rewritten even on update; it equals the lookup key, so on update it stays
            // the same value.
            request.Code = Code;
            request.IntegrationCode = IntegrationCode;
            // These enums are stored on the model as passed, but they do not steer where this
            // method reads or writes, because every data manager call here uses the class default.
            request.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            request.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            request.CSDeviceDataSyncDirectionEnum = CSDeviceDataSyncDirectionEnum;
            // Each link field is overwritten on every call, so passing null for a code on update
            // clears an existing link to Guid.Empty.
            request.CSDeviceDataSyncRequestCSConceptId = requestCSConceptId;
            request.CSDeviceId = requestCSDeviceId;
            request.FilterCSUserId = requestFilterCSUserId;
            request.FilterCSWorkspaceId = requestFilterCSWorkspaceId;

            // Both timestamps are taken from the arguments on update too, so a caller that wants
            // to keep the original creation time must pass it back in.
            request.CreationDateTimeUTC = CreationDateTimeUTC;
            request.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after every field has been assigned and before the save, so it sees the model's
            // final values.
            IndicateModification<CSDeviceDataSyncRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, request);

            if (isNew)
            {
                // createCSDeviceDataRecords is passed through unchanged to both AddModel and
                // UpdateModel; this method does nothing else with it.
                this.CSDeviceDataSyncRequestDataManager.AddModel(
                    csContext,
                    CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    request,
                    createCSDeviceDataRecords);

                // The flag is cleared only once AddModel returns, so if AddModel throws, the model
                // still reports IsNew.
                request.IsNew = false;
            }
            else
            {
                // Reached when the Code lookup returned a model with a non-empty Id; that same
                // instance is saved.
                this.CSDeviceDataSyncRequestDataManager.UpdateModel(
                    csContext,
                    CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    request,
                    createCSDeviceDataRecords);
            }

            // The returned model is the instance that was saved, whether it was found by Code or
            // built by GetNew.
            return request;
        }



        // CSDeviceDataSyncResponse
        public ICSDeviceDataSyncResponse CSDeviceDataSyncResponse_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            bool IsSuccessful,
            int NoOfCSDeviceDataSyncResponseItems,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            CSEnums.CSDatabaseEnum TargetCSDatabaseEnum,
            CSEnums.CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum,
            string CSDeviceDataSyncRequestCode,
            string CSDeviceCode,
            string FilterCSUserCode,
            string FilterCSWorkspaceCode,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // Responses are matched by their own Code, independently of the request they point to.
            ICSDeviceDataSyncResponse response = this.CSDeviceDataSyncResponseDataManager.GetModelByCode(
                csContext,
                CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            // Same rule as for requests: either null or an empty Id sends the response down the
            // insert path.
            bool isNew = response == null || response.Id == Guid.Empty;

            if (isNew)
            {
                response = GetNew<CSDeviceDataSyncResponse>(
                    csContext,
                    CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // The request link is resolved by looking up CSDeviceDataSyncRequestCode in the
            // request data manager. A null code leaves CSDeviceDataSyncRequestId as Guid.Empty.
            Guid responseCSDeviceDataSyncRequestId = CSDeviceDataSyncRequestCode != null ? this.CSDeviceDataSyncRequestDataManager.GetModelByCode(
                csContext,
                CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceDataSyncRequestCode).Id : Guid.Empty;

            // Device, user and workspace links resolve exactly as in
            // CSDeviceDataSyncRequest_AddOrUpdate, each defaulting to Guid.Empty on a null code.
            Guid responseCSDeviceId = CSDeviceCode != null ? this.CSDeviceDataManager.GetModelByCode(
                csContext,
                CSDevice.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceCode).Id : Guid.Empty;

            Guid responseFilterCSUserId = FilterCSUserCode != null ? this.CSUserDataManager.GetModelByCode(
                csContext,
                CSUser.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSUserCode).Id : Guid.Empty;

            Guid responseFilterCSWorkspaceId = FilterCSWorkspaceCode != null ? this.CSWorkspaceDataManager.GetModelByCode(
                csContext,
                CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSWorkspaceCode).Id : Guid.Empty;


            // Code is overwritten from the arguments even on update; the Id only on add.
            if (isNew) response.Id = Id;
            response.Code = Code;
            response.IntegrationCode = IntegrationCode;
            // IsSuccessful and the item count are stored as the caller gives them.
            response.IsSuccessful = IsSuccessful;
            // This count is not derived from stored response items; no items are counted or
            // checked here.
            response.NoOfCSDeviceDataSyncResponseItems = NoOfCSDeviceDataSyncResponseItems;
            response.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            response.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            response.CSDeviceDataSyncDirectionEnum = CSDeviceDataSyncDirectionEnum;
            response.CSDeviceDataSyncRequestId = responseCSDeviceDataSyncRequestId;
            response.CSDeviceId = responseCSDeviceId;
            response.FilterCSUserId = responseFilterCSUserId;
            response.FilterCSWorkspaceId = responseFilterCSWorkspaceId;

            // Timestamps are overwritten on both paths, as for requests.
            response.CreationDateTimeUTC = CreationDateTimeUTC;
            response.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Called after all assignments, just before the add or update.
            IndicateModification<CSDeviceDataSyncResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, response);

            if (isNew)
            {
                // New responses are inserted with the same createCSDeviceDataRecords flag the
                // caller passed.
                this.CSDeviceDataSyncResponseDataManager.AddModel(
                    csContext,
                    CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    response,
                    createCSDeviceDataRecords);

                // The returned response reports IsNew as false only after a successful AddModel.
                response.IsNew = false;
            }
            else
            {
                // An existing response is updated in place, keeping the Id it was stored with.
                this.CSDeviceDataSyncResponseDataManager.UpdateModel(
                    csContext,
                    CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    response,
                    createCSDeviceDataRecords);
            }

            // Callers receive the same instance that was saved.
            return response;
        }


        // CSDeviceDataSyncResponseItem
        public ICSDeviceDataSyncResponseItem CSDeviceDataSyncResponseItem_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            bool IsDeliveredToClient,
            int NoOfCSDeviceDataSyncResponseItems,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            CSEnums.CSDatabaseEnum TargetCSDatabaseEnum,
            CSEnums.CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum,
            string CSDeviceDataSyncRequestCode,
            string CSDeviceCode,
            string FilterCSUserCode,
            string FilterCSWorkspaceCode,
            string ItemCSConceptCode,
            Guid ItemId,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // Items are matched by their own Code, not by ItemId or by the response they belong
            // to.
            ICSDeviceDataSyncResponseItem responseItem = this.CSDeviceDataSyncResponseItemDataManager.GetModelByCode(
                csContext,
                CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            // An empty Id on the looked-up item sends it down the insert path, as in the other
            // methods.
            bool isNew = responseItem == null || responseItem.Id == Guid.Empty;

            if (isNew)
            {
                // parentCSModel is used only here, for a new item.
                responseItem = GetNew<CSDeviceDataSyncResponseItem>(
                    csContext,
                    CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // This link is looked up with the response data manager, by the code passed in
            // CSDeviceDataSyncRequestCode, and stored in CSDeviceDataSyncResponseId.
            Guid responseItemCSDeviceDataSyncResponseId = CSDeviceDataSyncRequestCode != null ? this.CSDeviceDataSyncResponseDataManager.GetModelByCode(
                csContext,
                CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceDataSyncRequestCode).Id : Guid.Empty;

            Guid responseItemCSDeviceId = CSDeviceCode != null ? this.CSDeviceDataManager.GetModelByCode(
                csContext,
                CSDevice.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                CSDeviceCode).Id : Guid.Empty;

            Guid responseItemFilterCSUserId = FilterCSUserCode != null ? this.CSUserDataManager.GetModelByCode(
                csContext,
                CSUser.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSUserCode).Id : Guid.Empty;

            Guid responseItemFilterCSWorkspaceId = FilterCSWorkspaceCode != null ? this.CSWorkspaceDataManager.GetModelByCode(
                csContext,
                CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                FilterCSWorkspaceCode).Id : Guid.Empty;

            // The item's concept link resolves through the concept data manager; a null
            // ItemCSConceptCode stores Guid.Empty.
            Guid responseItemItemCSConceptId = ItemCSConceptCode != null ? this.CSConceptDataManager.GetModelByCode(
                csContext,
                CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                ItemCSConceptCode).Id : Guid.Empty;

            // Code is overwritten from the arguments even on update; the Id only on add.
            if (isNew) responseItem.Id = Id;
            responseItem.Code = Code;
            responseItem.IntegrationCode = IntegrationCode;
            // IsDeliveredToClient is taken from the arguments on update too, so a caller reusing
            // an item must pass its current delivery state to keep it.
            responseItem.IsDeliveredToClient = IsDeliveredToClient;
            // The count is copied as passed; nothing here counts stored items.
            responseItem.NoOfCSDeviceDataSyncResponseItems = NoOfCSDeviceDataSyncResponseItems;
            responseItem.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            responseItem.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            responseItem.CSDeviceDataSyncDirectionEnum = CSDeviceDataSyncDirectionEnum;
            responseItem.CSDeviceDataSyncResponseId = responseItemCSDeviceDataSyncResponseId;
            responseItem.CSDeviceId = responseItemCSDeviceId;
            responseItem.FilterCSUserId = responseItemFilterCSUserId;
            responseItem.FilterCSWorkspaceId = responseItemFilterCSWorkspaceId;
            // ItemCSConceptId identifies the type of the referenced entity, resolved from
            // ItemCSConceptCode above.
            responseItem.ItemCSConceptId = responseItemItemCSConceptId;
            // ItemId is a raw Guid, stored without any lookup or check that it exists.
            responseItem.ItemId = ItemId;

            responseItem.CreationDateTimeUTC = CreationDateTimeUTC;
            responseItem.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Called after every field, including ItemId, is assigned.
            IndicateModification<CSDeviceDataSyncResponseItem>(csContext, existingCSPersistenceConnectionWrappersContainer, responseItem);

            if (isNew)
            {
                // The item is inserted with the link Ids resolved above; a link whose code was
                // null is stored as Guid.Empty.
                this.CSDeviceDataSyncResponseItemDataManager.AddModel(
                    csContext,
                    CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    responseItem,
                    createCSDeviceDataRecords);

                // The item is flagged as no longer new only after AddModel completes.
                responseItem.IsNew = false;
            }
            else
            {
                this.CSDeviceDataSyncResponseItemDataManager.UpdateModel(
                    csContext,
                    CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    responseItem,
                    createCSDeviceDataRecords);
            }

            // The returned item is the saved instance.
            return responseItem;
        }


        // CSHome
        public ICSHome CSHome_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // Homes have no linked codes, so the only lookup is this one by Code.
            ICSHome Home = this.CSHomeDataManager.GetModelByCode(
                csContext,
                CSHome.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            // A missing home or one with an empty Id takes the insert path.
            bool isNew = Home == null || Home.Id == Guid.Empty;

            if (isNew)
            {
                Home = GetNew<CSHome>(
                    csContext,
                    CSHome.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // On update the stored Id is kept even if the caller passed a different one.
            if (isNew) Home.Id = Id;
            Home.Code = Code;
            Home.IntegrationCode = IntegrationCode;
            Home.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;

            // The creation time is replaced from the arguments even for an existing home.
            Home.CreationDateTimeUTC = CreationDateTimeUTC;
            Home.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs once all fields are set, before the save.
            IndicateModification<CSHome>(csContext, existingCSPersistenceConnectionWrappersContainer, Home);

            if (isNew)
            {
                // createCSDeviceDataRecords reaches the data manager unchanged; its effect lies
                // there.
                this.CSHomeDataManager.AddModel(
                    csContext,
                    CSHome.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    Home,
                    createCSDeviceDataRecords);

                Home.IsNew = false;
            }
            else
            {
                this.CSHomeDataManager.UpdateModel(
                    csContext,
                    CSHome.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    Home,
                    createCSDeviceDataRecords);
            }

            // Returns the saved home whether it was inserted or updated.
            return Home;
        }


        // CSLicence
        public ICSLicence CSLicence_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string LicenceName,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            bool IsActive,
            bool IsDefaultLicence,
            bool IsTrialLicence,
            int TrialLicenceNoOfDays,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // The licence is matched by Code; LicenceName plays no part in the match.
            ICSLicence licence = this.CSLicenceDataManager.GetModelByCode(
                csContext,
                CSLicence.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            bool isNew = licence == null || licence.Id == Guid.Empty;

            if (isNew)
            {
                // A new licence is built only when the Code lookup gave nothing usable.
                licence = GetNew<CSLicence>(
                    csContext,
                    CSLicence.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            if (isNew) licence.Id = Id;
            licence.Code = Code;
            licence.IntegrationCode = IntegrationCode;
            // LicenceName and the flags below replace the stored values on every call.
            licence.LicenceName = LicenceName;
            licence.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            // Each flag and the day count are copied as given; nothing here checks that they
            // agree, for example a trial day count on a licence whose IsTrialLicence is false.
            licence.IsActive = IsActive;
            licence.IsDefaultLicence = IsDefaultLicence;
            licence.IsTrialLicence = IsTrialLicence;
            licence.TrialLicenceNoOfDays = TrialLicenceNoOfDays;

            licence.CreationDateTimeUTC = CreationDateTimeUTC;
            licence.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after all licence fields are assigned and before the save.
            IndicateModification<CSLicence>(csContext, existingCSPersistenceConnectionWrappersContainer, licence);

            if (isNew)
            {
                // Inserts the new licence, then clears IsNew once this call returns.
                this.CSLicenceDataManager.AddModel(
                    csContext,
                    CSLicence.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    licence,
                    createCSDeviceDataRecords);

                licence.IsNew = false;
            }
            else
            {
                // Updates the existing licence in place, keeping its stored Id.
                this.CSLicenceDataManager.UpdateModel(
                    csContext,
                    CSLicence.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    licence,
                    createCSDeviceDataRecords);
            }

            return licence;
        }




        // CSWarmer
        public ICSWarmer CSWarmer_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // The warmer has no links, so the Code lookup is the only read before the save.
            ICSWarmer warmer = this.CSWarmerDataManager.GetModelByCode(
                csContext,
                CSWarmer.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            bool isNew = warmer == null || warmer.Id == Guid.Empty;

            if (isNew)
            {
                warmer = GetNew<CSWarmer>(
                    csContext,
                    CSWarmer.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // The Id argument is applied only to a new warmer; an existing one keeps its stored
            // Id.
            if (isNew) warmer.Id = Id;
            warmer.Code = Code;
            warmer.IntegrationCode = IntegrationCode;
            warmer.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;

            warmer.CreationDateTimeUTC = CreationDateTimeUTC;
            warmer.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs once all fields are set, before AddModel or UpdateModel.
            IndicateModification<CSWarmer>(csContext, existingCSPersistenceConnectionWrappersContainer, warmer);

            if (isNew)
            {
                this.CSWarmerDataManager.AddModel(
                    csContext,
                    CSWarmer.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    warmer,
                    createCSDeviceDataRecords);

                // Cleared only once AddModel has returned.
                warmer.IsNew = false;
            }
            else
            {
                this.CSWarmerDataManager.UpdateModel(
                    csContext,
                    CSWarmer.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    warmer,
                    createCSDeviceDataRecords);
            }

            // Returns the instance that was passed to the data manager.
            return warmer;
        }







        // CSDataSourceProviderType
        public ICSDataSourceProviderType CSDataSourceProviderType_AddOrUpdate(
            ICSContext csContext,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string DataSourceProviderTypeName,
            CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
            bool IsActive,
            bool IsFileBased,
            bool IsRESTBased,
            bool IsSOAPBased,
            bool IsUIBased,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICSModel parentCSModel = null,
            bool createCSDeviceDataRecords = false)
        {
            // Provider types are matched by Code, not by DataSourceProviderTypeName.
            ICSDataSourceProviderType dataSourceProviderType = this.CSDataSourceProviderTypeDataManager.GetModelByCode(
                csContext,
                CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum,
                existingCSPersistenceConnectionWrappersContainer,
                Code);

            // Null, or an Id of Guid.Empty, marks the provider type as new.
            bool isNew = dataSourceProviderType == null || dataSourceProviderType.Id == Guid.Empty;

            if (isNew)
            {
                dataSourceProviderType = GetNew<CSDataSourceProviderType>(
                    csContext,
                    CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum,
                    parentCSModel,
                    existingCSPersistenceConnectionWrappersContainer,
                    Id,
                    Code);
            }

            // On update the Id found by Code is kept, even if the caller passed a different one.
            if (isNew) dataSourceProviderType.Id = Id;
            dataSourceProviderType.Code = Code;
            dataSourceProviderType.IntegrationCode = IntegrationCode;
            dataSourceProviderType.DataSourceProviderTypeName = DataSourceProviderTypeName;
            dataSourceProviderType.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;

            // The five flags are copied independently; the code places no limit on how many of the
            // based flags can be true at once.
            dataSourceProviderType.IsActive = IsActive;
            dataSourceProviderType.IsFileBased = IsFileBased;
            dataSourceProviderType.IsRESTBased = IsRESTBased;
            dataSourceProviderType.IsSOAPBased = IsSOAPBased;
            dataSourceProviderType.IsUIBased = IsUIBased;

            dataSourceProviderType.CreationDateTimeUTC = CreationDateTimeUTC;
            dataSourceProviderType.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after the flags and timestamps are set, before the save.
            IndicateModification<CSDataSourceProviderType>(csContext, existingCSPersistenceConnectionWrappersContainer, dataSourceProviderType);

            if (isNew)
            {
                // A new provider type is inserted, then its IsNew flag is cleared once this call
                // returns.
                this.CSDataSourceProviderTypeDataManager.AddModel(
                    csContext,
                    CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    dataSourceProviderType,
                    createCSDeviceDataRecords);

                dataSourceProviderType.IsNew = false;
            }
            else
            {
                // An existing provider type is updated in place with the values assigned above.
                this.CSDataSourceProviderTypeDataManager.UpdateModel(
                    csContext,
                    CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum,
                    existingCSPersistenceConnectionWrappersContainer,
                    dataSourceProviderType,
                    createCSDeviceDataRecords);
            }

            // Returns the saved provider type from either path.
            return dataSourceProviderType;
        }
    }
}
