/*
 * Adds or updates six kinds of records, each matched by its Code: view sections, their actions and
 * aspects, workspaces, workspace users and workspace-user contexts. Every method follows the same
 * path. It looks the record up by Code through its data manager, and builds a fresh instance with
 * GetNewAsync when nothing with a non-empty Id comes back. It then turns each referenced record's
 * code into that record's Id and copies every argument onto the instance. Finally it calls
 * IndicateModificationAsync and either adds or updates the record. All reads and writes share the
 * caller's context and connection container. Because references are found by code, a referenced
 * record must be stored before the one that points at it: a workspace and user before their link,
 * and that link before its context.
 */
using talretra.cs.core.net.Constants;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Services;
using System;
using System.Runtime.InteropServices;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        /// <summary>
        /// Inserts or updates the view section whose Code equals Code and returns the stored
        /// instance. The match is by Code, not Id: two calls with the same Code and different Ids
        /// touch one record, and the second Id is ignored. CsViewCode, AppViewSectionCsConceptCode
        /// and FilterAppViewSectionCsConceptAspectCode are codes, and each is turned into the
        /// referenced record's Id here.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsViewSection_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                string CsViewCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum,
                string AppViewSectionCsConceptCode,
                string FilterAppViewSectionCsConceptAspectCode,
                string AppViewSectionName,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // The lookup uses the type's default target database, not the
            // PersistenceCsDatabaseEnum argument. That argument is only copied onto the model
            // further down, so it does not choose where this method reads or writes.
            ICsViewSection? csModel = await this.CsViewSectionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // A fetched record with an empty Id counts as absent. Example: if the lookup returns
            // an instance whose Id is Guid.Empty, isNew is true, and that instance is replaced by
            // the one GetNewAsync builds, so none of its values survive.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            // Builds the new instance from the caller's Id, Code and optional parent model. On
            // this path csModel is non-null from here on, which the assignments below rely on.
            if (isNew) csModel = await GetNewAsync<CsViewSection>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // Only a null code skips the lookup and yields Guid.Empty; an empty string is still
            // looked up. For any other code the result's Id is read at once, so the code must name
            // a view that already exists through this data manager.
            Guid CsViewId = CsViewCode == null
                ? System.Guid.Empty
                : (await this.CsViewDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsView.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsViewCode
                    )).Id;

            // Same rule as the view reference: null gives Guid.Empty, and any other code must
            // resolve to a stored concept.
            Guid AppViewSectionCsConceptId = AppViewSectionCsConceptCode == null
                ? System.Guid.Empty
                : (await this.CsConceptDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsConcept.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: AppViewSectionCsConceptCode
                    )).Id;

            // The aspect's Id lands in FilterAppViewSectionCsConceptAspect, a property whose name
            // has no Id suffix but which still takes this Guid.
            Guid FilterAppViewSectionCsConceptAspect = FilterAppViewSectionCsConceptAspectCode == null
                ? System.Guid.Empty
                : (await this.CsConceptAspectDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: FilterAppViewSectionCsConceptAspectCode
                    )).Id;

            // Every field is overwritten, but Id only on a new record, so an existing record found
            // by Code keeps its Id. Fields not listed here keep what the fetched or new instance
            // already held.
            if (isNew) csModel.Id = Id;
            // Writing Code again changes nothing on the update path, since the record was found by
            // this same Code; on the insert path it matches what GetNewAsync was given.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsViewId = CsViewId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsViewSectionTypeEnum = CsViewSectionTypeEnum;
            csModel.AppViewSectionCsConceptId = AppViewSectionCsConceptId;
            csModel.FilterAppViewSectionCsConceptAspect = FilterAppViewSectionCsConceptAspect;
            csModel.AppViewSectionName = AppViewSectionName;
            // The caller's creation time replaces the stored one even on update. Passing
            // default(DateTime) here therefore overwrites an existing record's creation stamp with
            // that value.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs after every field is set and before the add or update, so it sees the final
            // values. Placed above the assignments, it would see the fetched or blank values
            // instead.
            await IndicateModificationAsync<CsViewSection>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Tests the saved isNew flag rather than csModel. Once Id has been assigned, a fresh
            // check of csModel.Id could no longer tell the two paths apart for a non-empty caller
            // Id.
            if (isNew)
            {
                // Passes createCsDeviceDataRecords through unchanged from the caller, with
                // reinitialiseExistingModelByCode false on both the add and update paths.
                await this.CsViewSectionDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Reached only after AddModelAsync returns, so the returned instance no longer
                // reports itself as new. If the add throws, this line is skipped and the exception
                // goes to the caller.
                csModel.IsNew = false;
            }
            else
            {
                // Writes the fetched instance, now carrying every assigned field, back through the
                // same data manager, database and container it was read from.
                await this.CsViewSectionDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the same instance that was just added or updated. On the insert path its
            // IsNew is already false.
            return csModel;
        }
        /// <summary>
        /// Inserts or updates the link between a view section and an action, matched by Code.
        /// CsViewSectionCode, CsActionCode and RestrictForCsActionCode are codes resolved to Ids
        /// before the write. A section created in the same pass must therefore already be stored
        /// through CsViewSection_AddOrUpdateAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsViewSectionCsAction_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                string CsViewSectionCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum,
                string CsActionCode,
                string RestrictForCsActionCode,
                string OverridedCsActionName,
                int AppViewSectionCsActionOrder,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // Finds the record by Code in the type's default database; the Id argument plays no
            // part in the search.
            ICsViewSectionCsAction? csModel = await this.CsViewSectionCsActionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // Example: if Code is found with Id X, isNew is false, and the returned model keeps X
            // whatever Id was passed.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            // Runs only when isNew is true. The Id handed to GetNewAsync is also assigned to the
            // instance again further down.
            if (isNew) csModel = await GetNewAsync<CsViewSectionCsAction>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // Resolves the section through CsViewSectionDataManager and CsViewSection's default
            // database, the same pair CsViewSection_AddOrUpdateAsync writes with. A section stored
            // there can therefore be found here by its code.
            Guid CsViewSectionId = CsViewSectionCode == null
                ? System.Guid.Empty
                : (await this.CsViewSectionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsViewSectionCode
                    )).Id;

            // A null action code gives Guid.Empty; any other code must name a stored action,
            // because its Id is read straight from the result.
            Guid CsActionId = CsActionCode == null
                ? System.Guid.Empty
                : (await this.CsActionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsAction.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsActionCode
                    )).Id;

            // Goes through the same action data manager as CsActionId, so both Ids can point at
            // the same action. Passing the same code twice performs two identical lookups.
            Guid RestrictForCsActionId = RestrictForCsActionCode == null
                ? System.Guid.Empty
                : (await this.CsActionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsAction.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: RestrictForCsActionCode
                    )).Id;

            // Id is taken from the caller only for a new record, not one found by Code.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsViewSectionId = CsViewSectionId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum;
            csModel.CsActionId = CsActionId;
            csModel.RestrictForCsActionId = RestrictForCsActionId;
            csModel.OverridedCsActionName = OverridedCsActionName;
            // Stores the order value as given. Nothing here checks its range or renumbers the
            // other actions of the section.
            csModel.AppViewSectionCsActionOrder = AppViewSectionCsActionOrder;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // As in the other methods, the hook sees the final field values and runs before the
            // record is written.
            await IndicateModificationAsync<CsViewSectionCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Tests the flag saved before Id was assigned, for the same reason as in
            // CsViewSection_AddOrUpdateAsync.
            if (isNew)
            {
                await this.CsViewSectionCsActionDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Cleared only once the add has returned, so the instance handed back no longer
                // reports itself as new.
                csModel.IsNew = false;
            }
            else
            {
                // Updates the fetched instance in the default database it came from, using the
                // caller's container.
                await this.CsViewSectionCsActionDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the instance just written, as the ICsModel interface.
            return csModel;
        }
        /// <summary>
        /// Inserts or updates the link between a view section and a concept aspect, matched by
        /// Code. The section and aspect are named by code and resolved to Ids before anything is
        /// written. Each one must already exist unless its code is null.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsViewSectionAspect_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                string CsViewSectionCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                string AppViewSectionCsConceptAspectCode,
                int AppViewSectionAspectOrder,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // Finds the record by Code only; a record stored earlier under a different Code is not
            // found, even if it has the same Id.
            ICsViewSectionAspect? csModel = await this.CsViewSectionAspectDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // Treats a missing record and a record with an empty Id alike, so both go through
            // GetNewAsync and AddModelAsync.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            if (isNew) csModel = await GetNewAsync<CsViewSectionAspect>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // Null gives Guid.Empty. Otherwise the section must already be stored, since its Id is
            // read straight off the lookup result.
            Guid CsViewSectionId = CsViewSectionCode == null
                ? System.Guid.Empty
                : (await this.CsViewSectionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsViewSection.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsViewSectionCode
                    )).Id;

            // The concept aspect is resolved the same way through CsConceptAspectDataManager: null
            // gives Guid.Empty, and any other code must exist.
            Guid AppViewSectionCsConceptAspectId = AppViewSectionCsConceptAspectCode == null
                ? System.Guid.Empty
                : (await this.CsConceptAspectDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: AppViewSectionCsConceptAspectCode
                    )).Id;

            // All values replace those on the found or new instance; Id is set only on a new one.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsViewSectionId = CsViewSectionId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.AppViewSectionCsConceptAspectId = AppViewSectionCsConceptAspectId;
            // Stores the order as given, with no range or uniqueness check among the section's
            // aspects.
            csModel.AppViewSectionAspectOrder = AppViewSectionAspectOrder;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Signals the modification after all values are in place and before the data manager
            // writes them.
            await IndicateModificationAsync<CsViewSectionAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Branches on the flag taken before Id was assigned, so a found record is never
            // re-added.
            if (isNew)
            {
                await this.CsViewSectionAspectDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Cleared only after a successful add.
                csModel.IsNew = false;
            }
            else
            {
                // Updates the fetched instance with the same database and container used for the
                // lookup.
                await this.CsViewSectionAspectDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the added or updated instance.
            return csModel;
        }
        /// <summary>
        /// Inserts or updates a workspace matched by Code, resolving its data region and admin user
        /// from their codes. Names, contact fields and flags are assigned as they come, with no
        /// checks in this method.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsWorkspace_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                string CsDataRegionCode,
                string WorkspaceName,
                string WorkspaceAdminCsUserCode,
                string CompanyRegistrationNumber,
                string PhysicalAddress,
                string PostalAddress,
                string EmailAddress,
                string PhoneNumber,
                string MobileNumber,
                string FaxNumber,
                bool IsDefaultForDataRegion,
                bool IsActive,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                bool IsPartOfCs,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // Finds the workspace by Code in its default database; the PersistenceCsDatabaseEnum
            // argument does not affect this search.
            ICsWorkspace? csModel = await this.CsWorkspaceDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // A record that comes back with an empty Id is handled as if no record existed.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            if (isNew) csModel = await GetNewAsync<CsWorkspace>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // A null region code gives Guid.Empty; any other code must name a stored data region.
            Guid CsDataRegionId = CsDataRegionCode == null
                ? System.Guid.Empty
                : (await this.CsDataRegionDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsDataRegionCode
                    )).Id;

            // A non-null admin code must name a stored user. A user created in the same pass
            // therefore has to be saved before the workspace that names it as admin.
            Guid WorkspaceAdminCsUserId = WorkspaceAdminCsUserCode == null
                ? System.Guid.Empty
                : (await this.CsUserDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsUser.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: WorkspaceAdminCsUserCode
                    )).Id;

            // Id is set only on the insert path, so the record found by Code keeps its Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsDataRegionId = CsDataRegionId;
            csModel.WorkspaceName = WorkspaceName;
            csModel.WorkspaceAdminCsUserId = WorkspaceAdminCsUserId;
            csModel.CompanyRegistrationNumber = CompanyRegistrationNumber;
            csModel.PhysicalAddress = PhysicalAddress;
            csModel.PostalAddress = PostalAddress;
            csModel.EmailAddress = EmailAddress;
            csModel.PhoneNumber = PhoneNumber;
            csModel.MobileNumber = MobileNumber;
            csModel.FaxNumber = FaxNumber;
            // Only this workspace's flag is set. This method does not touch other workspaces in
            // the same data region, so it can leave more than one marked as default.
            csModel.IsDefaultForDataRegion = IsDefaultForDataRegion;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            csModel.IsPartOfCs = IsPartOfCs;

            // Runs the modification hook on the finished instance, before it is added or updated.
            await IndicateModificationAsync<CsWorkspace>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Uses the flag from before Id was assigned to choose between add and update.
            if (isNew)
            {
                // Adds the new workspace with reinitialiseExistingModelByCode false and the
                // caller's createCsDeviceDataRecords value.
                await this.CsWorkspaceDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Marks the instance as stored only after the add returns.
                csModel.IsNew = false;
            }
            else
            {
                // Updates the found workspace through the same data manager and container used to
                // fetch it.
                await this.CsWorkspaceDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the workspace instance just written.
            return csModel;
        }
        /// <summary>
        /// Inserts or updates a workspace-user record matched by Code. It links a workspace, a
        /// user, a licence and the approving user, each named by code and resolved to an Id. Two of
        /// the four lookups go to the user data manager, one for CsUserCode and one for
        /// IsApprovedByCsUserCode.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsWorkspaceCsUser_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                string CsWorkspaceCode,
                string CsUserCode,
                string CsLicenceCode,
                bool IsApproved,
                System.DateTime IsApprovedDateTime,
                string IsApprovedByCsUserCode,
                bool IsAppOfflineModeAllowed,
                bool IsActive,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // Finds the workspace-user record by its own Code, not by the workspace and user it
            // links, so the same pair can appear under two different Codes.
            ICsWorkspaceCsUser? csModel = await this.CsWorkspaceCsUserDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // A missing record or one with an empty Id leads to GetNewAsync and, later,
            // AddModelAsync.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            // Builds the new instance with the caller's Id and Code and the optional parent model.
            if (isNew) csModel = await GetNewAsync<CsWorkspaceCsUser>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // A non-null workspace code must name a workspace already stored, for example through
            // CsWorkspace_AddOrUpdateAsync.
            Guid CsWorkspaceId = CsWorkspaceCode == null
                ? System.Guid.Empty
                : (await this.CsWorkspaceDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsWorkspaceCode
                    )).Id;

            // Resolves the member user; null gives Guid.Empty, and any other code must exist.
            Guid CsUserId = CsUserCode == null
                ? System.Guid.Empty
                : (await this.CsUserDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsUser.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsUserCode
                    )).Id;

            // Resolves the licence the same way through CsLicenceDataManager.
            Guid CsLicenceId = CsLicenceCode == null
                ? System.Guid.Empty
                : (await this.CsLicenceDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsLicence.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsLicenceCode
                    )).Id;

            // Null gives Guid.Empty, so a record with no approver can pass null here. IsApproved
            // is copied on its own, and nothing in this method ties the two together.
            Guid IsApprovedByCsUserId = IsApprovedByCsUserCode == null
                ? System.Guid.Empty
                : (await this.CsUserDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsUser.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: IsApprovedByCsUserCode)).Id;

            // Every field replaces the value on the found or new instance; Id only on a new one.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsUserId = CsUserId;
            csModel.CsLicenceId = CsLicenceId;
            csModel.IsApproved = IsApproved;
            // IsApprovedDateTime is a non-nullable DateTime, so even an unapproved record stores
            // whatever date is passed, for example default(DateTime).
            csModel.IsApprovedDateTime = IsApprovedDateTime;
            csModel.IsApprovedByCsUserId = IsApprovedByCsUserId;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Signals the modification with every field already set, before the add or update.
            await IndicateModificationAsync<CsWorkspaceCsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Chooses the path from the flag saved before Id was assigned.
            if (isNew)
            {
                // Adds the new record with the caller's createCsDeviceDataRecords value.
                await this.CsWorkspaceCsUserDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Cleared only after a successful add.
                csModel.IsNew = false;
            }
            else
            {
                // Updates the found record in the default database it was read from.
                await this.CsWorkspaceCsUserDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the stored workspace-user instance.
            return csModel;
        }
        /// <summary>
        /// Inserts or updates a workspace-user context matched by Code, pointing at a workspace and
        /// a workspace-user record by their codes. CsWorkspaceCsUserCode is resolved through the
        /// workspace-user data manager, so CsWorkspaceCsUser_AddOrUpdateAsync must already have
        /// stored that code. Nothing here checks that the workspace-user belongs to the same
        /// workspace.
        /// </summary>
        public async System.Threading.Tasks.Task<ICsModel> CsWorkspaceCsUserContext_AddOrUpdateAsync(
                ICsContext csContext,
                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                Guid Id,
                string Code,
                string IntegrationCode,
                CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                string CsWorkspaceCode,
                string CsWorkspaceCsUserCode,
                System.DateTime CreationDateTimeUTC,
                System.DateTime LastModifiedDateTimeUTC,
                ICsModel? parentCsModel,
                bool createCsDeviceDataRecords
            )
        {
            // Finds the context by its own Code in the type's default database.
            ICsWorkspaceCsUserContext? csModel = await this.CsWorkspaceCsUserContextDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: Code
                    );

            // As elsewhere, a record that comes back with an empty Id is treated as new.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;
            // Runs only when isNew is true, replacing any fetched instance that had an empty Id.
            if (isNew) csModel = await GetNewAsync<CsWorkspaceCsUserContext>(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum,
                        parentCsModel: parentCsModel,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModelId: Id,
                        csModelCode: Code
                    );

            // A null workspace code gives Guid.Empty; any other code must name a stored workspace.
            Guid CsWorkspaceId = CsWorkspaceCode == null
                ? System.Guid.Empty
                : (await this.CsWorkspaceDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsWorkspaceCode
                    )).Id;

            // Looks the linked record up by its workspace-user Code and stores its Id. A null code
            // gives Guid.Empty, and any other code must resolve.
            Guid CsWorkspaceCsUserId = CsWorkspaceCsUserCode == null
                ? System.Guid.Empty
                : (await this.CsWorkspaceCsUserDataManager.GetModelByCodeAsync(
                    csContext: csContext,
                    persistenceCsDatabaseEnum: CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum,
                    existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                    csModelCode: CsWorkspaceCsUserCode
                    )).Id;

            // Id is set from the argument only on the insert path.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsWorkspaceCsUserId = CsWorkspaceCsUserId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // Runs the modification hook with every field assigned, before the data manager
            // writes.
            await IndicateModificationAsync<CsWorkspaceCsUserContext>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Tests the saved flag, since csModel is non-null and carries an Id by this point.
            if (isNew)
            {
                // Adds the new context with reinitialiseExistingModelByCode false.
                await this.CsWorkspaceCsUserContextDataManager.AddModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        reinitialiseExistingModelByCode: false
                    );

                // Marks the instance as stored once the add has returned.
                csModel.IsNew = false;
            }
            else
            {
                // Updates the found context through the same data manager, database and container
                // used to fetch it.
                await this.CsWorkspaceCsUserContextDataManager.UpdateModelAsync(
                        csContext: csContext,
                        persistenceCsDatabaseEnum: CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum,
                        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
                        csModel: csModel,
                        createCsDeviceDataRecords: createCsDeviceDataRecords,
                        onlyApplyChangedFields: false,
                        reinitialiseExistingModelByCode: false
                    );
            }

            // Returns the context instance just added or updated.
            return csModel;
        }
    }
}
