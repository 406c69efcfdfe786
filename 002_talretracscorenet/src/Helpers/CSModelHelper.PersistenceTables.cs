/*
 * Resolves and caches one data manager per model type, and prepares persistence tables for the
 * device-sync model types of a chosen target database. Each property asks
 * SimpleIoc.Default.GetInstance for the ICSDataManagerT of its model on first access and stores
 * the result in its backing field, so later reads reuse the same object without another container
 * lookup. Each such type must be registered in the container before its property is first read.
 * InitPersistanceTablesForTargetCSDatabaseEnum passes the same context, target database enum and
 * connection wrappers container to a generic initializer once per sync type, in a fixed sequence
 * of seven calls.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;


namespace talretra.cs.core.net.Helpers {
    public abstract partial class CSModelHelper : ICSModelHelper {


        /// <summary>
        /// Takes its database choice and connections entirely from csDeviceDataSyncParameters, and
        /// passes csContext unchanged to each generic call. The seven types covered match the
        /// CSDeviceData* managers near the end of this class, from CSDeviceDataAdd to
        /// CSDeviceDataSyncResponseItem. Adding a sync model type means adding a call here if its
        /// table is to be prepared with the others.
        /// </summary>
        public bool InitPersistanceTablesForTargetCSDatabaseEnum(
            ICSContext csContext,
            ICSDeviceDataSyncParameters csDeviceDataSyncParameters
            ) {
            // The target enum and container are read from the parameters object on every call and
            // never stored. A null csDeviceDataSyncParameters therefore throws a
            // NullReferenceException here, before any table is touched.
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataAdd>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            // The calls run one after another. If one throws, the types after it stay
            // uninitialized and the method never reaches its return.
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataChange>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataChangeAspect>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataDelete>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            // The request, response and response item types come after the add, change,
            // change-aspect and delete types. The written order is the order in which the tables
            // are initialized.
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataSyncRequest>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataSyncResponse>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            InitPersistenceTableForTargetCSDatabaseEnum<CSDeviceDataSyncResponseItem>(csContext, csDeviceDataSyncParameters.TargetCSDatabaseEnum, csDeviceDataSyncParameters.CSPersistenceConnectionWrappersContainer);
            // The result is the constant true, so a caller learns of failure only through an
            // exception from one of the calls above.
            return true;
        }


        /// <summary>
        /// First of the lazily resolved managers. Every property below follows the same pattern and
        /// differs only in its model type and backing field.
        /// </summary>
        public ICSDataManagerT<CSConcept> CSConceptDataManager {
            get {
                // The field starts null, so the first read goes to the container. A null result
                // would leave it null and cause another lookup on the next read.
                if ( _CSConceptDataManager == null ) {
                    // SimpleIoc.Default is the container's static default instance. Called without
                    // a key, GetInstance returns the default instance registered for the type, and
                    // an unregistered type makes the call throw.
                    _CSConceptDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSConcept>>();
                }
                // Returns the cached reference, so every reader of this property on this helper
                // shares one manager object.
                return _CSConceptDataManager;
            }
        }

        /// <summary>
        /// CSAction manager, using the same null check, container lookup and caching as
        /// CSConceptDataManager.
        /// </summary>
        public ICSDataManagerT<CSAction> CSActionDataManager {
            get {
                if ( _CSActionDataManager == null ) {
                    _CSActionDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSAction>>();
                }
                return _CSActionDataManager;
            }
        }

        /// <summary>
        /// Reading this property never resolves CSConceptAspectDataManager or any other manager;
        /// each property triggers only its own lookup.
        /// </summary>
        public ICSDataManagerT<CSConceptAspectType> CSConceptAspectTypeDataManager {
            get {
                if ( _CSConceptAspectTypeDataManager == null ) {
                    _CSConceptAspectTypeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSConceptAspectType>>();
                }
                return _CSConceptAspectTypeDataManager;
            }
        }

        /// <summary>
        /// CSPlatformType manager, resolved on the first get and then held for the lifetime of this
        /// helper instance.
        /// </summary>
        public ICSDataManagerT<CSPlatformType> CSPlatformTypeDataManager {
            get {
                if ( _CSPlatformTypeDataManager == null ) {
                    _CSPlatformTypeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSPlatformType>>();
                }
                return _CSPlatformTypeDataManager;
            }
        }

        /// <summary>
        /// CSDataRegion manager. Like the others it has no setter, so the cached reference cannot
        /// be replaced through this property.
        /// </summary>
        public ICSDataManagerT<CSDataRegion> CSDataRegionDataManager {
            get {
                if ( _CSDataRegionDataManager == null ) {
                    _CSDataRegionDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDataRegion>>();
                }
                return _CSDataRegionDataManager;
            }
        }

        /// <summary>
        /// CSVersionMigration manager, fetched from the container once per helper instance rather
        /// than once per read.
        /// </summary>
        public ICSDataManagerT<CSVersionMigration> CSVersionMigrationDataManager {
            get {
                if ( _CSVersionMigrationDataManager == null ) {
                    _CSVersionMigrationDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSVersionMigration>>();
                }
                return _CSVersionMigrationDataManager;
            }
        }

        /// <summary>
        /// Separate helper instances each keep their own field, but both receive whatever the
        /// container returns for ICSDataManagerT of CSPlatform.
        /// </summary>
        public ICSDataManagerT<CSPlatform> CSPlatformDataManager {
            get {
                if ( _CSPlatformDataManager == null ) {
                    _CSPlatformDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSPlatform>>();
                }
                return _CSPlatformDataManager;
            }
        }

        /// <summary>
        /// CSConceptAspect manager, resolved independently of CSConceptAspectTypeDataManager even
        /// though the names are related.
        /// </summary>
        public ICSDataManagerT<CSConceptAspect> CSConceptAspectDataManager {
            get {
                if ( _CSConceptAspectDataManager == null ) {
                    _CSConceptAspectDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSConceptAspect>>();
                }
                return _CSConceptAspectDataManager;
            }
        }

        /// <summary>
        /// CSLocationSource manager, using the same resolve-on-first-read and cache pattern.
        /// </summary>
        public ICSDataManagerT<CSLocationSource> CSLocationSourceDataManager {
            get {
                if ( _CSLocationSourceDataManager == null ) {
                    _CSLocationSourceDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSLocationSource>>();
                }
                return _CSLocationSourceDataManager;
            }
        }

        /// <summary>
        /// CSDevice manager. It is distinct from the CSDeviceData* managers further down, which
        /// cover the sync model types.
        /// </summary>
        public ICSDataManagerT<CSDevice> CSDeviceDataManager {
            get {
                if ( _CSDeviceDataManager == null ) {
                    _CSDeviceDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDevice>>();
                }
                return _CSDeviceDataManager;
            }
        }

        /// <summary>
        /// CSValidationResult manager, resolved on first read and cached afterwards.
        /// </summary>
        public ICSDataManagerT<CSValidationResult> CSValidationResultDataManager {
            get {
                if ( _CSValidationResultDataManager == null ) {
                    _CSValidationResultDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSValidationResult>>();
                }
                return _CSValidationResultDataManager;
            }
        }

        /// <summary>
        /// CSLanguage manager. A missing container registration shows up only when this getter is
        /// first called, not when the helper is constructed.
        /// </summary>
        public ICSDataManagerT<CSLanguage> CSLanguageDataManager {
            get {
                if ( _CSLanguageDataManager == null ) {
                    _CSLanguageDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSLanguage>>();
                }
                return _CSLanguageDataManager;
            }
        }

        /// <summary>
        /// CSUserType manager, cached after its first lookup.
        /// </summary>
        public ICSDataManagerT<CSUserType> CSUserTypeDataManager {
            get {
                if ( _CSUserTypeDataManager == null ) {
                    _CSUserTypeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserType>>();
                }
                return _CSUserTypeDataManager;
            }
        }

        /// <summary>
        /// CSUser manager. It is separate from CSUserTypeDataManager and CSUserDeviceDataManager,
        /// each of which has its own field and lookup.
        /// </summary>
        public ICSDataManagerT<CSUser> CSUserDataManager {
            get {
                if ( _CSUserDataManager == null ) {
                    _CSUserDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUser>>();
                }
                return _CSUserDataManager;
            }
        }

        /// <summary>
        /// CSUserDevice manager, using the same lazy pattern.
        /// </summary>
        public ICSDataManagerT<CSUserDevice> CSUserDeviceDataManager {
            get {
                if ( _CSUserDeviceDataManager == null ) {
                    _CSUserDeviceDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserDevice>>();
                }
                return _CSUserDeviceDataManager;
            }
        }

        /// <summary>
        /// CSApp manager, resolved once per helper and then reused.
        /// </summary>
        public ICSDataManagerT<CSApp> CSAppDataManager {
            get {
                if ( _CSAppDataManager == null ) {
                    _CSAppDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSApp>>();
                }
                return _CSAppDataManager;
            }
        }

        /// <summary>
        /// CSUserLoginRequest manager. The matching CSUserLoginResponse manager is a separate
        /// property with its own lookup.
        /// </summary>
        public ICSDataManagerT<CSUserLoginRequest> CSUserLoginRequestDataManager {
            get {
                if ( _CSUserLoginRequestDataManager == null ) {
                    _CSUserLoginRequestDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserLoginRequest>>();
                }
                return _CSUserLoginRequestDataManager;
            }
        }

        /// <summary>
        /// CSUserRegistrationRequest manager, paired by name with
        /// CSUserRegistrationResponseDataManager below but resolved on its own.
        /// </summary>
        public ICSDataManagerT<CSUserRegistrationRequest> CSUserRegistrationRequestDataManager {
            get {
                if ( _CSUserRegistrationRequestDataManager == null ) {
                    _CSUserRegistrationRequestDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserRegistrationRequest>>();
                }
                return _CSUserRegistrationRequestDataManager;
            }
        }

        /// <summary>
        /// CSAppStyleProvider manager, resolved on demand.
        /// </summary>
        public ICSDataManagerT<CSAppStyleProvider> CSAppStyleProviderDataManager {
            get {
                if ( _CSAppStyleProviderDataManager == null ) {
                    _CSAppStyleProviderDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSAppStyleProvider>>();
                }
                return _CSAppStyleProviderDataManager;
            }
        }

        /// <summary>
        /// CSUserLoginResponse manager, cached independently of the login request manager.
        /// </summary>
        public ICSDataManagerT<CSUserLoginResponse> CSUserLoginResponseDataManager {
            get {
                if ( _CSUserLoginResponseDataManager == null ) {
                    _CSUserLoginResponseDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserLoginResponse>>();
                }
                return _CSUserLoginResponseDataManager;
            }
        }

        /// <summary>
        /// CSUserRegistrationResponse manager, using the same lazy pattern.
        /// </summary>
        public ICSDataManagerT<CSUserRegistrationResponse> CSUserRegistrationResponseDataManager {
            get {
                if ( _CSUserRegistrationResponseDataManager == null ) {
                    _CSUserRegistrationResponseDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSUserRegistrationResponse>>();
                }
                return _CSUserRegistrationResponseDataManager;
            }
        }

        /// <summary>
        /// CSView manager. The CSViewSection, CSViewSectionCSAction and CSViewSectionAspect
        /// managers follow, each with its own lookup.
        /// </summary>
        public ICSDataManagerT<CSView> CSViewDataManager {
            get {
                if ( _CSViewDataManager == null ) {
                    _CSViewDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSView>>();
                }
                return _CSViewDataManager;
            }
        }

        /// <summary>
        /// CSViewSection manager, resolved on first read.
        /// </summary>
        public ICSDataManagerT<CSViewSection> CSViewSectionDataManager {
            get {
                if ( _CSViewSectionDataManager == null ) {
                    _CSViewSectionDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSViewSection>>();
                }
                return _CSViewSectionDataManager;
            }
        }

        /// <summary>
        /// CSViewSectionCSAction manager, resolved separately from both the CSViewSection and
        /// CSAction managers.
        /// </summary>
        public ICSDataManagerT<CSViewSectionCSAction> CSViewSectionCSActionDataManager {
            get {
                if ( _CSViewSectionCSActionDataManager == null ) {
                    _CSViewSectionCSActionDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSViewSectionCSAction>>();
                }
                return _CSViewSectionCSActionDataManager;
            }
        }

        /// <summary>
        /// CSViewSectionAspect manager, cached after first use.
        /// </summary>
        public ICSDataManagerT<CSViewSectionAspect> CSViewSectionAspectDataManager {
            get {
                if ( _CSViewSectionAspectDataManager == null ) {
                    _CSViewSectionAspectDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSViewSectionAspect>>();
                }
                return _CSViewSectionAspectDataManager;
            }
        }

        /// <summary>
        /// CSWorkspace manager. The CSWorkspaceCSUser and CSWorkspaceCSUserContext managers follow
        /// with their own fields.
        /// </summary>
        public ICSDataManagerT<CSWorkspace> CSWorkspaceDataManager {
            get {
                if ( _CSWorkspaceDataManager == null ) {
                    _CSWorkspaceDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSWorkspace>>();
                }
                return _CSWorkspaceDataManager;
            }
        }

        /// <summary>
        /// CSWorkspaceCSUser manager, using the same lazy pattern.
        /// </summary>
        public ICSDataManagerT<CSWorkspaceCSUser> CSWorkspaceCSUserDataManager {
            get {
                if ( _CSWorkspaceCSUserDataManager == null ) {
                    _CSWorkspaceCSUserDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSWorkspaceCSUser>>();
                }
                return _CSWorkspaceCSUserDataManager;
            }
        }

        /// <summary>
        /// CSWorkspaceCSUserContext manager, resolved on first read.
        /// </summary>
        public ICSDataManagerT<CSWorkspaceCSUserContext> CSWorkspaceCSUserContextDataManager {
            get {
                if ( _CSWorkspaceCSUserContextDataManager == null ) {
                    _CSWorkspaceCSUserContextDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSWorkspaceCSUserContext>>();
                }
                return _CSWorkspaceCSUserContextDataManager;
            }
        }

        /// <summary>
        /// First of the seven sync types whose tables InitPersistanceTablesForTargetCSDatabaseEnum
        /// prepares. This property only resolves the manager and initializes no table.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataAdd> CSDeviceDataAddDataManager {
            get {
                if ( _CSDeviceDataAddDataManager == null ) {
                    _CSDeviceDataAddDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataAdd>>();
                }
                return _CSDeviceDataAddDataManager;
            }
        }

        /// <summary>
        /// CSDeviceDataChange manager. Its table is the second one prepared by the initialization
        /// method above.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataChange> CSDeviceDataChangeDataManager {
            get {
                if ( _CSDeviceDataChangeDataManager == null ) {
                    _CSDeviceDataChangeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataChange>>();
                }
                return _CSDeviceDataChangeDataManager;
            }
        }

        /// <summary>
        /// CSDeviceDataChangeAspect manager, whose table is the third one prepared above.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataChangeAspect> CSDeviceDataChangeAspectDataManager {
            get {
                if ( _CSDeviceDataChangeAspectDataManager == null ) {
                    _CSDeviceDataChangeAspectDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataChangeAspect>>();
                }
                return _CSDeviceDataChangeAspectDataManager;
            }
        }

        /// <summary>
        /// CSDeviceDataDelete manager, whose table is the fourth one prepared above.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataDelete> CSDeviceDataDeleteDataManager {
            get {
                if ( _CSDeviceDataDeleteDataManager == null ) {
                    _CSDeviceDataDeleteDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataDelete>>();
                }
                return _CSDeviceDataDeleteDataManager;
            }
        }

        /// <summary>
        /// CSDeviceDataSyncRequest manager, whose table is the fifth one prepared above.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataSyncRequest> CSDeviceDataSyncRequestDataManager {
            get {
                if ( _CSDeviceDataSyncRequestDataManager == null ) {
                    _CSDeviceDataSyncRequestDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataSyncRequest>>();
                }
                return _CSDeviceDataSyncRequestDataManager;
            }
        }

        /// <summary>
        /// CSDeviceDataSyncResponse manager, whose table is the sixth one prepared above.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataSyncResponse> CSDeviceDataSyncResponseDataManager {
            get {
                if ( _CSDeviceDataSyncResponseDataManager == null ) {
                    _CSDeviceDataSyncResponseDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataSyncResponse>>();
                }
                return _CSDeviceDataSyncResponseDataManager;
            }
        }

        /// <summary>
        /// Last sync type; its table is the seventh and final one initialized by
        /// InitPersistanceTablesForTargetCSDatabaseEnum.
        /// </summary>
        public ICSDataManagerT<CSDeviceDataSyncResponseItem> CSDeviceDataSyncResponseItemDataManager {
            get {
                if ( _CSDeviceDataSyncResponseItemDataManager == null ) {
                    _CSDeviceDataSyncResponseItemDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDeviceDataSyncResponseItem>>();
                }
                return _CSDeviceDataSyncResponseItemDataManager;
            }
        }

        /// <summary>
        /// CSHome manager. The types from here on are not part of the persistence table
        /// initialization above.
        /// </summary>
        public ICSDataManagerT<CSHome> CSHomeDataManager {
            get {
                if ( _CSHomeDataManager == null ) {
                    _CSHomeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSHome>>();
                }
                return _CSHomeDataManager;
            }
        }

        /// <summary>
        /// CSLicence manager, resolved on first read.
        /// </summary>
        public ICSDataManagerT<CSLicence> CSLicenceDataManager {
            get {
                if ( _CSLicenceDataManager == null ) {
                    _CSLicenceDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSLicence>>();
                }
                return _CSLicenceDataManager;
            }
        }

        /// <summary>
        /// CSWarmer manager, cached after its first lookup.
        /// </summary>
        public ICSDataManagerT<CSWarmer> CSWarmerDataManager {
            get {
                if ( _CSWarmerDataManager == null ) {
                    _CSWarmerDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSWarmer>>();
                }
                return _CSWarmerDataManager;
            }
        }

        /// <summary>
        /// CSDataSourceProviderType manager, resolved independently of the CSDataSourceProvider
        /// manager below.
        /// </summary>
        public ICSDataManagerT<CSDataSourceProviderType> CSDataSourceProviderTypeDataManager {
            get {
                if ( _CSDataSourceProviderTypeDataManager == null ) {
                    _CSDataSourceProviderTypeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDataSourceProviderType>>();
                }
                return _CSDataSourceProviderTypeDataManager;
            }
        }

        /// <summary>
        /// CSDataSourceProvider manager, using the same lazy pattern.
        /// </summary>
        public ICSDataManagerT<CSDataSourceProvider> CSDataSourceProviderDataManager {
            get {
                if ( _CSDataSourceProviderDataManager == null ) {
                    _CSDataSourceProviderDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDataSourceProvider>>();
                }
                return _CSDataSourceProviderDataManager;
            }
        }

        /// <summary>
        /// CSRoleType manager. The CSRole, CSRoleMember and CSRoleCSConceptCSAction managers
        /// follow, each with its own lookup.
        /// </summary>
        public ICSDataManagerT<CSRoleType> CSRoleTypeDataManager {
            get {
                if ( _CSRoleTypeDataManager == null ) {
                    _CSRoleTypeDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSRoleType>>();
                }
                return _CSRoleTypeDataManager;
            }
        }

        /// <summary>
        /// CSRole manager, resolved on first read.
        /// </summary>
        public ICSDataManagerT<CSRole> CSRoleDataManager {
            get {
                if ( _CSRoleDataManager == null ) {
                    _CSRoleDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSRole>>();
                }
                return _CSRoleDataManager;
            }
        }

        /// <summary>
        /// CSRoleMember manager, cached independently of the CSRole manager.
        /// </summary>
        public ICSDataManagerT<CSRoleMember> CSRoleMemberDataManager {
            get {
                if ( _CSRoleMemberDataManager == null ) {
                    _CSRoleMemberDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSRoleMember>>();
                }
                return _CSRoleMemberDataManager;
            }
        }

        /// <summary>
        /// Last manager. It is resolved independently of the CSRole, CSConcept and CSAction
        /// managers despite its combined name.
        /// </summary>
        public ICSDataManagerT<CSRoleCSConceptCSAction> CSRoleCSConceptCSActionDataManager {
            get {
                if ( _CSRoleCSConceptCSActionDataManager == null ) {
                    _CSRoleCSConceptCSActionDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSRoleCSConceptCSAction>>();
                }
                return _CSRoleCSConceptCSActionDataManager;
            }
        }


    }

}
