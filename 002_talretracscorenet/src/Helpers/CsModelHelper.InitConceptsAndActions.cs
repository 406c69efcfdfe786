/*
 * Initializes the data managers of many model types for one chosen database, and adds or updates
 * concept and action records by their code. InitAsync compares the requested database with each
 * model type's default target database. For every match it awaits that type's data manager
 * initialization, one after another, passing the caller's connection container through. The two
 * add-or-update methods work the same way. Each looks a record up by Code in the type's default
 * database and builds a new one through GetNewAsync when no record with a real Id is found. It
 * then copies every argument onto the record, reports the change with IndicateModificationAsync,
 * and adds or updates the record through the same data manager.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        #region Public - Methods

        // Init --------------------------------------------
        public virtual async Task<bool> InitAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Every check below is independent, so one call can initialize any number of data
            // managers, from none to all of them. For example, if only the CsUser and CsUserDevice
            // default targets equal the requested value, those two managers are the only ones
            // initialized. The managers run in the order written and each is awaited before the
            // next check, so they never initialize concurrently. An exception from one awaited
            // call stops all the checks after it.
            if (CsConcept.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsConceptDataManager.InitAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            // The data manager receives the type's own default target value. That value is equal
            // to the requested one whenever this branch runs, so passing either gives the same
            // result.
            if (CsAction.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsActionDataManager.InitAsync(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsConceptAspectTypeDataManager.InitAsync(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsPlatformTypeDataManager.InitAsync(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDataRegionDataManager.InitAsync(csContext, CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsVersionMigrationDataManager.InitAsync(csContext, CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsPlatform.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsPlatformDataManager.InitAsync(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsConceptAspectDataManager.InitAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsLocationSourceDataManager.InitAsync(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDevice.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataManager.InitAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsValidationResultDataManager.InitAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsLanguage.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsLanguageDataManager.InitAsync(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsCurrency.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsCurrencyDataManager.InitAsync(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserType.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserTypeDataManager.InitAsync(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            // Users are initialized after user types and before user devices. Any new model type
            // needs its own check added to this sequence, or its data manager is never initialized
            // here.
            if (CsUser.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserDataManager.InitAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserDeviceDataManager.InitAsync(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsApp.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsAppDataManager.InitAsync(csContext, CsApp.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserLoginRequest.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserLoginRequestDataManager.InitAsync(csContext, CsUserLoginRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserRegistrationRequest.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserRegistrationRequestDataManager.InitAsync(csContext, CsUserRegistrationRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsAppStyleProvider.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsAppStyleProviderDataManager.InitAsync(csContext, CsAppStyleProvider.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserLoginResponse.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserLoginResponseDataManager.InitAsync(csContext, CsUserLoginResponse.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsUserRegistrationResponse.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsUserRegistrationResponseDataManager.InitAsync(csContext, CsUserRegistrationResponse.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsView.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsViewDataManager.InitAsync(csContext, CsView.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsViewSection.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsViewSectionDataManager.InitAsync(csContext, CsViewSection.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsViewSectionCsActionDataManager.InitAsync(csContext, CsViewSectionCsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsViewSectionAspectDataManager.InitAsync(csContext, CsViewSectionAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsWorkspaceDataManager.InitAsync(csContext, CsWorkspace.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsWorkspaceCsUserDataManager.InitAsync(csContext, CsWorkspaceCsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsWorkspaceCsUserContextDataManager.InitAsync(csContext, CsWorkspaceCsUserContext.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataAddDataManager.InitAsync(csContext, CsDeviceDataAdd.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataChangeDataManager.InitAsync(csContext, CsDeviceDataChange.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataChangeAspectDataManager.InitAsync(csContext, CsDeviceDataChangeAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataDeleteDataManager.InitAsync(csContext, CsDeviceDataDelete.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataSyncRequestDataManager.InitAsync(csContext, CsDeviceDataSyncRequest.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataSyncResponseDataManager.InitAsync(csContext, CsDeviceDataSyncResponse.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDeviceDataSyncResponseItemDataManager.InitAsync(csContext, CsDeviceDataSyncResponseItem.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsLanding.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsLandingDataManager.InitAsync(csContext, CsLanding.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsHome.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsHomeDataManager.InitAsync(csContext, CsHome.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsLicence.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsLicenceDataManager.InitAsync(csContext, CsLicence.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsWarmer.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsWarmerDataManager.InitAsync(csContext, CsWarmer.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDataSourceProviderTypeDataManager.InitAsync(csContext, CsDataSourceProviderType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsDataSourceProviderDataManager.InitAsync(csContext, CsDataSourceProvider.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsRoleType.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsRoleTypeDataManager.InitAsync(csContext, CsRoleType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsRole.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsRoleDataManager.InitAsync(csContext, CsRole.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            if (CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsRoleMemberDataManager.InitAsync(csContext, CsRoleMember.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            // This is the last model type checked. A database value that matches no default target
            // initializes nothing, and the method still completes normally.
            if (CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                await CsRoleCsConceptCsActionDataManager.InitAsync(csContext, CsRoleCsConceptCsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

            // No path returns false. Callers can only see a failure as an exception from one of
            // the awaited initializations.
            return true;
        }

        /// <summary>
        /// A new record gets the caller's Id. A matched record is updated in place. The
        /// ParentCsConceptCode is turned into a stored parent Id before any field is assigned.
        /// </summary>
        public async Task<ICsModel> CsConcept_AddOrUpdateAsync(ICsContext csContext, 
                                                                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
																System.Guid Id,
																string Code,
																string IntegrationCode,
																CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
																string ParentCsConceptCode,
																string ConceptName,
																string ConceptMultipleName,
																string UIIconText,
																bool IsUIPersistable,
																bool IsSyncClientToServerEnabled,
																bool IsSyncServerToClientEnabled,
																bool IsSyncServerToClientScopedToWorkspace,
																bool IsAllowedOnUI,
																string DependancyOrder,
																System.DateTime CreationDateTimeUTC,
																System.DateTime LastModifiedDateTimeUTC,
																bool IsPartOfCs,
                                                                ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
			// The lookup always uses CsConcept's default target database, not the
			// PersistenceCsDatabaseEnum argument. The same container is passed to every later call
			// in this method.
			ICsConcept csModel = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum,  existingCsPersistenceConnectionWrappersContainer, Code);
            // isNew is true when the lookup returned null, and also when it returned a record
            // whose Id is Guid.Empty. For example, a null result gives !(false) = true, while a
            // record with a non-empty Id gives !(true) = false and leads to an update.
            bool isNew = !(csModel != null && csModel.Id != System.Guid.Empty);

            // A new model is built with the caller's Id, Code and parentCsModel. It replaces any
            // record that was found with an empty Id, so that record is never updated.
            if (isNew)
                csModel = (ICsConcept)await GetNewAsync<CsConcept>(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);


            // The parent is referenced by code in the arguments but stored by Id. It must be
            // resolved here, before the assignments below use it.
            System.Guid ParentCsConceptId;
            if (ParentCsConceptCode != null)
            {
                // The parent must already be stored under ParentCsConceptCode in the same default
                // database. Because of this, parent concepts have to be written before their
                // children. An empty string is not null, so it still goes through this lookup.
                ParentCsConceptId = (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsConceptCode)).Id;
            }
            else
            {
                // A null parent code means the concept has no parent, which is recorded as
                // Guid.Empty.
                ParentCsConceptId = System.Guid.Empty;
            }
			
			// Records are matched by Code, not by Id. On update the stored Id is kept, while
			// CreationDateTimeUTC below is overwritten from the argument rather than kept.
			if (isNew) csModel.Id = Id;
			// Every field is overwritten from the arguments, on update as well as on insert. A
			// caller that wants to keep a stored value must pass it back in.
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			// The value is only stored on the record. The record itself is always written to
			// CsConcept's default target database.
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.ParentCsConceptId = ParentCsConceptId;
			csModel.ConceptName = ConceptName;
			csModel.ConceptMultipleName = ConceptMultipleName;
			csModel.UIIconText = UIIconText;
			csModel.IsUIPersistable = IsUIPersistable;
			csModel.IsSyncClientToServerEnabled = IsSyncClientToServerEnabled;
			csModel.IsSyncServerToClientEnabled = IsSyncServerToClientEnabled;
			csModel.IsSyncServerToClientScopedToWorkspace = IsSyncServerToClientScopedToWorkspace;
			csModel.IsAllowedOnUI = IsAllowedOnUI;
			csModel.DependancyOrder = DependancyOrder;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			csModel.IsPartOfCs = IsPartOfCs;
            // The change is reported after all fields are set and before the add or update. It
            // therefore sees the final values on both paths.
            await IndicateModificationAsync<CsConcept>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
				// The cast to the concrete Models.CsConcept is needed because the data manager is
				// called through ICsDataManager. It fails if GetModelByCodeAsync or GetNewAsync
				// ever returns another ICsConcept implementation. createCsDeviceDataRecords is
				// passed straight through, and the final flag is always false here.
				await ((ICsDataManager)CsConceptDataManager).AddModelAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (Models.CsConcept)csModel, createCsDeviceDataRecords, false);
                // IsNew is cleared only after the add completes, so the returned model no longer
                // reads as unsaved. If AddModelAsync throws, this line is skipped.
                csModel.IsNew = false;
            }
            else
            {
				// The update passes createCsDeviceDataRecords through and always passes false for
				// both trailing flags.
				await ((ICsDataManager)CsConceptDataManager).UpdateModelAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (Models.CsConcept)csModel, createCsDeviceDataRecords, false, false);
            }
            
            // The same instance that was found or built is returned, now carrying either the
            // stored Id or the caller's Id.
            return csModel;
        }


		/// <summary>
		/// Adds or updates the action identified by Code in its default database, following the
		/// same rules as the concept method. Matching is by Code, the passed Id applies only to a
		/// new record and the passed creation time replaces the stored one. There is no parent
		/// lookup. PersistenceCsDatabaseEnum is stored on the record but does not choose where it
		/// is written.
		/// </summary>
		public async Task<ICsModel> CsAction_AddOrUpdateAsync(ICsContext csContext, 
                                                                ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
																System.Guid Id,
																string Code,
																string IntegrationCode,
																string ActionName,
																CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
																string ActionIconName,
																bool IsUIReadonly,
																bool IsPopupRequired,
																bool IsActive,
																System.DateTime CreationDateTimeUTC,
																System.DateTime LastModifiedDateTimeUTC,
                                                                ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
			// As with concepts, the lookup uses CsAction's default database and the shared
			// container, keyed only on Code.
			ICsAction csModel = await CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum,  existingCsPersistenceConnectionWrappersContainer, Code);
            // A null result, or a record whose Id is Guid.Empty, is treated as absent. Only a
            // record with a real Id is updated.
            bool isNew = !(csModel != null && csModel.Id != System.Guid.Empty);

            // GetNewAsync receives parentCsModel, which is the only place this method uses it,
            // since actions have no parent lookup.
            if (isNew)
				csModel = (ICsAction)await GetNewAsync<CsAction>(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

			// The caller's Id applies only to a new record; one matched by Code keeps its Id.
			if (isNew) csModel.Id = Id;
			// All fields are replaced from the arguments whether the record is new or matched.
			// Omitted values therefore overwrite stored ones.
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.ActionName = ActionName;
			// This value is kept on the record, but the writes below still go to CsAction's
			// default target database.
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.ActionIconName = ActionIconName;
			csModel.IsUIReadonly = IsUIReadonly;
			csModel.IsPopupRequired = IsPopupRequired;
			csModel.IsActive = IsActive;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // The modification is reported once all fields hold their final values, on both the
            // add path and the update path.
            await IndicateModificationAsync<CsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
				// The cast to Models.CsAction is required for the ICsDataManager call. The
				// trailing false and createCsDeviceDataRecords are passed exactly as in the
				// concept method.
				await ((ICsDataManager)CsActionDataManager).AddModelAsync(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (Models.CsAction)csModel, createCsDeviceDataRecords, false);
                // The flag is cleared only after the awaited add finishes, so an exception leaves
                // the model still marked as new.
                csModel.IsNew = false;
            }
            else
            {
				// Matched records are updated with both trailing flags false, exactly as in the
				// concept method.
				await ((ICsDataManager)CsActionDataManager).UpdateModelAsync(csContext, CsAction.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (Models.CsAction)csModel, createCsDeviceDataRecords, false, false);
            }
            
            // The returned model is the one that was just written, whether it was found or newly
            // created.
            return csModel;
        }

        #endregion
    }
}
