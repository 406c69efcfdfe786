/*
 * Adds or updates data source providers, role types, roles, role members and role grants on
 * concept actions, each matched by its Code, and builds unsaved models for several other types.
 * Each upsert looks its record up by code, makes a new model through GetNew if none is found,
 * turns any referenced codes into Ids through other data managers, copies every argument onto the
 * model, calls IndicateModification and then AddModel or UpdateModel. The same connection
 * container is handed to every lookup and write in a call. The GetNew methods only build and mark
 * a model; they store nothing.
 */
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Provides business logic for an entity type.
    /// </summary>
    public abstract partial class CSModelHelper : ICSModelHelper
    {
		#region CRUD operations

		/// <summary>
		/// Upserts a data source provider keyed on Code and returns the model that was added or
		/// updated. Every field is overwritten from the arguments on both paths, so a caller
		/// updating one value still has to pass the current values of all the others.
		/// </summary>
		public ICSDataSourceProvider CSDataSourceProvider_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSDataSourceProviderTypeCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, bool IsPartOfCS, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// The lookup and the later write both use the type's
			// DefaultTargetPersistenceCSDatabaseEnum; the PersistenceCSDatabaseEnum argument is
			// only copied onto the model and does not choose where it is read or stored.
			var csDataSourceProvider = CSDataSourceProviderDataManager.GetModelByCode(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			// A returned model whose Id is Guid.Empty counts as new as well, so it goes through
			// GetNew and AddModel just like a null result.
			var csDataSourceProviderIsNewFlag = csDataSourceProvider == null || csDataSourceProvider.Id == Guid.Empty;
			if (csDataSourceProviderIsNewFlag)
			{
				// The replacement model is built with the caller's Id, Code and parentCSModel; the
				// stored record that was found, if any, is discarded on this path.
				csDataSourceProvider = this.GetNew<CSDataSourceProvider>(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			}
			// A null type code skips the lookup and leaves Guid.Empty. On an update this clears a
			// stored link: passing null for a provider that had type X writes Guid.Empty over X's
			// Id. A non-null code takes the Id straight from the lookup result.
			Guid idForCSDataSourceProviderTypeCode = CSDataSourceProviderTypeCode != null?CSDataSourceProviderTypeDataManager.GetModelByCode(csContext, CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDataSourceProviderTypeCode).Id:Guid.Empty;
			
			// The caller's Id applies only to a new record. Code is the only match key, and a
			// matched record keeps its stored Id whatever Id is passed here.
			if (csDataSourceProviderIsNewFlag) csDataSourceProvider.Id = Id;
			csDataSourceProvider.Code = Code;
			csDataSourceProvider.IntegrationCode = IntegrationCode;
			 
			// The foreign key is set from the resolved Id, never from a model object, so only the
			// code string ties this record to its type.
			csDataSourceProvider.CSDataSourceProviderTypeId = idForCSDataSourceProviderTypeCode;
			 
			csDataSourceProvider.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			csDataSourceProvider.ConfigurationFileName = ConfigurationFileName;
			csDataSourceProvider.DataSourceProviderClassName = DataSourceProviderClassName;
			csDataSourceProvider.DataSourceProviderName = DataSourceProviderName;
			csDataSourceProvider.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
			csDataSourceProvider.IsDefault = IsDefault;
			csDataSourceProvider.IsActive = IsActive;
			csDataSourceProvider.IsPartOfCS = IsPartOfCS;
			// CreationDateTimeUTC is overwritten on updates too, so the stored creation time
			// becomes whatever the caller passes.
			csDataSourceProvider.CreationDateTimeUTC = CreationDateTimeUTC;
			csDataSourceProvider.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			 
			// Runs after every field is assigned and before the add or update call, so it is given
			// the model in its final state.
			IndicateModification<CSDataSourceProvider>(csContext, existingCSPersistenceConnectionWrappersContainer, csDataSourceProvider);
			// The flag computed at the lookup, not the model's own IsNew, decides between AddModel
			// and UpdateModel.
			if (csDataSourceProviderIsNewFlag)
			{
				((ICSDataManager)CSDataSourceProviderDataManager).AddModel(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csDataSourceProvider, createCSDeviceDataRecords, false);
				// Cleared only after AddModel returns, so the returned object is flagged as
				// stored; the update path leaves the flag as the lookup returned it.
				csDataSourceProvider.IsNew = false;
			}
			else
			{
				((ICSDataManager)CSDataSourceProviderDataManager).UpdateModel(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csDataSourceProvider, createCSDeviceDataRecords, false, false);
			}
			// The concrete model is returned through the interface type; callers get the same
			// instance that was written.
			return csDataSourceProvider;
		}

		/// <summary>
		/// Upserts a role type keyed on Code, following the same lookup, create, copy, mark and
		/// write sequence as the provider upsert; it has no referenced codes to resolve.
		/// </summary>
		public ICSRoleType CSRoleType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string RoleTypeName, bool IsAdminRole, bool IsGuestRole, bool IsRegularRole, bool IsSuperAdminRole, bool IsSupervisorRole, bool IsUISelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// Role types are read back by code in CSRole_AddOrUpdate, so a role type added here in
			// the same container is what a role's CSRoleTypeCode resolves to.
			var csRoleType = CSRoleTypeDataManager.GetModelByCode(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			var csRoleTypeIsNewFlag = csRoleType == null || csRoleType.Id == Guid.Empty;
			if (csRoleTypeIsNewFlag)
			{
				csRoleType = this.GetNew<CSRoleType>(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			}
			
			if (csRoleTypeIsNewFlag) csRoleType.Id = Id;
			csRoleType.Code = Code;
			csRoleType.IntegrationCode = IntegrationCode;
			 
			// Stored as a field only; the database used for this record comes from
			// CSRoleType.DefaultTargetPersistenceCSDatabaseEnum.
			csRoleType.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			csRoleType.RoleTypeName = RoleTypeName;
			// All five role flags are copied independently; nothing here stops several of them
			// from being true at once.
			csRoleType.IsAdminRole = IsAdminRole;
			csRoleType.IsGuestRole = IsGuestRole;
			csRoleType.IsRegularRole = IsRegularRole;
			csRoleType.IsSuperAdminRole = IsSuperAdminRole;
			csRoleType.IsSupervisorRole = IsSupervisorRole;
			csRoleType.IsUISelectable = IsUISelectable;
			csRoleType.CreationDateTimeUTC = CreationDateTimeUTC;
			csRoleType.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			 
			// Marked after the flags and dates are set and before it is written.
			IndicateModification<CSRoleType>(csContext, existingCSPersistenceConnectionWrappersContainer, csRoleType);
			if (csRoleTypeIsNewFlag)
			{
				((ICSDataManager)CSRoleTypeDataManager).AddModel(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleType, createCSDeviceDataRecords, false);
				// Lets the returned role type be passed on as an existing record.
				csRoleType.IsNew = false;
			}
			else
			{
				((ICSDataManager)CSRoleTypeDataManager).UpdateModel(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleType, createCSDeviceDataRecords, false, false);
			}
			return csRoleType;
		}

		/// <summary>
		/// Upserts a role keyed on Code and resolves three referenced codes to Ids: its workspace,
		/// its role type and an optional parent role.
		/// </summary>
		public ICSRole CSRole_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSWorkspaceCode, string CSRoleTypeCode, string ParentCSRoleCode, string RoleName, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// Match is by Code alone; two roles with the same code in different workspaces would
			// resolve to the same record.
			var csRole = CSRoleDataManager.GetModelByCode(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			var csRoleIsNewFlag = csRole == null || csRole.Id == Guid.Empty;
			if (csRoleIsNewFlag)
			{
				csRole = this.GetNew<CSRole>(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			}
			// Each referenced lookup runs after the role itself has been fetched or built, so a
			// referenced record must already be resolvable by code in this container when the call
			// is made.
			Guid idForCSWorkspaceCode = CSWorkspaceCode != null?CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSWorkspaceCode).Id:Guid.Empty;
			// Role types are looked up through the same data manager that CSRoleType_AddOrUpdate
			// writes to, so that method runs first when both records are being added.
			Guid idForCSRoleTypeCode = CSRoleTypeCode != null?CSRoleTypeDataManager.GetModelByCode(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSRoleTypeCode).Id:Guid.Empty;
			// The parent is looked up in the same role data manager; a null ParentCSRoleCode
			// leaves ParentCSRoleId as Guid.Empty, which is how a top-level role is stored.
			Guid idForParentCSRoleCode = ParentCSRoleCode != null?CSRoleDataManager.GetModelByCode(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ParentCSRoleCode).Id:Guid.Empty;
			
			if (csRoleIsNewFlag) csRole.Id = Id;
			csRole.Code = Code;
			csRole.IntegrationCode = IntegrationCode;
			 
			csRole.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			// All three foreign keys are assigned together from the Ids resolved above, so a null
			// code on any of them resets that link on update.
			csRole.CSWorkspaceId = idForCSWorkspaceCode;
			csRole.CSRoleTypeId = idForCSRoleTypeCode;
			csRole.ParentCSRoleId = idForParentCSRoleCode;
			 
			csRole.RoleName = RoleName;
			csRole.IsActive = IsActive;
			csRole.CreationDateTimeUTC = CreationDateTimeUTC;
			csRole.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			 
			// Flagged only after the three links and the remaining fields are in place.
			IndicateModification<CSRole>(csContext, existingCSPersistenceConnectionWrappersContainer, csRole);
			if (csRoleIsNewFlag)
			{
				((ICSDataManager)CSRoleDataManager).AddModel(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRole, createCSDeviceDataRecords, false);
				csRole.IsNew = false;
			}
			else
			{
				((ICSDataManager)CSRoleDataManager).UpdateModel(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRole, createCSDeviceDataRecords, false, false);
			}
			// Returned so later calls, such as member or grant upserts, can refer to this role by
			// its Code.
			return csRole;
		}

		/// <summary>
		/// Upserts a role membership keyed on its own Code, linking one role to one user by
		/// resolving both codes to Ids.
		/// </summary>
		public ICSRoleMember CSRoleMember_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSRoleCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string MemberCSUserCode, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			var csRoleMember = CSRoleMemberDataManager.GetModelByCode(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			var csRoleMemberIsNewFlag = csRoleMember == null || csRoleMember.Id == Guid.Empty;
			if (csRoleMemberIsNewFlag)
			{
				csRoleMember = this.GetNew<CSRoleMember>(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			}
			// The role code resolves through CSRoleDataManager, so the role has to be findable by
			// code at this point, for example after CSRole_AddOrUpdate for it.
			Guid idForCSRoleCode = CSRoleCode != null?CSRoleDataManager.GetModelByCode(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSRoleCode).Id:Guid.Empty;
			// The member user is resolved through CSUserDataManager; a null MemberCSUserCode
			// stores Guid.Empty as the member.
			Guid idForMemberCSUserCode = MemberCSUserCode != null?CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, MemberCSUserCode).Id:Guid.Empty;
			
			if (csRoleMemberIsNewFlag) csRoleMember.Id = Id;
			csRoleMember.Code = Code;
			csRoleMember.IntegrationCode = IntegrationCode;
			 
			// The membership's own Code, not the role and user pair, is the match key, so two
			// codes pointing at the same role and user make two records.
			csRoleMember.CSRoleId = idForCSRoleCode;
			csRoleMember.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			csRoleMember.MemberCSUserId = idForMemberCSUserCode;
			 
			csRoleMember.IsAccessGranted = IsAccessGranted;
			csRoleMember.CreationDateTimeUTC = CreationDateTimeUTC;
			csRoleMember.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			 
			// Marked after both links and the access flag are set.
			IndicateModification<CSRoleMember>(csContext, existingCSPersistenceConnectionWrappersContainer, csRoleMember);
			if (csRoleMemberIsNewFlag)
			{
				((ICSDataManager)CSRoleMemberDataManager).AddModel(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleMember, createCSDeviceDataRecords, false);
				csRoleMember.IsNew = false;
			}
			else
			{
				((ICSDataManager)CSRoleMemberDataManager).UpdateModel(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleMember, createCSDeviceDataRecords, false, false);
			}
			// The returned membership carries the resolved CSRoleId and MemberCSUserId rather than
			// the codes it was given.
			return csRoleMember;
		}

		/// <summary>
		/// Upserts a grant for a role on a concept, an optional concept aspect and an action,
		/// resolving four codes to Ids before copying the values.
		/// </summary>
		public ICSRoleCSConceptCSAction CSRoleCSConceptCSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSRoleCode, string ControlCSConceptCode, string ControlCSConceptAspectCode, string ControlCSActionCode, string ControlOverridedCSActionName, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// The grant's own Code is the only match key; the role, concept, aspect and action it
			// points at are not used to find an existing grant.
			var csRoleCSConceptCSAction = CSRoleCSConceptCSActionDataManager.GetModelByCode(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			var csRoleCSConceptCSActionIsNewFlag = csRoleCSConceptCSAction == null || csRoleCSConceptCSAction.Id == Guid.Empty;
			if (csRoleCSConceptCSActionIsNewFlag)
			{
				csRoleCSConceptCSAction = this.GetNew<CSRoleCSConceptCSAction>(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			}
			// The four lookups each use their own data manager and their own type's default
			// database, and each null code yields Guid.Empty for that link.
			Guid idForCSRoleCode = CSRoleCode != null?CSRoleDataManager.GetModelByCode(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSRoleCode).Id:Guid.Empty;
			Guid idForControlCSConceptCode = ControlCSConceptCode != null?CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ControlCSConceptCode).Id:Guid.Empty;
			// A null aspect code is the usual way to store a grant that covers the whole concept
			// rather than one aspect, since the key then stays Guid.Empty.
			Guid idForControlCSConceptAspectCode = ControlCSConceptAspectCode != null?CSConceptAspectDataManager.GetModelByCode(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ControlCSConceptAspectCode).Id:Guid.Empty;
			Guid idForControlCSActionCode = ControlCSActionCode != null?CSActionDataManager.GetModelByCode(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ControlCSActionCode).Id:Guid.Empty;
			
			if (csRoleCSConceptCSActionIsNewFlag) csRoleCSConceptCSAction.Id = Id;
			csRoleCSConceptCSAction.Code = Code;
			csRoleCSConceptCSAction.IntegrationCode = IntegrationCode;
			 
			csRoleCSConceptCSAction.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			// The four resolved Ids are written in the same order they were looked up.
			csRoleCSConceptCSAction.CSRoleId = idForCSRoleCode;
			csRoleCSConceptCSAction.ControlCSConceptId = idForControlCSConceptCode;
			csRoleCSConceptCSAction.ControlCSConceptAspectId = idForControlCSConceptAspectCode;
			csRoleCSConceptCSAction.ControlCSActionId = idForControlCSActionCode;
			 
			// The override name is stored as given, null included; it is not checked against the
			// resolved action.
			csRoleCSConceptCSAction.ControlOverridedCSActionName = ControlOverridedCSActionName;
			csRoleCSConceptCSAction.IsAccessGranted = IsAccessGranted;
			csRoleCSConceptCSAction.CreationDateTimeUTC = CreationDateTimeUTC;
			csRoleCSConceptCSAction.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			 
			// Marked with all four links and the access flag in their final state.
			IndicateModification<CSRoleCSConceptCSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, csRoleCSConceptCSAction);
			if (csRoleCSConceptCSActionIsNewFlag)
			{
				((ICSDataManager)CSRoleCSConceptCSActionDataManager).AddModel(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleCSConceptCSAction, createCSDeviceDataRecords, false);
				csRoleCSConceptCSAction.IsNew = false;
			}
			else
			{
				((ICSDataManager)CSRoleCSConceptCSActionDataManager).UpdateModel(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csRoleCSConceptCSAction, createCSDeviceDataRecords, false, false);
			}
			// Returns the grant that was added or updated.
			return csRoleCSConceptCSAction;
		}

		#endregion

		#region GetNew

		/// <summary>
		/// Builds an unsaved concept with the given Id, Code and parent and marks it; no data
		/// manager is called, so the caller must store it.
		/// </summary>
		public ICSConcept CSConcept_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			// The same GetNew that the upserts use on their new-record path, targeting CSConcept's
			// default database.
			var csConcept = this.GetNew<CSConcept>(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			// Marking happens at creation, before the caller fills in any other fields.
			IndicateModification<CSConcept>(csContext, existingCSPersistenceConnectionWrappersContainer, csConcept);
			return csConcept;
		}

		/// <summary>
		/// Builds and marks an unsaved action from Id, Code and parent; nothing is stored here.
		/// </summary>
		public ICSAction CSAction_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csAction = this.GetNew<CSAction>(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, csAction);
			return csAction;
		}

		/// <summary>
		/// Builds and marks an unsaved concept aspect type; the caller stores it.
		/// </summary>
		public ICSConceptAspectType CSConceptAspectType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csConceptAspectType = this.GetNew<CSConceptAspectType>(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSConceptAspectType>(csContext, existingCSPersistenceConnectionWrappersContainer, csConceptAspectType);
			return csConceptAspectType;
		}

		/// <summary>
		/// Builds and marks an unsaved platform type; the caller stores it.
		/// </summary>
		public ICSPlatformType CSPlatformType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csPlatformType = this.GetNew<CSPlatformType>(csContext, CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSPlatformType>(csContext, existingCSPersistenceConnectionWrappersContainer, csPlatformType);
			return csPlatformType;
		}

		/// <summary>
		/// Builds and marks an unsaved data region; the caller stores it.
		/// </summary>
		public ICSDataRegion CSDataRegion_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csDataRegion = this.GetNew<CSDataRegion>(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSDataRegion>(csContext, existingCSPersistenceConnectionWrappersContainer, csDataRegion);
			return csDataRegion;
		}

		/// <summary>
		/// Builds and marks an unsaved version migration; the caller stores it.
		/// </summary>
		public ICSVersionMigration CSVersionMigration_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csVersionMigration = this.GetNew<CSVersionMigration>(csContext, CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSVersionMigration>(csContext, existingCSPersistenceConnectionWrappersContainer, csVersionMigration);
			return csVersionMigration;
		}

		/// <summary>
		/// Builds and marks an unsaved platform; the caller stores it.
		/// </summary>
		public ICSPlatform CSPlatform_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csPlatform = this.GetNew<CSPlatform>(csContext, CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSPlatform>(csContext, existingCSPersistenceConnectionWrappersContainer, csPlatform);
			return csPlatform;
		}

		/// <summary>
		/// Builds and marks an unsaved concept aspect. Grants resolve aspects by code, so it has to
		/// be stored before a grant refers to it.
		/// </summary>
		public ICSConceptAspect CSConceptAspect_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csConceptAspect = this.GetNew<CSConceptAspect>(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSConceptAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, csConceptAspect);
			return csConceptAspect;
		}

		/// <summary>
		/// Builds and marks an unsaved location source from Id, Code and parent.
		/// </summary>
		public ICSLocationSource CSLocationSource_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel)
		{
			var csLocationSource = this.GetNew<CSLocationSource>(csContext, CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			IndicateModification<CSLocationSource>(csContext, existingCSPersistenceConnectionWrappersContainer, csLocationSource);
			// Returned without a write; IsNew is left as GetNew set it, since no AddModel call has
			// happened.
			return csLocationSource;
		}

		#endregion
    }
}
