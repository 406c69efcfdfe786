/*
 * Creates each persistence table for a model and target database once its key is missing from
 * InitPersistenceTableForTargetCsDatabaseEnumList, and hands out typed data managers and action
 * managers resolved from the MvvmLight SimpleIoc container. The single-table method builds a key
 * from the data manager's model name and the target database enum. If the key is already listed,
 * it does nothing. Otherwise it asks the persistence helper to create the table and then records
 * the key. The multi-table method awaits a generic overload for seven device-data sync models one
 * after another. The data manager properties and action manager factories keep no fields of their
 * own and go to SimpleIoc.Default on every call.
 */
using System;
using talretra.cs.core.net.Models;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;
using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.Interfaces;
using System.Linq;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// Makes sure the table behind csDataManager exists in the target database. The shared name
        /// list serves as a memo, so repeat calls for the same model and database skip the
        /// persistence layer entirely. The existing connection wrappers container is passed
        /// straight through to CreateTableIfItDoesntExistAsync and is not used otherwise. Every
        /// step is bracketed by INFO logs that only differ by the csContext.IsDebugging flag handed
        /// to CsLogHelper.
        /// </summary>
        public async Task<Boolean> InitPersistenceTableForTargetCsDatabaseEnumAsync(ICsContext csContext, CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataManager csDataManager)
        {
            // Starts false so that an empty list, or a key not yet recorded, falls through to
            // table creation.
            Boolean alreadyInited = false;

            try
            {
                // csContext is dereferenced here before anything else, so a null context fails at
                // this first log call. That happens inside the try, which means the catch tries to
                // log with it again.
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "ENTERED");

                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "Calling: var csConceptNameTargetCsDatabaseEnum = (await csDataManager.GetDefaultInstanceAsCsModelAsync");
                // The key joins the reflected model name and the enum's ToString with no
                // separator. For a model named CsDeviceDataAdd and, say, an enum member named
                // Remote, the key would be CsDeviceDataAddRemote. Awaiting the default instance is
                // needed only to read its name. The key therefore separates the same model in
                // different databases and different models in the same database.
                var csConceptNameTargetCsDatabaseEnum = (await csDataManager.GetDefaultInstanceAsCsModelAsync(csContext)).ModelNameViaReflection + targetCsDatabaseEnum.ToString();
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "CALLED: var csConceptNameTargetCsDatabaseEnum = (await csDataManager.GetDefaultInstanceAsCsModelAsync");
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "csConceptNameTargetCsDatabaseEnum: " + csConceptNameTargetCsDatabaseEnum);

                // The Count check only avoids calling Contains on an empty list. The outcome is
                // the same either way, because alreadyInited is already false.
                if (InitPersistenceTableForTargetCsDatabaseEnumList.Count > 0)
                {
                    // Contains compares strings by value, so any earlier call that produced the
                    // same model name and enum text counts as done, whichever data manager
                    // instance it came through.
                    alreadyInited = InitPersistenceTableForTargetCsDatabaseEnumList.Contains(csConceptNameTargetCsDatabaseEnum);
                }

                // Skipping here is decided only by the in-memory list, not by asking the database.
                // A table dropped after its key was recorded will not be recreated by this method
                // while the key stays listed.
                if (alreadyInited)
                {
                    CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "alreadyInited is true so not doing anything!");
                }
                else
                {
                    CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "Calling: await csDataManager.CsPersistenceManager.CsPersistenceHelper.CreateTableIfItDoesntExistAsync");
                    // The persistence helper is reached through the data manager's own
                    // CsPersistenceManager. The table created is therefore the one that manager is
                    // tied to, while targetCsDatabaseEnum and the connection container pick where
                    // it goes.
                    await csDataManager.CsPersistenceManager.CsPersistenceHelper.CreateTableIfItDoesntExistAsync(csContext, targetCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);
                    CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "CALLED: await csDataManager.CsPersistenceManager.CsPersistenceHelper.CreateTableIfItDoesntExistAsync");

                    // The key is recorded only after creation finishes without throwing. If
                    // CreateTableIfItDoesntExistAsync fails, the exception skips this line, and
                    // the next call for the same key tries to create the table again.
                    InitPersistenceTableForTargetCsDatabaseEnumList.Add(csConceptNameTargetCsDatabaseEnum);
                }

                // Logged on both the skip path and the creation path, so SUCCESSFUL alone does not
                // show whether a table was created.
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "SUCCESSFUL");
            }
            catch (Exception exception)
            {
                // The exception is logged at ERROR with a null message and then rethrown with a
                // bare throw. This keeps the original stack trace, so callers see the real failure
                // rather than a false result.
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), null, exception);
                throw;
            }
            finally
            {
                // Runs on success, skip and failure alike. After an error, EXITED is written right
                // after the ERROR entry and before the exception leaves the method.
                CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(InitPersistenceTableForTargetCsDatabaseEnumAsync), "EXITED");
            }

            // Reached only when no exception escaped, so the method either returns true or throws.
            // The value does not say whether the table was newly created or already recorded.
            return true;
        }

        /// <summary>
        /// Prepares the seven device-data sync tables for the database and connection container
        /// carried by csDeviceDataSyncParameters. The calls are awaited one at a time in the order
        /// listed. If one throws, the exception propagates and the later models are not attempted.
        /// Tables already handled for earlier models stay created and recorded.
        /// </summary>
        public async Task<Boolean> InitPersistanceTablesForTargetCsDatabaseEnumAsync(ICsContext csContext, ICsDeviceDataSyncParameters csDeviceDataSyncParameters)
        {
            // Uses the generic overload, with the model chosen by the type argument instead of a
            // csDataManager argument. TargetCsDatabaseEnum and
            // CsPersistenceConnectionWrappersContainer are read again from the parameters object
            // for each call.
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataAdd>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataChange>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataChangeAspect>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataDelete>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncRequest>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncResponse>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            // The last of the seven. The return values of all seven calls are discarded, which
            // works only because the single-table path signals failure by throwing rather than by
            // returning false.
            await this.InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncResponseItem>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);

            // Reached only if all seven awaits completed without an exception.
            return true;
        }

        #region Concrete Model Data Manager
        /// <summary>
        /// Each data manager property is an expression-bodied getter with no backing field. Every
        /// read calls SimpleIoc.Default.GetInstance for the closed ICsDataManagerT interface of
        /// that model. Which object comes back is decided by the container registration for that
        /// interface. The container must have the interface registered before the property is read,
        /// and nothing here registers it.
        /// </summary>
        public ICsDataManagerT<CsConcept> CsConceptDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConcept>>();
        public ICsDataManagerT<CsAction> CsActionDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsAction>>();
        public ICsDataManagerT<CsConceptAspectType> CsConceptAspectTypeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConceptAspectType>>();
        public ICsDataManagerT<CsPlatformType> CsPlatformTypeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsPlatformType>>();
        public ICsDataManagerT<CsDataRegion> CsDataRegionDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataRegion>>();
        public ICsDataManagerT<CsVersionMigration> CsVersionMigrationDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsVersionMigration>>();
        public ICsDataManagerT<CsPlatform> CsPlatformDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsPlatform>>();
        public ICsDataManagerT<CsConceptAspect> CsConceptAspectDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConceptAspect>>();
        public ICsDataManagerT<CsLocationSource> CsLocationSourceDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLocationSource>>();
        /// <summary>
        /// Device, user and app managers follow the same pattern. Two reads of the same property
        /// always ask the container twice rather than reusing a cached reference in this class.
        /// </summary>
        public ICsDataManagerT<CsDevice> CsDeviceDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDevice>>();
        public ICsDataManagerT<CsValidationResult> CsValidationResultDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsValidationResult>>();
        public ICsDataManagerT<CsLanguage> CsLanguageDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLanguage>>();
        public ICsDataManagerT<CsCurrency> CsCurrencyDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsCurrency>>();
        public ICsDataManagerT<CsUserType> CsUserTypeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserType>>();
        public ICsDataManagerT<CsUser> CsUserDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUser>>();
        public ICsDataManagerT<CsUserDevice> CsUserDeviceDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserDevice>>();
        public ICsDataManagerT<CsApp> CsAppDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsApp>>();
        public ICsDataManagerT<CsUserLoginRequest> CsUserLoginRequestDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserLoginRequest>>();
        public ICsDataManagerT<CsUserRegistrationRequest> CsUserRegistrationRequestDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserRegistrationRequest>>();
        public ICsDataManagerT<CsAppStyleProvider> CsAppStyleProviderDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsAppStyleProvider>>();
        public ICsDataManagerT<CsUserLoginResponse> CsUserLoginResponseDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserLoginResponse>>();
        public ICsDataManagerT<CsUserRegistrationResponse> CsUserRegistrationResponseDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserRegistrationResponse>>();
        public ICsDataManagerT<CsView> CsViewDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsView>>();
        public ICsDataManagerT<CsViewSection> CsViewSectionDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSection>>();
        public ICsDataManagerT<CsViewSectionCsAction> CsViewSectionCsActionDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSectionCsAction>>();
        public ICsDataManagerT<CsViewSectionAspect> CsViewSectionAspectDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSectionAspect>>();
        public ICsDataManagerT<CsWorkspace> CsWorkspaceDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspace>>();
        public ICsDataManagerT<CsWorkspaceCsUser> CsWorkspaceCsUserDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspaceCsUser>>();
        public ICsDataManagerT<CsWorkspaceCsUserContext> CsWorkspaceCsUserContextDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspaceCsUserContext>>();
        /// <summary>
        /// These seven device-data managers cover the same seven models whose tables
        /// InitPersistanceTablesForTargetCsDatabaseEnumAsync prepares, in the same order.
        /// </summary>
        public ICsDataManagerT<CsDeviceDataAdd> CsDeviceDataAddDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataAdd>>();
        public ICsDataManagerT<CsDeviceDataChange> CsDeviceDataChangeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataChange>>();
        public ICsDataManagerT<CsDeviceDataChangeAspect> CsDeviceDataChangeAspectDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataChangeAspect>>();
        public ICsDataManagerT<CsDeviceDataDelete> CsDeviceDataDeleteDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataDelete>>();
        public ICsDataManagerT<CsDeviceDataSyncRequest> CsDeviceDataSyncRequestDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncRequest>>();
        public ICsDataManagerT<CsDeviceDataSyncResponse> CsDeviceDataSyncResponseDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncResponse>>();
        public ICsDataManagerT<CsDeviceDataSyncResponseItem> CsDeviceDataSyncResponseItemDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncResponseItem>>();
        /// <summary>
        /// The remaining managers, from landing through role permissions, also resolve on each read
        /// and depend on registrations made elsewhere in the program.
        /// </summary>
        public ICsDataManagerT<CsLanding> CsLandingDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLanding>>();
        public ICsDataManagerT<CsHome> CsHomeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsHome>>();
        public ICsDataManagerT<CsLicence> CsLicenceDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLicence>>();
        public ICsDataManagerT<CsWarmer> CsWarmerDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWarmer>>();
        public ICsDataManagerT<CsDataSourceProviderType> CsDataSourceProviderTypeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataSourceProviderType>>();
        public ICsDataManagerT<CsDataSourceProvider> CsDataSourceProviderDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataSourceProvider>>();
        public ICsDataManagerT<CsRoleType> CsRoleTypeDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleType>>();
        public ICsDataManagerT<CsRole> CsRoleDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRole>>();
        public ICsDataManagerT<CsRoleMember> CsRoleMemberDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleMember>>();
        public ICsDataManagerT<CsRoleCsConceptCsAction> CsRoleCsConceptCsActionDataManager => SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleCsConceptCsAction>>();
        #endregion

        #region Concrete Model Action Manager
        /// <summary>
        /// Each factory resolves the caller's registered action manager from SimpleIoc.Default, the
        /// same way as the data managers above, and ties it to the calling manager through WithT.
        /// </summary>
        public ICsActionCsActionManagerT GetNewCsActionCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsActionCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// Resolves the app action manager interface, then calls WithT with the caller. Whatever
        /// WithT returns is what the factory hands back, typed as the interface.
        /// callingCsActionManager is passed unchanged and is not checked for null here.
        /// </summary>
        public ICsAppCsActionManagerT GetNewCsAppCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsAppCsActionManagerT>().WithT(callingCsActionManager);
        public ICsConceptAspectCsActionManagerT GetNewCsConceptAspectCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsConceptAspectCsActionManagerT>().WithT(callingCsActionManager);
        public ICsConceptAspectTypeCsActionManagerT GetNewCsConceptAspectTypeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsConceptAspectTypeCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// Concept, concept aspect and aspect type managers follow the same resolve-then-WithT
        /// order. WithT can only bind the caller after the container has produced an instance, so a
        /// missing registration fails before the caller is involved.
        /// </summary>
        public ICsConceptCsActionManagerT GetNewCsConceptCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsConceptCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDataRegionCsActionManagerT GetNewCsDataRegionCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDataRegionCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDataSourceProviderTypeCsActionManagerT GetNewCsDataSourceProviderTypeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDataSourceProviderTypeCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDeviceCsActionManagerT GetNewCsDeviceCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// The device-data add, change and delete factories pair with the device-data managers
        /// above. There are no aspect or response item action manager factories among them.
        /// </summary>
        public ICsDeviceDataAddCsActionManagerT GetNewCsDeviceDataAddCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceDataAddCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDeviceDataChangeCsActionManagerT GetNewCsDeviceDataChangeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceDataChangeCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDeviceDataDeleteCsActionManagerT GetNewCsDeviceDataDeleteCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceDataDeleteCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// Sync request and sync response action managers are resolved the same way as the others.
        /// The calling manager is linked through WithT on the resolved object.
        /// </summary>
        public ICsDeviceDataSyncRequestCsActionManagerT GetNewCsDeviceDataSyncRequestCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceDataSyncRequestCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDeviceDataSyncResponseCsActionManagerT GetNewCsDeviceDataSyncResponseCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDeviceDataSyncResponseCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDevicePlatformCsActionManagerT GetNewCsDevicePlatformCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDevicePlatformCsActionManagerT>().WithT(callingCsActionManager);
        public ICsDevicePlatformTypeCsActionManagerT GetNewCsDevicePlatformTypeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsDevicePlatformTypeCsActionManagerT>().WithT(callingCsActionManager);
        public ICsLanguageCsActionManagerT GetNewCsLanguageCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsLanguageCsActionManagerT>().WithT(callingCsActionManager);
        public ICsMenuCsActionManagerT GetNewCsMenuCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsMenuCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// The MFA processor, menu and time zone factories have no matching data manager property
        /// in this class. They still use the same container and the same WithT step.
        /// </summary>
        public ICsMfaProcessorCsActionManagerT GetNewCsMfaProcessorCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsMfaProcessorCsActionManagerT>().WithT(callingCsActionManager);
        public ICsRoleCsActionManagerT GetNewCsRoleCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsRoleCsActionManagerT>().WithT(callingCsActionManager);
        public ICsRoleCsConceptCsActionCsActionManagerT GetNewCsRoleCsConceptCsActionCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsRoleCsConceptCsActionCsActionManagerT>().WithT(callingCsActionManager);
        public ICsRoleMemberCsActionManagerT GetNewCsRoleMemberCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsRoleMemberCsActionManagerT>().WithT(callingCsActionManager);
        public ICsRoleTypeCsActionManagerT GetNewCsRoleTypeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsRoleTypeCsActionManagerT>().WithT(callingCsActionManager);
        public ICsTimeZoneCsActionManagerT GetNewCsTimeZoneCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsTimeZoneCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// User, login and registration factories each resolve their own interface. Nothing in this
        /// class ties them to the user data managers above except the shared container.
        /// </summary>
        public ICsUserCsActionManagerT GetNewCsUserCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsUserCsActionManagerT>().WithT(callingCsActionManager);
        public ICsUserLoginRequestCsActionManagerT GetNewCsUserLoginRequestCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsUserLoginRequestCsActionManagerT>().WithT(callingCsActionManager);
        public ICsUserLoginResponseCsActionManagerT GetNewCsUserLoginResponseCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsUserLoginResponseCsActionManagerT>().WithT(callingCsActionManager);
        public ICsUserRegistrationRequestCsActionManagerT GetNewCsUserRegistrationRequestCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsUserRegistrationRequestCsActionManagerT>().WithT(callingCsActionManager);
        public ICsUserTypeCsActionManagerT GetNewCsUserTypeCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsUserTypeCsActionManagerT>().WithT(callingCsActionManager);
        public ICsValidationResultCsActionManagerT GetNewCsValidationResultCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsValidationResultCsActionManagerT>().WithT(callingCsActionManager);
        public ICsViewCsActionManagerT GetNewCsViewCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsViewCsActionManagerT>().WithT(callingCsActionManager);
        public ICsViewNavigationRequestCsActionManagerT GetNewCsViewNavigationRequestCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsViewNavigationRequestCsActionManagerT>().WithT(callingCsActionManager);
        public ICsViewSectionCsActionManagerT GetNewCsViewSectionCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsViewSectionCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// The Wks factories use a shortened name in their interfaces and resolve those interfaces
        /// as they stand.
        /// </summary>
        public ICsWksCsActionManagerT GetNewCsWksCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsWksCsActionManagerT>().WithT(callingCsActionManager);
        public ICsWksCsUserContextCsActionManagerT GetNewCsWksCsUserContextCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<ICsWksCsUserContextCsActionManagerT>().WithT(callingCsActionManager);
        /// <summary>
        /// The last factory follows the same resolve-then-WithT pattern for its device check
        /// request interface. Its interface name starts with Ii as declared.
        /// </summary>
        public IiOSDeviceCheckRequestCsActionManagerT GetNewiOSDeviceCheckRequestCsActionManagerT(ICsActionManager callingCsActionManager) => SimpleIoc.Default.GetInstance<IiOSDeviceCheckRequestCsActionManagerT>().WithT(callingCsActionManager);
        #endregion
    }
}
