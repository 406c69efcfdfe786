using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        #region AddOrUpdate... workspace users...

        /// <summary>
        /// Finds a workspace user by Code, creates it if none matches, resolves each linked code to
        /// an Id, and then stores it. The existing record is matched by Code alone, never by Id.
        /// </summary>
        public async Task<ICsModel> CsWorkspaceCsUser_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsUserCode, string CsWorkspaceCode, string CsLicenceCode, string IsApprovedByCsUserCode, bool IsAppOfflineModeAllowed, bool IsActive, bool IsApproved, DateTime CreationDateTimeUTC, DateTime IsApprovedDateTime, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            //*** If you are providing the Code and not the Guid then that will be first checked to see if the matching record exists...


            //*** Get the model
            ICsWorkspaceCsUser csModel = await CsWorkspaceCsUserDataManager.GetModelByCodeAsync(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A record found with an empty Id counts as new, as does no record at all. In either
            // case a fresh model is built and then added, not updated.
            var isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
                csModel = await GetNewAsync<CsWorkspaceCsUser>(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            //*** Resolves...
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;

            // A null or empty code leaves the link as Guid.Empty.
            var CsUserId = !string.IsNullOrEmpty(CsUserCode) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserCode)).Id : Guid.Empty;

            var CsWorkspaceId = !string.IsNullOrEmpty(CsWorkspaceCode) ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsWorkspaceCode)).Id : Guid.Empty;

            var CsLicenceId = CsLicenceCode != null ? (await CsLicenceDataManager.GetModelByCodeAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsLicenceCode)).Id : Guid.Empty;

            // The approving user is resolved through the same user lookup as CsUserCode. The two
            // codes may name the same user or different users.
            var IsApprovedByCsUserId = !string.IsNullOrEmpty(IsApprovedByCsUserCode) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, IsApprovedByCsUserCode)).Id : Guid.Empty;


            //*** Update the properties as required...
            if (isNew) csModel.Id = Id;
            // The Id set just above this line is the caller's Id and applies only to a new record.
            // An update keeps the Id of the record found by Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsUserId = CsUserId;
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsLicenceId = CsLicenceId;
            csModel.IsApprovedByCsUserId = IsApprovedByCsUserId;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsActive = IsActive;
            csModel.IsApproved = IsApproved;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.IsApprovedDateTime = IsApprovedDateTime;
            // Both timestamps come from the caller and are stored as given, so a synced record
            // keeps its source times rather than local ones.
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //*** Indicate the modification on this model and any necessary parents (in the case of context records)...
            await IndicateModificationAsync<CsWorkspaceCsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);


            //*** Add or update...
            if (isNew)
            {
                // The modification has already been marked, so the record is first stored with
                // that state. createCsDeviceDataRecords is passed through to decide whether device
                // data records are created for this write.
                await CsWorkspaceCsUserDataManager.AddModelAsync(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is cleared only after the add has completed. If the add throws, the model
                // still reports itself as new.
                csModel.IsNew = false; //*** The model has now been added...
            }
            else await CsWorkspaceCsUserDataManager.UpdateModelAsync(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);


            //*** Return the updated model...
            return csModel;
        }


        #endregion

        #region AddOrUpdate... workspace user contexts...

        /// <summary>
        /// Finds a workspace user context by Code, creates it if none matches, and links it to its
        /// workspace and workspace user before storing it.
        /// </summary>
        public async Task<ICsModel> CsWorkspaceCsUserContext_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsWorkspaceCode, string CsWorkspaceCsUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            //*** If you are providing the Code and not the Guid then that will be first checked to see if the matching record exists...


            //*** Get the model
            ICsWorkspaceCsUserContext csModel = await CsWorkspaceCsUserContextDataManager.GetModelByCodeAsync(csContext, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A record with no match or with an empty Id is treated as new and goes through
            // GetNewAsync and AddModelAsync.
            var isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
                csModel = await GetNewAsync<CsWorkspaceCsUserContext>(csContext, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            //*** Resolves...
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;

            // Only a null or empty code yields Guid.Empty. Any other value is looked up.
            var CsWorkspaceId = !string.IsNullOrEmpty(CsWorkspaceCode) ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsWorkspaceCode)).Id : Guid.Empty;

            // The workspace user is matched by its own Code, so it must already be stored before
            // this context can be linked to it.
            var CsWorkspaceCsUserId = !string.IsNullOrEmpty(CsWorkspaceCsUserCode) ? (await CsWorkspaceCsUserDataManager.GetModelByCodeAsync(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsWorkspaceCsUserCode)).Id : Guid.Empty;


            //*** Update the properties as required...
            if (isNew) csModel.Id = Id;
            // The Id written just above applies only to a new record. A record found by Code keeps
            // its stored Id.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsWorkspaceCsUserId = CsWorkspaceCsUserId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            // Creation and modification times are taken from the caller unchanged.
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //*** Indicate the modification on this model and any necessary parents (in the case of context records)...
            await IndicateModificationAsync<CsWorkspaceCsUserContext>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);


            //*** Add or update...
            if (isNew)
            {

                // Marking the modification before this call lets parent records be flagged within
                // the same connection container before the context itself is written.
                await CsWorkspaceCsUserContextDataManager.AddModelAsync(csContext, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is cleared only after a successful add, so a caller reusing the model
                // afterwards treats it as existing.
                csModel.IsNew = false; //*** The model has now been added...
            }
            else await CsWorkspaceCsUserContextDataManager.UpdateModelAsync(csContext, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);


            //*** Return the updated model...
            return csModel;
        }


        #endregion

        #region AddOrUpdate... device data sync records...


        /// <summary>
        /// Finds a device data addition by Code, creates it if none matches, resolves the device,
        /// filter and concept codes to Ids, and stores it.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataAdd_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid AddedId, string AddedCsConceptCode, CsLongString AddedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            //*** If you are providing the Code and not the Guid then that will be first checked to see if the matching record exists...


            //*** Get the model
            ICsDeviceDataAdd csModel = await CsDeviceDataAddDataManager.GetModelByCodeAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // No match, or a match with an empty Id, means the record is built fresh and added
            // rather than updated.
            var isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
                csModel = await GetNewAsync<CsDeviceDataAdd>(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            //*** Resolves...
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;

            // Only a null or empty code leaves the device link as Guid.Empty. Every other value is
            // looked up and its Id read.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            // A filter workspace or filter user given as null or empty is stored as Guid.Empty.
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // AddedCsConceptCode and CsConceptCode resolve through the same concept lookup but
            // fill separate fields.
            var AddedCsConceptId = !string.IsNullOrEmpty(AddedCsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, AddedCsConceptCode)).Id : Guid.Empty;


            //*** Update the properties as required...
            if (isNew) csModel.Id = Id;
            // The caller's Id, set just above, applies only to a new record, not one found by Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // TargetCsDatabaseEnum is stored on the record as given. The lookups and writes here
            // always use StaticDefaultTargetPersistenceCsDatabaseEnum instead.
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            // AddedId is stored as passed, with no lookup, unlike the code-based links.
            csModel.AddedId = AddedId;
            csModel.AddedCsConceptId = AddedCsConceptId;
            // The AddedJSON instance is assigned directly to the model.
            csModel.AddedJSON = AddedJSON;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //*** Indicate the modification on this model and any necessary parents (in the case of context records)...
            await IndicateModificationAsync<CsDeviceDataAdd>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);


            //*** Add or update...
            if (isNew)
            {

                // The record is written only after the modification has been marked, so the stored
                // record carries it.
                await CsDeviceDataAddDataManager.AddModelAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is cleared only after the add returns without error.
                csModel.IsNew = false; //*** The model has now been added...
            }
            else await CsDeviceDataAddDataManager.UpdateModelAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);


            //*** Return the updated model...
            return csModel;
        }
        /// <summary>
        /// Finds a device data change by Code, creates it if none matches, resolves the device,
        /// filter and concept codes to Ids, and stores it.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChange_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid ChangedId, string ChangedCsConceptCode, CsLongString ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            //*** If you are providing the Code and not the Guid then that will be first checked to see if the matching record exists...


            //*** Get the model
            ICsDeviceDataChange csModel = await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A null result or an empty Id sends the record down the add path.
            var isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
                csModel = await GetNewAsync<CsDeviceDataChange>(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            //*** Resolves...
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;

            // Only a null or empty code gives Guid.Empty here. Any other string is looked up.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            // A filter link given as null or empty is stored as Guid.Empty.
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            // The filter user is resolved through the same user lookup as the other user codes.
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // ChangedCsConceptCode resolves separately from CsConceptCode into its own field.
            var ChangedCsConceptId = !string.IsNullOrEmpty(ChangedCsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedCsConceptCode)).Id : Guid.Empty;


            //*** Update the properties as required...
            if (isNew) csModel.Id = Id;
            // The caller's Id, set just above, applies only to a new record, not one found by Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // TargetCsDatabaseEnum is only stored here. Persistence for this call uses the static
            // default.
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            // ChangedId is taken as a raw Guid and not resolved from a code.
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            // The ChangedJSON instance is assigned to the model as given.
            csModel.ChangedJSON = ChangedJSON;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //*** Indicate the modification on this model and any necessary parents (in the case of context records)...
            await IndicateModificationAsync<CsDeviceDataChange>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);


            //*** Add or update...
            if (isNew)
            {

                // The modification is marked before the write, so the stored record includes it.
                await CsDeviceDataChangeDataManager.AddModelAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is cleared only once the add has completed.
                csModel.IsNew = false; //*** The model has now been added...
            }
            else await CsDeviceDataChangeDataManager.UpdateModelAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);


            //*** Return the updated model...
            return csModel;
        }
        /// <summary>
        /// Finds a change aspect by Code, creates it if none matches, and links it to its change,
        /// the previous change, the changed concept and the aspect before storing it.
        /// </summary>
        public async Task<ICsModel> CsDeviceDataChangeAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, string CsDeviceDataChangeCode, Guid ChangedId, string ChangedCsConceptCode, string ChangedAspectCode, CsLongString ChangedOldJSON, CsLongString ChangedNewJSON, string LastCsDeviceDataChangeCode, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            //*** If you are providing the Code and not the Guid then that will be first checked to see if the matching record exists...


            //*** Get the model
            ICsDeviceDataChangeAspect csModel = await CsDeviceDataChangeAspectDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // No match, or a match with an empty Id, is handled as a new record.
            var isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
                csModel = await GetNewAsync<CsDeviceDataChangeAspect>(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            //*** Resolves...
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;

            // Only a null or empty device code gives Guid.Empty.
            var CsDeviceId = !string.IsNullOrEmpty(CsDeviceCode) ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id : Guid.Empty;

            // A null or empty filter workspace code is stored as Guid.Empty.
            var FilterCsWorkspaceId = !string.IsNullOrEmpty(FilterCsWorkspaceCode) ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsWorkspaceCode)).Id : Guid.Empty;

            // A null or empty filter user code is stored as Guid.Empty.
            var FilterCsUserId = !string.IsNullOrEmpty(FilterCsUserCode) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, FilterCsUserCode)).Id : Guid.Empty;

            // The owning change must already be stored under this code for its Id to be read.
            var CsDeviceDataChangeId = !string.IsNullOrEmpty(CsDeviceDataChangeCode) ? (await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceDataChangeCode)).Id : Guid.Empty;

            // ChangedCsConceptCode resolves into its own field, separate from CsConceptCode.
            var ChangedCsConceptId = !string.IsNullOrEmpty(ChangedCsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedCsConceptCode)).Id : Guid.Empty;

            // The aspect code is resolved through the concept aspect lookup, not the concept
            // lookup.
            var ChangedAspectId = !string.IsNullOrEmpty(ChangedAspectCode) ? (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ChangedAspectCode)).Id : Guid.Empty;

            // The previous change is resolved through the same change lookup as
            // CsDeviceDataChangeCode. It may name the same change or a different one.
            var LastCsDeviceDataChangeId = !string.IsNullOrEmpty(LastCsDeviceDataChangeCode) ? (await CsDeviceDataChangeDataManager.GetModelByCodeAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, LastCsDeviceDataChangeCode)).Id : Guid.Empty;


            //*** Update the properties as required...
            if (isNew) csModel.Id = Id;
            // The caller's Id, set just above, applies only to a new record, not one found by Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // TargetCsDatabaseEnum is stored only. The calls here use the static default database.
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWorkspaceId = FilterCsWorkspaceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.CsDeviceDataChangeId = CsDeviceDataChangeId;
            // ChangedId is a raw Guid, taken without any lookup.
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            csModel.ChangedAspectId = ChangedAspectId;
            // The old and new JSON instances are assigned as given, and either may be null.
            csModel.ChangedOldJSON = ChangedOldJSON;
            csModel.ChangedNewJSON = ChangedNewJSON;
            // This link stays Guid.Empty when no previous change code is given.
            csModel.LastCsDeviceDataChangeId = LastCsDeviceDataChangeId;
            csModel.IsSyncApplied = IsSyncApplied;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            // Both timestamps come from the caller unchanged.
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            //*** Indicate the modification on this model and any necessary parents (in the case of context records)...
            await IndicateModificationAsync<CsDeviceDataChangeAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);


            //*** Add or update...
            if (isNew)
            {

                // The write follows the modification marking, so parent records and this aspect
                // are flagged before it is stored.
                await CsDeviceDataChangeAspectDataManager.AddModelAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is cleared only after the add returns without error.
                csModel.IsNew = false; //*** The model has now been added...
            }
            else await CsDeviceDataChangeAspectDataManager.UpdateModelAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);


            //*** Return the updated model...
            return csModel;
        }


        #endregion
    }
}
