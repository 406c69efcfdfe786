/*
 * Adds or updates stored data source providers, role types, roles, role members and role
 * concept-action grants. It also builds unsaved new models for concepts, actions, concept aspect
 * types, platform types, data regions, version migrations and platforms. Each add-or-update method
 * looks the record up by Code through that type's data manager and builds a fresh model through
 * GetNewAsync when nothing usable comes back. It then turns every related code argument into an Id
 * with a further lookup, copies all arguments onto the model, calls IndicateModificationAsync, and
 * finally adds or updates. One call passes the same context and connection container to all of its
 * lookups and writes, while the get-new methods stop after IndicateModificationAsync and write
 * nothing.
 */
using System;
using System.Threading.Tasks;
using System.Linq.Expressions;
using Newtonsoft.Json;

using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Extensions;
using static talretra.cs.core.net.Helpers.CsSearchHelper;
using static talretra.cs.core.net.Helpers.CsMessageHelper;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Helpers
{
	public abstract partial class CsModelHelper : ICsModelHelper
	{
        #region ICsDataSourceProvider - Services

        /// <summary>
        /// Upserts a data source provider keyed by Code and returns the written model. Every read
        /// and write goes to CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum. The
        /// PersistenceCsDatabaseEnum argument only becomes a property value on the model and does
        /// not choose the store.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProvider_AddOrUpdateAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            string IntegrationCode,
            string CsDataSourceProviderTypeCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ConfigurationFileName,
            string DataSourceProviderClassName,
            string DataSourceProviderName,
            bool IsAppOfflineModeAllowed,
            bool IsDefault,
            bool IsActive,
            bool IsPartOfCs,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords
        )
        {
	        // The lookup is by Code, not Id, so Code alone decides between add and update. Two
	        // calls with the same Code and different Ids both land on one record.
	        ICsDataSourceProvider csModel = (ICsDataSourceProvider) (await this.CsDataSourceProviderDataManager.GetModelByCodeAsync(csContext, CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code));
			// A model that comes back with Guid.Empty as its Id counts the same as null. It is set
			// aside and replaced below, so none of its loaded values survive.
			bool isNew = (csModel == null) || (csModel.Id == Guid.Empty);

			if (isNew)
			{
		        // GetNewAsync gets the caller's Id, Code and parent model, and its result is the
		        // instance populated and added below.
		        csModel = (ICsDataSourceProvider) await this.GetNewAsync<CsDataSourceProvider>(
			        csContext,
			        CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum,
			        parentCsModel: parentCsModel,
			        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
			        Id: Id,
			        Code: Code
		        );
			}

			// A null type code gives Guid.Empty. A non-null code is expected to name a stored
			// provider type, because .Id is read straight off the lookup result.
			Guid CsDataSourceProviderTypeId = 
				(CsDataSourceProviderTypeCode != null) ? 
					(await this.CsDataSourceProviderTypeDataManager.GetModelByCodeAsync(csContext, CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataSourceProviderTypeCode)).Id
					: Guid.Empty;

			//Populate updated/new model.
			#region //Populate updated/new model.

            if (isNew) csModel.Id = Id;
            // The Id argument is written onto a new model only. An existing record found by Code
            // keeps the Id it already has.
            csModel.Code = Code;
            // String arguments are copied as given on both paths, so a null IntegrationCode or
            // file name on an update clears the stored value rather than keeping it.
            csModel.IntegrationCode = IntegrationCode;
            // This is the Id resolved above, which may be Guid.Empty when no type code was passed.
            csModel.CsDataSourceProviderTypeId = CsDataSourceProviderTypeId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ConfigurationFileName = ConfigurationFileName;
            csModel.DataSourceProviderClassName = DataSourceProviderClassName;
            csModel.DataSourceProviderName = DataSourceProviderName;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsDefault = IsDefault;
            csModel.IsActive = IsActive;
            csModel.IsPartOfCs = IsPartOfCs;
            // Both timestamps come from the caller on add and update alike. An update therefore
            // also replaces the stored creation time, and nothing here reads the clock.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			#endregion
            
            // This runs after every field is set and before the write, so anything it records on
            // the model reflects the final values and is included in the add or update.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // createCsDeviceDataRecords is passed through unchanged on both the add and update
                // paths.
                await this.CsDataSourceProviderDataManager.AddModelAsync(csContext, CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
                // IsNew is cleared only after AddModelAsync returns, so if the add throws, the
                // flag keeps whatever GetNewAsync gave it. The update path never touches IsNew.
                csModel.IsNew = false;
            }
            else
            {
                // This writes back the instance the lookup returned, now carrying the new field
                // values, with its stored Id kept.
                await this.CsDataSourceProviderDataManager.UpdateModelAsync(csContext, CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
            }

            // The result is returned as ICsModel, so callers cast it to ICsDataSourceProvider to
            // reach the typed fields.
            return csModel;
        }

        #endregion

        #region ICsRoleType - Services

        /// <summary>
        /// Upserts a role type keyed by Code. With no related codes to resolve, it goes straight
        /// from GetNewAsync to populating fields. The five role flags are set independently from
        /// the arguments, so a combination such as IsAdminRole and IsGuestRole both true is stored
        /// as given.
        /// </summary>
        public async Task<ICsModel> CsRoleType_AddOrUpdateAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string RoleTypeName,
            bool IsAdminRole,
            bool IsGuestRole,
            bool IsRegularRole,
            bool IsSuperAdminRole,
            bool IsSupervisorRole,
            bool IsUISelectable,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords
        )
        {
	        // Add versus update is decided by Code in CsRoleType's default store, whatever
	        // PersistenceCsDatabaseEnum is passed.
	        ICsRoleType csModel = (ICsRoleType) (await this.CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code));
			// A lookup result that is null or has a Guid.Empty Id both take the add path.
			bool isNew = (csModel == null) || (csModel.Id == Guid.Empty);

			if (isNew)
			{
		        // The fresh model from GetNewAsync replaces any placeholder the lookup returned.
		        csModel = (ICsRoleType) await this.GetNewAsync<CsRoleType>(
			        csContext,
			        CsRoleType.DefaultTargetPersistenceCsDatabaseEnum,
			        parentCsModel: parentCsModel,
			        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
			        Id: Id,
			        Code: Code
		        );
			}

			//Populate updated/new model.
			#region //Populate updated/new model.

            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // RoleTypeName and IntegrationCode overwrite stored values even when null.
            csModel.RoleTypeName = RoleTypeName;
            csModel.IsAdminRole = IsAdminRole;
            csModel.IsGuestRole = IsGuestRole;
            csModel.IsRegularRole = IsRegularRole;
            csModel.IsSuperAdminRole = IsSuperAdminRole;
            csModel.IsSupervisorRole = IsSupervisorRole;
            csModel.IsUISelectable = IsUISelectable;
            // Both timestamps are caller-supplied on each path, including the creation time on an
            // update.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			#endregion
            
            // IndicateModificationAsync sees the final field values because it runs after
            // population and before the write.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // This inserts into the same default role type store that the Code lookup read
                // from.
                await this.CsRoleTypeDataManager.AddModelAsync(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
                // IsNew is reset only once the insert has returned, so the returned model no
                // longer reads as new.
                csModel.IsNew = false;
            }
            else
            {
                // The existing record keeps its stored Id, and every other field is replaced by
                // the arguments.
                await this.CsRoleTypeDataManager.UpdateModelAsync(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
            }

            // The same instance that was written is returned.
            return csModel;
        }

        #endregion

        #region ICsRole - Services

        /// <summary>
        /// Upserts a role keyed by Code after resolving three related codes to Ids: workspace, role
        /// type and parent role. A related code passed as null stores Guid.Empty in the matching Id
        /// field.
        /// </summary>
        public async Task<ICsModel> CsRole_AddOrUpdateAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsWorkspaceCode,
            string CsRoleTypeCode,
            string ParentCsRoleCode,
            string RoleName,
            bool IsActive,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords
        )
        {
	        // Code is the key, so the Id argument only matters when no record with this Code
	        // exists yet.
	        ICsRole csModel = (ICsRole) (await this.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code));
			// A result that is null or carries Guid.Empty both count as not found.
			bool isNew = (csModel == null) || (csModel.Id == Guid.Empty);

			if (isNew)
			{
		        // A fresh role is built with the caller's Id, Code and parent model.
		        csModel = (ICsRole) await this.GetNewAsync<CsRole>(
			        csContext,
			        CsRole.DefaultTargetPersistenceCsDatabaseEnum,
			        parentCsModel: parentCsModel,
			        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
			        Id: Id,
			        Code: Code
		        );
			}

			// A null workspace code gives Guid.Empty. Otherwise .Id is read directly from the
			// lookup, so the code is expected to match a stored workspace.
			Guid CsWorkspaceId = 
				(CsWorkspaceCode != null) ? 
					(await this.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsWorkspaceCode)).Id
					: Guid.Empty;
			// The role type is looked up in CsRoleType's default store, and the code must match a
			// stored role type when it is not null.
			Guid CsRoleTypeId = 
				(CsRoleTypeCode != null) ? 
					(await this.CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleTypeCode)).Id
					: Guid.Empty;
			// The parent role is read from the same role store before this role is added. A
			// ParentCsRoleCode equal to Code therefore only finds a match when this role is
			// already stored.
			Guid ParentCsRoleId = 
				(ParentCsRoleCode != null) ? 
					(await this.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsRoleCode)).Id
					: Guid.Empty;

			//Populate updated/new model.
			#region //Populate updated/new model.

            if (isNew) csModel.Id = Id;
            // The caller's Id applies only to a new record; one with this Code already stored
            // keeps its Id.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // The three resolved Ids are written on both paths, so passing null codes on an update
            // resets those links to Guid.Empty.
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsRoleTypeId = CsRoleTypeId;
            csModel.ParentCsRoleId = ParentCsRoleId;
            csModel.RoleName = RoleName;
            csModel.IsActive = IsActive;
            // The creation and modification times come from the arguments on add and update alike.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			#endregion
            
            // This runs after the resolved Ids and fields are in place, just before the role is
            // written.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The add happens last, after all related lookups, so none of those lookups can
                // see this new role.
                await this.CsRoleDataManager.AddModelAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
                // IsNew is cleared only on the add path and only after the insert returns.
                csModel.IsNew = false;
            }
            else
            {
                // The loaded role is updated in place with its stored Id.
                await this.CsRoleDataManager.UpdateModelAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
            }

            // The written role is returned as ICsModel.
            return csModel;
        }

        #endregion

        #region ICsRoleMember - Services

        /// <summary>
        /// Upserts the link between a user and a role, keyed by Code. For example, CsRoleCode "R1"
        /// with MemberCsUserCode null stores R1's Id in CsRoleId and Guid.Empty in MemberCsUserId.
        /// </summary>
        public async Task<ICsModel> CsRoleMember_AddOrUpdateAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            string IntegrationCode,
            string CsRoleCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string MemberCsUserCode,
            bool IsAccessGranted,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords
        )
        {
	        // Matching is by the link's own Code, not by the role and user pair, so two Codes for
	        // the same pair create two records.
	        ICsRoleMember csModel = (ICsRoleMember) (await this.CsRoleMemberDataManager.GetModelByCodeAsync(csContext, CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code));
			// A missing result or one with a Guid.Empty Id means a new link is built.
			bool isNew = (csModel == null) || (csModel.Id == Guid.Empty);

			if (isNew)
			{
		        // GetNewAsync creates the new link with the caller's Id and Code.
		        csModel = (ICsRoleMember) await this.GetNewAsync<CsRoleMember>(
			        csContext,
			        CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum,
			        parentCsModel: parentCsModel,
			        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
			        Id: Id,
			        Code: Code
		        );
			}

			// A non-null role code is expected to match a stored role, since .Id is read from the
			// lookup result without a check.
			Guid CsRoleId = 
				(CsRoleCode != null) ? 
					(await this.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleCode)).Id
					: Guid.Empty;
			// The user code is resolved through CsUser's default store under the same rule: null
			// gives Guid.Empty, and otherwise a stored user is expected.
			Guid MemberCsUserId = 
				(MemberCsUserCode != null) ? 
					(await this.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, MemberCsUserCode)).Id
					: Guid.Empty;

			//Populate updated/new model.
			#region //Populate updated/new model.

            if (isNew) csModel.Id = Id;
            // The caller's Id applies only to a new record, not one found by Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsRoleId = CsRoleId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.MemberCsUserId = MemberCsUserId;
            // IsAccessGranted is copied as given on both paths, so an update can revoke or restore
            // access on the same record.
            csModel.IsAccessGranted = IsAccessGranted;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            // Both timestamps come from the caller, including on updates.
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			#endregion
            
            // This is called once the link is fully populated and before it is written.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The link is inserted with the device-record flag passed through unchanged.
                await this.CsRoleMemberDataManager.AddModelAsync(csContext, CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
                // IsNew is reset after a successful insert, and the update path leaves it alone.
                csModel.IsNew = false;
            }
            else
            {
                // The existing link keeps its Id, and its role, user and access fields are
                // replaced.
                await this.CsRoleMemberDataManager.UpdateModelAsync(csContext, CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
            }

            // The written link is returned.
            return csModel;
        }

        #endregion

        #region ICsRoleCsConceptCsAction - Services

        /// <summary>
        /// Upserts a grant tying a role to a concept, concept aspect and action, keyed by Code. The
        /// four related codes are resolved independently, so any subset can be null. For example, a
        /// null ControlCsConceptAspectCode stores Guid.Empty for the aspect while the other three
        /// resolve normally.
        /// </summary>
        public async Task<ICsModel> CsRoleCsConceptCsAction_AddOrUpdateAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsRoleCode,
            string ControlCsConceptCode,
            string ControlCsConceptAspectCode,
            string ControlCsActionCode,
            string ControlOverridedCsActionName,
            bool IsAccessGranted,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords
        )
        {
	        // The grant is found by its own Code, not by the combination of role, concept, aspect
	        // and action.
	        ICsRoleCsConceptCsAction csModel = (ICsRoleCsConceptCsAction) (await this.CsRoleCsConceptCsActionDataManager.GetModelByCodeAsync(csContext, CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code));
			// Null or a Guid.Empty Id both route to creating a fresh grant.
			bool isNew = (csModel == null) || (csModel.Id == Guid.Empty);

			if (isNew)
			{
		        // A new grant carries the caller's Id and Code, plus the parent model passed to
		        // GetNewAsync.
		        csModel = (ICsRoleCsConceptCsAction) await this.GetNewAsync<CsRoleCsConceptCsAction>(
			        csContext,
			        CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum,
			        parentCsModel: parentCsModel,
			        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
			        Id: Id,
			        Code: Code
		        );
			}

			// The four lookups run one after another, each against its own type's default store.
			Guid CsRoleId = 
				(CsRoleCode != null) ? 
					(await this.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleCode)).Id
					: Guid.Empty;
			// A non-null concept code is expected to match a stored concept, because .Id is read
			// directly.
			Guid ControlCsConceptId = 
				(ControlCsConceptCode != null) ? 
					(await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsConceptCode)).Id
					: Guid.Empty;
			// The aspect code follows the same rule: null gives Guid.Empty, and otherwise .Id is
			// read directly from a stored aspect.
			Guid ControlCsConceptAspectId = 
				(ControlCsConceptAspectCode != null) ? 
					(await this.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsConceptAspectCode)).Id
					: Guid.Empty;
			// The action code is resolved through CsAction's default store.
			Guid ControlCsActionId = 
				(ControlCsActionCode != null) ? 
					(await this.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsActionCode)).Id
					: Guid.Empty;

			//Populate updated/new model.
			#region //Populate updated/new model.

            if (isNew) csModel.Id = Id;
            // The caller's Id applies only to a new record; a stored one with this Code keeps its Id.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsRoleId = CsRoleId;
            csModel.ControlCsConceptId = ControlCsConceptId;
            csModel.ControlCsConceptAspectId = ControlCsConceptAspectId;
            csModel.ControlCsActionId = ControlCsActionId;
            // ControlOverridedCsActionName is a plain string kept as given and is not resolved to
            // an Id.
            csModel.ControlOverridedCsActionName = ControlOverridedCsActionName;
            // IsAccessGranted overwrites the stored flag on update, so the same Code can switch a
            // grant on or off.
            csModel.IsAccessGranted = IsAccessGranted;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			#endregion
            
            // This runs on the fully populated grant before it is added or updated.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The grant is inserted into CsRoleCsConceptCsAction's default store.
                await this.CsRoleCsConceptCsActionDataManager.AddModelAsync(csContext, CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
                // IsNew is cleared only after the insert succeeds.
                csModel.IsNew = false;
            }
            else
            {
                // The loaded grant is updated with its original Id.
                await this.CsRoleCsConceptCsActionDataManager.UpdateModelAsync(csContext, CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel: csModel, createCsDeviceDataRecords: createCsDeviceDataRecords);
            }

            // The grant that was written is returned.
            return csModel;
        }

        #endregion

		#region ICsConcept Services

        /// <summary>
        /// Builds a concept model without checking whether Code is already stored and without
        /// writing it. Persisting the model is left to whoever receives it.
        /// </summary>
        public async Task<ICsModel> CsConcept_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created in CsConcept's default store context with the caller's Id, Code
	        // and parent.
	        ICsConcept csModel = (ICsConcept) await this.GetNewAsync<CsConcept>(
		        csContext,
		        CsConcept.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // IndicateModificationAsync runs on the unsaved model straight after creation, since
            // no fields are set here.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // The concept is returned unsaved, and no data manager call has been made.
            return csModel;
        }

		#endregion

		#region ICsAction Services

        /// <summary>
        /// Builds an unsaved action model from Id and Code, with no lookup by Code first.
        /// </summary>
        public async Task<ICsModel> CsAction_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created for CsAction's default store with the given parent.
	        ICsAction csModel = (ICsAction) await this.GetNewAsync<CsAction>(
		        csContext,
		        CsAction.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // The model is marked through IndicateModificationAsync before being handed back.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            // Nothing here adds the action to a store.
            return csModel;
        }

		#endregion

		#region ICsConceptAspectType Services

        /// <summary>
        /// Builds a concept aspect type model in memory only. Calling it twice with the same Code
        /// yields two separate unsaved models.
        /// </summary>
        public async Task<ICsModel> CsConceptAspectType_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created against CsConceptAspectType's default store.
	        ICsConceptAspectType csModel = (ICsConceptAspectType) await this.GetNewAsync<CsConceptAspectType>(
		        csContext,
		        CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // IndicateModificationAsync is the last step, and no write follows.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }

		#endregion

		#region ICsPlatformType Services

        /// <summary>
        /// Builds an unsaved platform type model for the given Id, Code and parent.
        /// </summary>
        public async Task<ICsModel> CsPlatformType_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created against CsPlatformType's default store.
	        ICsPlatformType csModel = (ICsPlatformType) await this.GetNewAsync<CsPlatformType>(
		        csContext,
		        CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // The model is marked before being returned, and saving is up to the caller.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }

		#endregion

		#region ICsDataRegion Services

        /// <summary>
        /// Builds an unsaved data region model, with no existing-record lookup and no write.
        /// </summary>
        public async Task<ICsModel> CsDataRegion_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created for CsDataRegion's default store with the caller's Id and Code.
	        ICsDataRegion csModel = (ICsDataRegion) await this.GetNewAsync<CsDataRegion>(
		        csContext,
		        CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // IndicateModificationAsync runs on the bare new model.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }

		#endregion

		#region ICsVersionMigration Services

        /// <summary>
        /// Builds an unsaved version migration model from Id and Code.
        /// </summary>
        public async Task<ICsModel> CsVersionMigration_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created against CsVersionMigration's default store.
	        ICsVersionMigration csModel = (ICsVersionMigration) await this.GetNewAsync<CsVersionMigration>(
		        csContext,
		        CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // The model is marked, then returned without a data manager call.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }

		#endregion

		#region ICsPlatform Services

        /// <summary>
        /// Builds an unsaved platform model, following the same create, mark and return sequence as
        /// the other get-new methods.
        /// </summary>
        public async Task<ICsModel> CsPlatform_GetNewAsync(

            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,

            Guid Id,
            string Code,
            
            ICsModel parentCsModel
        )
        {
	        // The model is created for CsPlatform's default store with the given parent.
	        ICsPlatform csModel = (ICsPlatform) await this.GetNewAsync<CsPlatform>(
		        csContext,
		        CsPlatform.DefaultTargetPersistenceCsDatabaseEnum,
		        parentCsModel: parentCsModel,
		        existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer,
		        Id: Id,
		        Code: Code
	        );

            // IndicateModificationAsync is the final step before return, and the platform is not
            // persisted here.
            await this.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            return csModel;
        }

		#endregion

	}
}
