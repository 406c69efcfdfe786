/*
 * Upserts five kinds of device-data records, each keyed by its Code: added, changed,
 * changed-aspect and deleted entries, plus sync requests. Every method takes the same path: look
 * the record up by Code, build a fresh model through GetNewAsync when none is stored, turn each
 * related code argument into an Id with a further lookup, copy all arguments onto the model, call
 * IndicateModificationAsync, and then add or update through that type's data manager. All lookups
 * and writes in one call share the connection wrappers container passed in by the caller. The
 * finished model is returned as ICsModel.
 */
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;

using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        /// <summary>
        /// Inserts or updates a CsDeviceDataAdd whose identity is its Code, not its Id. For
        /// example, if a record with Code "A1" is already stored and a call passes Code "A1" with a
        /// fresh Id, that record is updated and keeps its stored Id. Reads and writes use
        /// CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum. The PersistenceCsDatabaseEnum
        /// and TargetCsDatabaseEnum arguments are only copied onto the model.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataAdd_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid AddedId, string AddedCsConceptCode, LongString AddedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The lookup uses Code alone. A model found here becomes the object that every later
            // assignment overwrites.
            ICsDeviceDataAdd csModel = await CsDeviceDataAddDataManager.GetModelByCodeAsync(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // A model that comes back with an empty Id counts as absent, just like null. It is
            // therefore replaced by a new model instead of being updated.
            bool isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // Only this insert path passes parentCsModel on, together with the Id and Code
                // from the arguments.
                csModel = await GetNewAsync<CsDeviceDataAdd>(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Each related record is named by code and resolved to its Id. Only a null code yields
            // Guid.Empty. A non-null code must match a stored record, because the Id of the lookup
            // result is read directly. These lookups run one after another over the same
            // container.
            Guid CsDeviceId = CsDeviceCode != null ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode != null ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            Guid FilterCsUserId = FilterCsUserCode != null ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // AddedId, unlike the codes above, arrives as a Guid and is stored below without any
            // lookup.
            Guid AddedCsConceptId = AddedCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, AddedCsConceptCode)).Id : Guid.Empty;

            // Every field is overwritten from the arguments, including both timestamps, even on an
            // existing record found by Code; Id is set only on a new record. Callers must pass the
            // full intended state, not only the changed values.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.AddedId = AddedId;
            csModel.AddedCsConceptId = AddedCsConceptId;
            // The LongString argument reaches the model's string field only through this explicit
            // cast.
            csModel.AddedJSON = (string)AddedJSON;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // This runs on both paths, after the last field is set and before the write, so it
            // receives the model in its final state.
            await IndicateModificationAsync<CsDeviceDataAdd>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // createCsDeviceDataRecords is forwarded unchanged to the data manager, here and
                // on the update path.
                await CsDeviceDataAddDataManager.AddModelAsync(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

                // This is reached only after AddModelAsync completes, so the returned model
                // reports itself as stored. If the add throws, the flag is not cleared.
                csModel.IsNew = false;
            }
            else
            {
                // An existing record is written back with the same container and database that the
                // lookup used.
                await CsDeviceDataAddDataManager.UpdateModelAsync(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The same instance that was written is returned, typed only as ICsModel.
            return csModel;
        }
        /// <summary>
        /// Upserts a CsDeviceDataChange in the same way as the add variant. A record with the same
        /// Code is overwritten; otherwise a new one is created with the given Id. ChangedJSON is
        /// the payload kept on the record.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChange_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid ChangedId, string ChangedCsConceptCode, LongString ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The record's own default database is used here, not the PersistenceCsDatabaseEnum
            // argument.
            ICsDeviceDataChange csModel = await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            // Both null and an empty Id lead to the insert branch.
            bool isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // The new model is seeded with the Id and Code from the arguments, and
                // parentCsModel is handed over as well.
                csModel = await GetNewAsync<CsDeviceDataChange>(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Null device, workspace or user codes leave the matching Id fields as Guid.Empty. A
            // non-null code has to resolve to a stored record.
            Guid CsDeviceId = CsDeviceCode != null ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode != null ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            Guid FilterCsUserId = FilterCsUserCode != null ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // ChangedCsConceptCode is resolved through the concept data manager. ChangedId is
            // stored exactly as given.
            Guid ChangedCsConceptId = ChangedCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedCsConceptCode)).Id : Guid.Empty;

            // All fields, including the timestamps, are replaced from the arguments on both the
            // insert and the update path; Id only on the insert path.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            // The explicit cast turns the LongString payload into the model's string field.
            csModel.ChangedJSON = (string)ChangedJSON;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // This is called once the model holds every new value, and before it is persisted.
            await IndicateModificationAsync<CsDeviceDataChange>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The model is inserted only when no usable record was found by Code.
                await CsDeviceDataChangeDataManager.AddModelAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

                // The returned model is marked as stored only after the insert succeeds.
                csModel.IsNew = false;
            }
            else
            {
                // An existing change record is updated in place, with createCsDeviceDataRecords
                // passed through.
                await CsDeviceDataChangeDataManager.UpdateModelAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The written model is returned to the caller.
            return csModel;
        }
        /// <summary>
        /// Upserts a CsDeviceDataChangeAspect, resolving seven codes to Ids before writing. It
        /// refers to two CsDeviceDataChange records, one through CsDeviceDataChangeCode and one
        /// through LastCsDeviceDataChangeCode, plus a concept and a concept aspect. Old and new
        /// JSON are stored side by side.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChangeAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, string CsDeviceDataChangeCode, Guid ChangedId, string ChangedCsConceptCode, string ChangedAspectCode, LongString ChangedOldJSON, LongString ChangedNewJSON, string LastCsDeviceDataChangeCode, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The existing aspect is found by Code in CsDeviceDataChangeAspect's default database.
            ICsDeviceDataChangeAspect csModel = await CsDeviceDataChangeAspectDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            bool isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // The new aspect model takes the argument Id and Code and the parent model.
                csModel = await GetNewAsync<CsDeviceDataChangeAspect>(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Device, workspace and user codes resolve exactly as in the other methods. A null
            // code gives Guid.Empty.
            Guid CsDeviceId = CsDeviceCode != null ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode != null ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            Guid FilterCsUserId = FilterCsUserCode != null ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // This lookup goes through the change data manager. A non-null code therefore needs
            // its change record already stored, for example one written earlier by
            // CsDeviceDataChange_AddOrUpdateAsync.
            Guid CsDeviceDataChangeId = CsDeviceDataChangeCode != null ? (await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataChangeCode)).Id : Guid.Empty;

            Guid ChangedCsConceptId = ChangedCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedCsConceptCode)).Id : Guid.Empty;

            // ChangedAspectCode is resolved through CsConceptAspectDataManager, not the concept
            // manager used for ChangedCsConceptCode just above.
            Guid ChangedAspectId = ChangedAspectCode != null ? (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedAspectCode)).Id : Guid.Empty;

            // This uses the same manager as CsDeviceDataChangeCode. Both codes may name the same
            // change record, which gives equal Ids.
            Guid LastCsDeviceDataChangeId = LastCsDeviceDataChangeCode != null ? (await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, LastCsDeviceDataChangeCode)).Id : Guid.Empty;

            // All fields are replaced from the arguments on both paths, including the timestamps;
            // Id only on the insert path.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.CsDeviceDataChangeId = CsDeviceDataChangeId;
            // ChangedId is a raw Guid and is not looked up.
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            csModel.ChangedAspectId = ChangedAspectId;
            // Each LongString argument is cast into its own string field, old and new separately.
            csModel.ChangedOldJSON = (string)ChangedOldJSON;
            csModel.ChangedNewJSON = (string)ChangedNewJSON;
            // This is the Id resolved from LastCsDeviceDataChangeCode, stored next to
            // CsDeviceDataChangeId.
            csModel.LastCsDeviceDataChangeId = LastCsDeviceDataChangeId;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // This runs after all assignments, so the aspect is passed on with both JSON values in
            // place.
            await IndicateModificationAsync<CsDeviceDataChangeAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // A brand-new aspect is added, and createCsDeviceDataRecords is forwarded as
                // given.
                await CsDeviceDataChangeAspectDataManager.AddModelAsync(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

                // The insert has succeeded, so the model no longer reports itself as new.
                csModel.IsNew = false;
            }
            else
            {
                // Otherwise the aspect found by Code is updated with the values just assigned.
                await CsDeviceDataChangeAspectDataManager.UpdateModelAsync(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The aspect model that was written is returned as ICsModel.
            return csModel;
        }
        /// <summary>
        /// Upserts a CsDeviceDataDelete keyed by Code. DeletedId and IsDeletePermanent are stored
        /// as given, and DeletedJSON is the payload kept on the record.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataDelete_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid DeletedId, string DeletedCsConceptCode, LongString DeletedJSON, bool IsDeletePermanent, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // A stored delete record with this Code decides between update and insert.
            ICsDeviceDataDelete csModel = await CsDeviceDataDeleteDataManager.GetModelByCodeAsync(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            bool isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // This is reached only when the lookup returned null or a model with an empty Id.
                csModel = await GetNewAsync<CsDeviceDataDelete>(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            Guid CsDeviceId = CsDeviceCode != null ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode != null ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            Guid FilterCsUserId = FilterCsUserCode != null ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // DeletedCsConceptCode resolves to the concept's Id. A null code stores Guid.Empty.
            Guid DeletedCsConceptId = DeletedCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, DeletedCsConceptCode)).Id : Guid.Empty;

            // All fields are replaced from the arguments on both paths, including the timestamps;
            // Id only on the insert path.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.DeletedId = DeletedId;
            csModel.DeletedCsConceptId = DeletedCsConceptId;
            // The explicit cast from LongString is the only conversion applied to the payload.
            csModel.DeletedJSON = (string)DeletedJSON;
            // The flag is copied as passed. This method does not act on it further.
            csModel.IsDeletePermanent = IsDeletePermanent;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Modification is indicated once, after all fields are set and before persistence.
            await IndicateModificationAsync<CsDeviceDataDelete>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The new delete record is inserted with the shared container and database.
                await CsDeviceDataDeleteDataManager.AddModelAsync(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

                // IsNew is cleared only after a successful insert.
                csModel.IsNew = false;
            }
            else
            {
                // An existing delete record is updated with the full set of argument values.
                await CsDeviceDataDeleteDataManager.UpdateModelAsync(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The persisted delete model is handed back.
            return csModel;
        }
        /// <summary>
        /// Upserts a CsDeviceDataSyncRequest keyed by Code. Unlike the other four methods, it takes
        /// no IsSyncApplied or JSON payload. FilterCsUserCode also comes before
        /// FilterCsWorkspaceCode here, the reverse of the others, so positional calls must follow
        /// this order.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataSyncRequest_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string CsDeviceDataSyncRequestCsConceptCode, string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The sync request is looked up by Code in its type's default database.
            ICsDeviceDataSyncRequest csModel = await CsDeviceDataSyncRequestDataManager.GetModelByCodeAsync(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);

            bool isNew = csModel == null || csModel.Id == Guid.Empty;

            if (isNew)
            {
                // A new sync request model is built only when no stored record with an Id was
                // found.
                csModel = await GetNewAsync<CsDeviceDataSyncRequest>(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // The concept code is resolved first, and a null code gives Guid.Empty.
            Guid CsDeviceDataSyncRequestCsConceptId = CsDeviceDataSyncRequestCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataSyncRequestCsConceptCode)).Id : Guid.Empty;

            Guid CsDeviceId = CsDeviceCode != null ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            // The user code is resolved before the workspace code, matching the parameter order.
            Guid FilterCsUserId = FilterCsUserCode != null ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            Guid FilterCsWorkspaceId = FilterCsWorkspaceCode != null ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            // All fields are replaced from the arguments on both paths, including the sync
            // direction and the timestamps; Id only on the insert path.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            // The sync direction enum is stored as passed, with no lookup or check.
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            csModel.CsDeviceDataSyncRequestCsConceptId = CsDeviceDataSyncRequestCsConceptId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The fully populated request is passed to IndicateModificationAsync before it is
            // persisted.
            await IndicateModificationAsync<CsDeviceDataSyncRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // A new request is added, and createCsDeviceDataRecords is forwarded unchanged.
                await CsDeviceDataSyncRequestDataManager.AddModelAsync(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

                // After a successful add, the returned model reports itself as not new.
                csModel.IsNew = false;
            }
            else
            {
                // A request found by Code is updated with every field replaced.
                await CsDeviceDataSyncRequestDataManager.UpdateModelAsync(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }

            // The written request model is returned as ICsModel.
            return csModel;
        }
    }
}
