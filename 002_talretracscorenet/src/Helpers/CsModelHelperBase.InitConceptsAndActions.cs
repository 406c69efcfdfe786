using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Helpers
{
	/// <summary>
	/// The base class for a helper class that provides methods for setting up and managing a connection and database contexts for model-specific
	/// queries.
	/// </summary>
	public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// This method initializes the data managers whose models default to the given database and creates connection wappers and database contexts
        /// for each different connection instance needed for querying data from the related database tables including handling connection and database
        /// context management.
        /// </summary>
        /// <param name="csContext">Operational context of the running service including details of the device, workspaces, users etc directly
        /// liked to the operation.</param>
        /// <param name="persistenceCsDatabaseEnum">Alternative different target database to read data from other than the one defined on the
        /// CsModel by default.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">Existing connection wrappers container that need to be shared among all data
        /// managers.</param>
        /// <returns>Always true once the matching data managers are initialized.</returns>
        public virtual async Task<bool> InitAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Each check is independent, with no else, so every data manager whose model defaults
            // to the requested database is initialized. If none match, nothing is initialized and
            // true is still returned. All managers receive the same container, so they share one
            // set of connections.
            if (CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                // The model's static default database is passed, not the argument. The two are
                // equal here, because the call only runs when they match.
                await CsConceptDataManager.InitAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsActionDataManager.InitAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsConceptAspectTypeDataManager.InitAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsPlatformTypeDataManager.InitAsync(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDataRegionDataManager.InitAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsVersionMigrationDataManager.InitAsync(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsPlatformDataManager.InitAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsConceptAspectDataManager.InitAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsLocationSourceDataManager.InitAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataManager.InitAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsValidationResultDataManager.InitAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsLanguageDataManager.InitAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsCurrencyDataManager.InitAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserTypeDataManager.InitAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserDataManager.InitAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserDeviceDataManager.InitAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsAppDataManager.InitAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserLoginRequestDataManager.InitAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserRegistrationRequestDataManager.InitAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsAppStyleProviderDataManager.InitAsync(csContext, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserLoginResponseDataManager.InitAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsUserRegistrationResponseDataManager.InitAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsView.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsViewDataManager.InitAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsViewSectionDataManager.InitAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsViewSectionCsActionDataManager.InitAsync(csContext, CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsViewSectionAspectDataManager.InitAsync(csContext, CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsWorkspaceDataManager.InitAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsWorkspaceCsUserDataManager.InitAsync(csContext, CsWorkspaceCsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsWorkspaceCsUserContextDataManager.InitAsync(csContext, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataAddDataManager.InitAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataChangeDataManager.InitAsync(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataChangeAspectDataManager.InitAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataDeleteDataManager.InitAsync(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataSyncRequestDataManager.InitAsync(csContext, CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataSyncResponseDataManager.InitAsync(csContext, CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDeviceDataSyncResponseItemDataManager.InitAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsLandingDataManager.InitAsync(csContext, CsLanding.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsHomeDataManager.InitAsync(csContext, CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsLicenceDataManager.InitAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsWarmerDataManager.InitAsync(csContext, CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDataSourceProviderTypeDataManager.InitAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsDataSourceProviderDataManager.InitAsync(csContext, CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsRoleTypeDataManager.InitAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsRoleDataManager.InitAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsRoleMemberDataManager.InitAsync(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            if (CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
            {
                await CsRoleCsConceptCsActionDataManager.InitAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
            }

            // True is returned whether or not any manager matched. A caller cannot use the result
            // to tell whether the database has registered models.
            return true;
        }

        #region Auto - Generated - Please do not modify anything beyond this line


        #region Auto - Generated - Please do not change

        /// <summary>
        /// A method that asynchronously adds or updates a CsConcept model in the database
        /// </summary>
        /// <param name="csContext">Operational context of the running service including details of the device, workspaces, users etc directly
        /// liked to the operation.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">Existing connection wrappers container that need to be shared among all data
        /// managers.</param>
        /// <param name="Id">The Unique ID of the object</param>
        /// <param name="Code">Unique code of object used across boundaries</param>
        /// <param name="IntegrationCode">The unique code to use when integrating with external system</param>
        /// <param name="CsConceptCode">query target CsConcept entity of type CsConcept by Code</param>
        /// <param name="DefaultTargetPersistenceCsDatabaseEnum">Default target database of this object</param>
        /// <param name="PersistenceCsDatabaseEnum">The target database context of the current operation</param>
        /// <param name="ParentCsConceptCode">query target CsConcept entity of type CsConcept by Code</param>
        /// <param name="ConceptName">The Name of the object</param>
        /// <param name="ConceptMultipleName">The Name of the object (multiple entries)</param>
        /// <param name="UIIconText">Unicode text of a FontAwsomeIcon identifying this concept's icon</param>
        /// <param name="IsSyncClientToServerEnabled">Whether to allow sync of this concept type from  client to server or not at all</param>
        /// <param name="IsUIPersistable">Whether to allow the UI to create this concept type or not</param>
        /// <param name="IsSyncServerToClientEnabled">Whether to allow sync of this concept type from server to client or not at all</param>
        /// <param name="IsSyncServerToClientScopedToWorkspace">If synced from server to UI, is it runtime scoped to the Workspaces on the UI at the
        /// moment or even the used data constraints in the workspace itself</param>
        /// <param name="IsAllowedOnUI">Whether to allow to create this concept type on UI or not</param>
        /// <param name="DependencyOrder">Used to fix dependency between the different concepts at build time as this happens based on alphabetical
        /// order by default</param>
        /// <param name="ModelBaseInterfaceExpression">Used to decide the the interface for the type base models at build time,
        /// null here reverts to the base ICsModel</param>
        /// <param name="ModelBaseClassExpression">Used to decide the the class for the type base models at build time, null here reverts to the base
        /// CsModel</param>
        /// <param name="IsPartOfCs">Whether the concept is part of the core Cs framework or a client specific concept for filtering
        /// purposes</param>
        /// <param name="CreationDateTimeUTC">Creation Date Time  of the entity in UTC</param>
        /// <param name="LastModifiedDateTimeUTC">Last Modified Date Time  of the entity in UTC</param>
        /// <param name="parentCsModel">The owner model the new model will be a part of,mainly for the workspace contexts.</param>
        /// <param name="createCsDeviceDataRecords">Whether to create the device initation requests around this operation or not.</param>
        /// <returns>A CsConcept model</returns>
        public async Task<ICsModel> CsConcept_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum, CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string ConceptName, string ConceptMultipleName, string UIIconText, bool IsSyncClientToServerEnabled, bool IsUIPersistable, bool IsSyncServerToClientEnabled, bool IsSyncServerToClientScopedToWorkspace, bool IsAllowedOnUI, string DependencyOrder, string ModelBaseInterfaceExpression, string ModelBaseClassExpression, bool IsPartOfCs, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The existing record is looked up by Code in CsConcept's static default database, not
            // in the PersistenceCsDatabaseEnum argument. That argument is only stored on the
            // model.
            ICsConcept csModel = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A record counts as new both when no record is stored under Code and when the lookup
            // returns a model whose Id is Guid.Empty. Either way a fresh model is built, so an
            // empty Id is never treated as an existing record to update.
            bool isNew = csModel == null || csModel.Id == Guid.Empty;
            // The new model is created with the caller's Id and Code and attached to
            // parentCsModel, which may be null for models without an owner. The shared connection
            // container is reused, so no extra connection is opened.
            if (isNew) { csModel = await this.GetNewAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code); }

            // Related concepts are resolved by their Code, not their Id. A null or empty code
            // leaves the link as Guid.Empty. Both lookups read from CsConcept's static default
            // database, whatever PersistenceCsDatabaseEnum says.
            Guid CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            Guid ParentCsConceptId = !string.IsNullOrEmpty(ParentCsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsConceptCode)).Id : Guid.Empty;
            // The Id argument applies only to a new record. A record found by Code keeps its
            // stored Id; the Code lookup decides whether to add or update.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // Both the default and the current target database are taken from the arguments as
            // given. Neither is checked against CsConcept's static default used for the lookups
            // above.
            csModel.DefaultTargetPersistenceCsDatabaseEnum = DefaultTargetPersistenceCsDatabaseEnum;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ParentCsConceptId = ParentCsConceptId;
            csModel.ConceptName = ConceptName;
            csModel.ConceptMultipleName = ConceptMultipleName;
            csModel.UIIconText = UIIconText;
            csModel.IsSyncClientToServerEnabled = IsSyncClientToServerEnabled;
            csModel.IsUIPersistable = IsUIPersistable;
            csModel.IsSyncServerToClientEnabled = IsSyncServerToClientEnabled;
            csModel.IsSyncServerToClientScopedToWorkspace = IsSyncServerToClientScopedToWorkspace;
            csModel.IsAllowedOnUI = IsAllowedOnUI;
            csModel.DependencyOrder = DependencyOrder;
            csModel.ModelBaseInterfaceExpression = ModelBaseInterfaceExpression;
            csModel.ModelBaseClassExpression = ModelBaseClassExpression;
            csModel.IsPartOfCs = IsPartOfCs;
            // Creation and modification times come from the caller and are stored as given,
            // including on update. Passing a new CreationDateTimeUTC for an existing record
            // replaces its original value.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Modification is indicated after every field is assigned and before the add or
            // update. Whatever it sets on the model is then part of the single write below. Moving
            // it after the write would leave that change unsaved.
            await this.IndicateModificationAsync<CsConcept>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                // createCsDeviceDataRecords is passed through unchanged, so whether device sync
                // entries are written is left to the data manager for both add and update.
                await CsConceptDataManager.AddModelAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // IsNew is cleared only after AddModelAsync completes. The returned model then
                // reads as stored, and a caller reusing it is not led to insert it a second time.
                // If the add throws, the flag stays set.
                csModel.IsNew = false;
            }
            else
            {
                // An existing record is updated in place with every field replaced by the
                // arguments. A field cannot be left unchanged by omitting it, because the
                // arguments always win.
                await CsConceptDataManager.UpdateModelAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            // The same instance that was written is returned, with IsNew already cleared on the
            // add path.
            return csModel;
        }

        /// <summary>
        /// A method that asynchronously adds or updates a CsAction model in the database
        /// </summary>
        /// <param name="csContext">Operational context of the running service including details of the device, workspaces, users etc directly
        /// liked to the operation.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">Existing connection wrappers container that need to be shared among all data
        /// managers.</param>
        /// <param name="Id">The Unique ID of the object</param>
        /// <param name="Code">Unique code of object used across boundaries</param>
        /// <param name="IntegrationCode">The unique code to use when integrating with external system</param>
        /// <param name="ActionName">The Name of the action</param>
        /// <param name="CsConceptCode">query target CsConcept entity of type CsConcept by Code</param>
        /// <param name="PersistenceCsDatabaseEnum">The target database context of the current operation</param>
        /// <param name="ActionIconName">Font awsome icon for the action</param>
        /// <param name="IsUIReadonly">Whether the UI uses this action readonlys the element or not</param>
        /// <param name="IsPopupRequired">Whether the campaign builder bypasses the filters window and proceed straight to campaign step 2 if the user
        /// selects this action</param>
        /// <param name="IsActive">Whether the current CS Action is active or not</param>
        /// <param name="CreationDateTimeUTC">Creation Date Time  of the entity in UTC</param>
        /// <param name="LastModifiedDateTimeUTC">Last Modified Date Time  of the entity in UTC</param>
        /// <param name="parentCsModel">The owner model the new model will be a part of,mainly for the workspace contexts.</param>
        /// <param name="createCsDeviceDataRecords">Whether to create the device initation requests around this operation or not.</param>
        /// <returns>A CsAction model</returns>
        public async Task<ICsModel> CsAction_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string ActionName, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string ActionIconName, bool IsUIReadonly, bool IsPopupRequired, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The existing action is looked up by Code in CsAction's static default database, not
            // in the PersistenceCsDatabaseEnum argument. That argument is only stored on the
            // model.
            ICsAction csModel = await CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A record counts as new both when no action is stored under Code and when the lookup
            // returns a model whose Id is Guid.Empty. Either way a fresh model is built instead of
            // updating it.
            bool isNew = csModel == null || csModel.Id == Guid.Empty;
            // The new action is created with the caller's Id and Code and attached to
            // parentCsModel. The shared connection container is passed on so the same connections
            // are reused.
            if (isNew) { csModel = await this.GetNewAsync<CsAction>(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code); }

            // The owning concept is resolved by its Code in CsConcept's static default database. A
            // null or empty CsConceptCode leaves CsConceptId as Guid.Empty, so the action is stored
            // without a concept link.
            Guid CsConceptId = !string.IsNullOrEmpty(CsConceptCode) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            // The Id argument applies only to a new action. An action found by Code keeps its
            // stored Id; the Code lookup decides add or update.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.ActionName = ActionName;
            csModel.CsConceptId = CsConceptId;
            // The target database is stored as given. The lookup and the write both still go
            // through CsAction's static default database.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ActionIconName = ActionIconName;
            csModel.IsUIReadonly = IsUIReadonly;
            csModel.IsPopupRequired = IsPopupRequired;
            csModel.IsActive = IsActive;
            // Creation and modification times are taken from the caller, so an update also
            // replaces the stored creation time.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Modification is indicated after every field is assigned and before the add or
            // update, so its effects are included in the write that follows.
            await this.IndicateModificationAsync<CsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsActionDataManager.AddModelAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // IsNew is cleared only after AddModelAsync completes, so the returned action
                // reads as stored. A failed add leaves the flag set.
                csModel.IsNew = false;
            }
            else
            {
                // Every field of the existing action is replaced by the arguments. Passing the
                // current values is the only way to keep a field unchanged.
                await CsActionDataManager.UpdateModelAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }

        #endregion





        #endregion

    }
}
