/*
 * Creates or updates seven kinds of records, each found by its Code: a sync response, a sync
 * response item, a landing, a home, a licence, a warmer and a data source provider type. Every
 * method takes the same path: fetch the record by Code, decide whether it is new, get a fresh
 * model from GetNewAsync if it is, resolve any related codes to Ids, copy the arguments onto the
 * model, call IndicateModificationAsync, then call either AddModelAsync or UpdateModelAsync. All
 * calls in one method share the caller's context and persistence connection wrappers container.
 * Each method returns the model instance it wrote.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper :ICsModelHelper
    {
        /// <summary>
        /// Creates or updates a sync response keyed by Code and resolves its request, device, user
        /// and workspace codes to Ids. For example, if Code "R1" is already stored with Id X and
        /// the caller passes Id Y, the record keeps X, gets every other argument, and goes through
        /// UpdateModelAsync. If "R1" is not found, a model is built with Y and goes through
        /// AddModelAsync.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponse_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            bool IsSuccessful, int NoOfCsDeviceDataSyncResponseItems,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            CsEnums.CsDatabaseEnum TargetCsDatabaseEnum,
            CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum,
            string CsDeviceDataSyncRequestCode,
            string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // The lookup uses the type's DefaultTargetPersistenceCsDatabaseEnum, not the
            // PersistenceCsDatabaseEnum or TargetCsDatabaseEnum arguments. Those two arguments are
            // only copied onto the model, and the same default is passed to GetNewAsync and to the
            // add or update call.
            ICsDeviceDataSyncResponse csModel =
                await CsDeviceDataSyncResponseDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // A found record whose Id is Guid.Empty counts as new, the same as a missing one. Its
            // model is then discarded in favour of GetNewAsync's model, and the add path runs
            // instead of the update path.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // GetNewAsync receives the caller's Id and Code, and they are assigned again
                // below. An existing record keeps its stored Id.
                csModel =
                    await GetNewAsync<CsDeviceDataSyncResponse>(
                        csContext,
                        CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // Only a null code skips the lookup and yields Guid.Empty; an empty or blank string is
            // still looked up. These four lookups are awaited one after another. If any of them
            // throws, the method exits before AddModelAsync or UpdateModelAsync is reached.
            Guid CsDeviceDataSyncRequestId = CsDeviceDataSyncRequestCode == null ? Guid.Empty : (await CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer,  CsDeviceDataSyncRequestCode)).Id;
            // Only the Id of the found device, user or workspace is kept; the rest of that model
            // is not used.
            Guid CsDeviceId = CsDeviceCode == null ? Guid.Empty : (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id;
            Guid FilterCsUserId = FilterCsUserCode == null ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id;
            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode == null ? Guid.Empty : (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id;

            // Every field but the Id of an existing record is overwritten from the arguments,
            // including the creation time.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.IsSuccessful = IsSuccessful;
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            // These links are set on both paths. Passing null for a code on an existing record
            // therefore clears the stored link to Guid.Empty rather than keeping it.
            csModel.CsDeviceDataSyncRequestId = CsDeviceDataSyncRequestId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after every field is set and before the write, so it sees the final values.
            // Because it is awaited first, anything it changes on the model is part of what gets
            // persisted.
            await IndicateModificationAsync<CsDeviceDataSyncResponse>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Uses the flag captured before csModel was replaced. Recomputing it here from csModel
            // would give false for a new record with a non-empty caller Id, because that Id has
            // already been assigned.
            if (IsNew)
            {
                // createCsDeviceDataRecords is passed through unchanged. The trailing false is the
                // same on every add call in these methods.
                await CsDeviceDataSyncResponseDataManager
                    .AddModelAsync(
                        csContext,
                        CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Cleared only once AddModelAsync has completed; if the add throws, the flag keeps
                // whatever GetNewAsync set.
                csModel.IsNew = false;
            }
            else
            {
                // The model still carries its stored Id, so the caller's Id plays no part in an
                // update. IsNew is not touched on this path.
                await CsDeviceDataSyncResponseDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // Returned as ICsModel; callers cast to ICsDeviceDataSyncResponse to reach its
            // specific fields.
            return csModel;
        }

        /// <summary>
        /// Creates or updates one item of a sync response. It follows the same steps as the
        /// response method, plus a concept code that is resolved to an Id and an ItemId that is
        /// stored exactly as given, with no lookup. It stores IsDeliveredToClient where the
        /// response stores IsSuccessful.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncResponseItem_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            bool IsDeliveredToClient, int NoOfCsDeviceDataSyncResponseItems,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            CsEnums.CsDatabaseEnum TargetCsDatabaseEnum,
            CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum,
            string CsDeviceDataSyncRequestCode,
            string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode,
            string ItemCsConceptCode, System.Guid ItemId,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // Lookup by Code in the item type's default database, as in the response method.
            ICsDeviceDataSyncResponseItem csModel =
                await CsDeviceDataSyncResponseItemDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // Null and an empty stored Id both lead to creation.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // The caller's parentCsModel is used only here, when a new item is built; an
                // existing item is not re-parented by this method.
                csModel =
                    await GetNewAsync<CsDeviceDataSyncResponseItem>(
                        csContext,
                        CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            Guid CsDeviceDataSyncResponseId = CsDeviceDataSyncRequestCode == null ? Guid.Empty : (await CsDeviceDataSyncResponseDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataSyncRequestCode)).Id;
            // Null codes give Guid.Empty without a lookup, and the lookups run in sequence before
            // any field is written.
            Guid CsDeviceId = CsDeviceCode == null ? Guid.Empty : (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id;
            Guid FilterCsUserId = FilterCsUserCode == null ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id;
            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode == null ? Guid.Empty : (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id;
            // A null ItemCsConceptCode leaves ItemCsConceptId as Guid.Empty. ItemId is still
            // stored, so the item can have an Id with no concept.
            Guid ItemCsConceptId = ItemCsConceptCode == null ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ItemCsConceptCode)).Id;

            // All fields, including the creation time, are overwritten from the arguments on both
            // the add path and the update path; the Id only on the add path.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.IsDeliveredToClient = IsDeliveredToClient;
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            csModel.CsDeviceDataSyncResponseId = CsDeviceDataSyncResponseId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.ItemCsConceptId = ItemCsConceptId;
            // Taken directly from the argument; Guid.Empty is stored as is.
            csModel.ItemId = ItemId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Called with the item's final values, before it is persisted.
            await IndicateModificationAsync<CsDeviceDataSyncResponseItem>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Decided by the flag from the initial lookup, not by the current csModel.
            if (IsNew)
            {
                await CsDeviceDataSyncResponseItemDataManager
                    .AddModelAsync(
                        csContext,
                        CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Set after a successful add, so the returned model no longer reports itself as
                // new.
                csModel.IsNew = false;
            }
            else
            {
                // Existing item: written back with its stored Id and the new field values.
                await CsDeviceDataSyncResponseItemDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // The returned instance is the one just added or updated.
            return csModel;
        }

        /// <summary>
        /// Creates or updates a landing record. It has no related codes, so no lookups run between
        /// building the model and assigning its fields.
        /// </summary>
        public async Task<ICsModel> CsLanding_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // Looks in CsLanding's default database, whatever PersistenceCsDatabaseEnum the caller
            // passes.
            ICsLanding csModel =
                await CsLandingDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsLanding.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // A missing record or a stored Guid.Empty Id both take the add path.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // Only this step uses parentCsModel; the Id and Code given here are assigned again
                // below.
                csModel =
                    await GetNewAsync<CsLanding>(
                        csContext,
                        CsLanding.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // The caller's Id applies only to a new record.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Awaited after the fields are set, so the write that follows includes its effects.
            await IndicateModificationAsync<CsLanding>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Uses the IsNew value computed before the model was replaced.
            if (IsNew)
            {
                await CsLandingDataManager
                    .AddModelAsync(
                        csContext,
                        CsLanding.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Only the add path resets this flag.
                csModel.IsNew = false;
            }
            else
            {
                // The update writes the caller's timestamps over the stored ones, with the
                // existing Id.
                await CsLandingDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsLanding.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // Same instance that was persisted.
            return csModel;
        }

        /// <summary>
        /// Creates or updates a home record with the same steps and fields as the landing method.
        /// Only the model type and data manager differ.
        /// </summary>
        public async Task<ICsModel> CsHome_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // Found by Code alone in CsHome's default database.
            ICsHome csModel =
                await CsHomeDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsHome.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // A found model with Id Guid.Empty is treated as absent and replaced.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // A new model is requested only when no usable record exists.
                csModel =
                    await GetNewAsync<CsHome>(
                        csContext,
                        CsHome.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // The creation time is taken from the arguments even when the record already exists;
            // the Id only for a new record.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Must come before the add or update so that what it records matches the values about
            // to be written.
            await IndicateModificationAsync<CsHome>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Relies on the flag captured before GetNewAsync, since csModel is never null past
            // this point.
            if (IsNew)
            {
                await CsHomeDataManager
                    .AddModelAsync(
                        csContext,
                        CsHome.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Done after AddModelAsync returns; a thrown add leaves it unchanged.
                csModel.IsNew = false;
            }
            else
            {
                // The update call takes one more boolean than the add call; both extra booleans
                // are passed as false.
                await CsHomeDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsHome.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // Returned as ICsModel regardless of path.
            return csModel;
        }

        /// <summary>
        /// Creates or updates a licence keyed by Code and stores its name, active, default and
        /// trial settings exactly as passed. No relation between those settings is checked:
        /// TrialLicenceNoOfDays is stored even when IsTrialLicence is false, and zero or negative
        /// values pass through unchanged.
        /// </summary>
        public async Task<ICsModel> CsLicence_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            string LicenceName,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            bool IsActive, bool IsDefaultLicence, bool IsTrialLicence, int TrialLicenceNoOfDays,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // Existing licences are looked up by Code in CsLicence's default database.
            ICsLicence csModel =
                await CsLicenceDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsLicence.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // New when nothing is found or the found Id is Guid.Empty.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                csModel =
                    await GetNewAsync<CsLicence>(
                        csContext,
                        CsLicence.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // An existing licence keeps its stored Id; every field after this line is overwritten
            // on both paths, CreationDateTimeUTC included.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.LicenceName = LicenceName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // IsDefaultLicence is set for this record only; other licences flagged as default are
            // not touched here.
            csModel.IsActive = IsActive;
            csModel.IsDefaultLicence = IsDefaultLicence;
            csModel.IsTrialLicence = IsTrialLicence;
            // Stored without a range check.
            csModel.TrialLicenceNoOfDays = TrialLicenceNoOfDays;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Applied after all licence fields are set and before the write.
            await IndicateModificationAsync<CsLicence>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // The add or update choice is fixed by the initial lookup.
            if (IsNew)
            {
                await CsLicenceDataManager
                    .AddModelAsync(
                        csContext,
                        CsLicence.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Cleared only after a completed add.
                csModel.IsNew = false;
            }
            else
            {
                // Existing licence: the caller's values replace the stored ones.
                await CsLicenceDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsLicence.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // The same model that was written.
            return csModel;
        }
        /// <summary>
        /// Creates or updates a warmer record with the same fields and steps as the landing and
        /// home methods.
        /// </summary>
        public async Task<ICsModel> CsWarmer_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // The lookup is keyed on Code only; the caller's Id is not used to find the record.
            ICsWarmer csModel =
                await CsWarmerDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsWarmer.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // Guid.Empty on a found record counts as not found.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // parentCsModel takes effect only when a new warmer is built.
                csModel =
                    await GetNewAsync<CsWarmer>(
                        csContext,
                        CsWarmer.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // The caller's timestamps replace the stored ones on an existing record; its Id
            // applies only to a new record.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Sees the final field values before persistence.
            await IndicateModificationAsync<CsWarmer>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Decided from the flag set before csModel could be replaced.
            if (IsNew)
            {
                await CsWarmerDataManager
                    .AddModelAsync(
                        csContext,
                        CsWarmer.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Only set after AddModelAsync returns.
                csModel.IsNew = false;
            }
            else
            {
                // Existing warmer: updated with its stored Id.
                await CsWarmerDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsWarmer.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // Returned as ICsModel.
            return csModel;
        }

        /// <summary>
        /// Creates or updates a data source provider type keyed by Code, with a name and
        /// independent flags for being active and for file, REST, SOAP and UI use. The flags are
        /// stored exactly as given, so any combination, including all false or several true, is
        /// written unchanged.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProviderType_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            System.Guid Id, string Code, string IntegrationCode,
            string DataSourceProviderTypeName,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased,
            DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords)
        {
            // Found by Code in the type's default database, not in the PersistenceCsDatabaseEnum
            // passed in.
            ICsDataSourceProviderType csModel =
                await CsDataSourceProviderTypeDataManager
                    .GetModelByCodeAsync(
                        csContext,
                        CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        Code);

            // A missing record or one with Guid.Empty as its Id leads to creation.
            bool IsNew = (csModel == null || csModel.Id == Guid.Empty);

            if (IsNew)
            {
                // Built with the caller's Id and Code and the given parent.
                csModel =
                    await GetNewAsync<CsDataSourceProviderType>(
                        csContext,
                        CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer,
                        Id, Code);
            }

            // On an existing record the caller's Id is ignored, and the record keeps its stored
            // Id.
            if (IsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.DataSourceProviderTypeName = DataSourceProviderTypeName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.IsActive = IsActive;
            // Each transport flag is assigned separately; none is derived from another.
            csModel.IsFileBased = IsFileBased;
            csModel.IsRESTBased = IsRESTBased;
            csModel.IsSOAPBased = IsSOAPBased;
            csModel.IsUIBased = IsUIBased;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Must run after the flags are set so the modification reflects them.
            await IndicateModificationAsync<CsDataSourceProviderType>(
                csContext,
                existingCsPersistenceConnectionWrappersContainer,
                csModel);

            // Uses the flag from the initial lookup.
            if (IsNew)
            {
                await CsDataSourceProviderTypeDataManager
                    .AddModelAsync(
                        csContext,
                        CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false);
                // Reset only on the add path, after the add completes.
                csModel.IsNew = false;
            }
            else
            {
                // Existing record: every assigned field is written back, CreationDateTimeUTC
                // included.
                await CsDataSourceProviderTypeDataManager
                    .UpdateModelAsync(
                        csContext,
                        CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer,
                        csModel,
                        createCsDeviceDataRecords,
                        false,
                        false);
            }

            // The persisted instance, returned as ICsModel.
            return csModel;
        }
    }
}
