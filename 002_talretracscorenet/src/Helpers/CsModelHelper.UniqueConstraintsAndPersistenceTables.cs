/*
 * Checks whether a select query built from caller-supplied aspects finds any existing rows, and
 * makes sure each model's persistence table exists for a target database engine. It also exposes
 * lazily resolved data managers for many model types. Every data manager comes from the SimpleIoc
 * default container. The init methods resolve one per call, while each property resolves on first
 * read and keeps the reference in its backing field. The generic init overload resolves
 * ICsDataManagerT<T> and passes it, cast to ICsDataManager, to the non-generic overload. That
 * overload builds a key from the model name and engine and skips table creation when the shared
 * InitPersistenceTableForTargetCsDatabaseEnumList already holds the key. The device-data sync
 * entry point runs the generic init for seven device-data model types, one after another.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Services;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        /// <summary>
        /// Reports whether the given aspects already match stored rows of type T, so a true result
        /// means saving another model with the same values would collide. The answer comes only
        /// from the aspects' query, so callers must encode the unique fields in csDataQueryAspects.
        /// The csModel argument does not feed the query.
        /// </summary>
        public async Task<bool> CheckIfModelViolatesUniqueConstraintsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, List<ICsDataQueryAspect> csDataQueryAspects)
        {
            // The container supplies the data manager for the closed type ICsDataManagerT<T>, so a
            // registration must exist for each T this method is called with.
            var csDataManagerT = SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>();

            // The aspects are the only criteria given to the select query. The last two
            // constructor arguments are left null.
            var csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, csDataQueryAspects, null, null);

            // The caller's connection wrappers container and engine are passed through unchanged,
            // so the lookup runs against the same persistence target the caller is working with.
            var result = await csDataManagerT.GetModelsByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csDataQuery);

            // A null result and an empty result both count as no violation. For example, a query
            // that returns one matching row yields true, and zero rows yields false.
            return result != null && result.Any();
        }

        /* Theory of operation:
         * (1). Some features of Cosmologitron have a required persistence table. An example of this would be the persistence table for the Cosmologitron CsDeviceDataModel. On the mobile client, this CsDeviceDataModel is persisted, so when a syncronization action takes place between the client and the server, the CsDeviceDataModel is used to track and store data changes
         * (2). With the Cosmologitron LocalNet (communication mechanism built into Cosmologitron), tables can be used for message passing. Here, the scope could be a workspace between this local device (for instance a mobile client), and itself. The idea is that in this way, it would be inherently offline capable. In this case, the Cosmologitron platform would need to init the persistence table for any CsDatabaseEnum engine it will encounter. InitPersistenceTableForTargetCsDatabaseEnum is used for this inits stuff. This method is called when a CosmologitronService is first startup up in its register. At this point, we know the services that Cosmologitron will be servicing requests for.
         */
        public async Task<bool> InitPersistenceTableForTargetCsDatabaseEnumAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // T selects the model type whose table is initialised. The resolved manager must also
            // implement ICsDataManager, because the cast below throws InvalidCastException at run
            // time if it does not.
            var csDataManagerT = SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>();

            /* Check to see if we have already inited the persistance table for this target platform
             * */
            return await InitPersistenceTableForTargetCsDatabaseEnumAsync(csContext, targetCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (ICsDataManager)csDataManagerT);
        }

        /// <summary>
        /// Creates the table for the manager's model on the target engine unless this helper has
        /// already recorded doing so, then returns true. An exception from table creation
        /// propagates to the caller instead of producing false. The same list is shared by every
        /// call on this helper instance, so calls for the same manager and engine after the first
        /// skip the persistence layer entirely.
        /// </summary>
        public async Task<bool> InitPersistenceTableForTargetCsDatabaseEnumAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataManager csDataManager)
        {
            /* Check to see if we have already inited the persistence table for this target platform
             * */
            bool alreadyInited = false;

            // The default model instance is fetched only to read its ModelNameViaReflection for
            // the bookkeeping key. The table itself is created through the manager's persistence
            // helper, not through this instance.
            var model = await csDataManager.GetDefaultInstanceAsCsModelAsync(csContext);

            // The key concatenates the model name with the enum member's name and no separator.
            // For example, a model name "Foo" and an enum member named "Bar" give the key
            // "FooBar", so each model gets one entry per engine.
            string csConceptNameTargetCsDatabaseEnum = model.ModelNameViaReflection + targetCsDatabaseEnum.ToString();

            // On an empty list this check is skipped and alreadyInited stays false, which is the
            // same outcome Contains would give.
            if (InitPersistenceTableForTargetCsDatabaseEnumList.Count > 0)
            {
                // Ordinal string equality on the composed key decides whether this model and
                // engine pair has been handled before.
                alreadyInited = InitPersistenceTableForTargetCsDatabaseEnumList.Contains(csConceptNameTargetCsDatabaseEnum);
            }

            // The key is recorded only after CreateTableIfItDoesntExistAsync completes. If
            // creation throws, nothing is added, and the next call for the same pair tries again.
            if (alreadyInited == false)
            {
                /* We have a dependency in place, and we use that to check for the required persistence table 
                 * */
                await csDataManager.CsPersistenceManager.CsPersistenceHelper.CreateTableIfItDoesntExistAsync(csContext, targetCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer);

                /* Add it to our inited list for this platform
                 * */
                InitPersistenceTableForTargetCsDatabaseEnumList.Add(csConceptNameTargetCsDatabaseEnum);
            }

            // Every path that finishes without an exception returns true, whether the table was
            // created now or skipped as already done.
            return true;
        }

        /// <summary>
        /// Prepares the tables for the seven device-data model types that the sync flow uses. It
        /// reads the target engine and connection wrappers container from the sync parameters. Each
        /// call goes through the key check, so repeating this method for the same engine creates
        /// nothing new.
        /// </summary>
        public async Task<bool> InitPersistanceTablesForTargetCsDatabaseEnumAsync(ICsContext csContext, ICsDeviceDataSyncParameters csDeviceDataSyncParameters)
        {
            // The calls are awaited one at a time, so table creation runs strictly in the listed
            // order, and an exception stops the sequence before the later types are reached.
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataAdd>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataChange>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataChangeAspect>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataDelete>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            // The request, response and response-item types get their tables in the same pass as
            // the add, change and delete types, so all seven exist for the engine once this method
            // returns.
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncRequest>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncResponse>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);
            await InitPersistenceTableForTargetCsDatabaseEnumAsync<CsDeviceDataSyncResponseItem>(csContext, csDeviceDataSyncParameters.TargetCsDatabaseEnum, csDeviceDataSyncParameters.CsPersistenceConnectionWrappersContainer);

            // The individual results are not inspected. Reaching this line means all seven init
            // calls finished without throwing.
            return true;
        }

        /// <summary>
        /// Each data manager property below follows the same pattern. The first read fetches the
        /// manager from the SimpleIoc default container and stores it in the backing field, and
        /// later reads return the stored reference without another container lookup.
        /// </summary>
        public ICsDataManagerT<CsConcept> CsConceptDataManager { 
            get
            {
                // A null backing field means either no read yet or an earlier lookup that threw.
                // In both cases the container is asked again.
                if(_CsConceptDataManager == null)
                {
                    // GetInstance is called without a key, so the manager registered as the
                    // default for the closed type ICsDataManagerT<CsConcept> is returned.
                    _CsConceptDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConcept>>();
                }
                // Once assigned, this reference is returned for the lifetime of the helper, even
                // if the container's registrations change later.
                return _CsConceptDataManager;
            }
        }

        /// <summary>
        /// This getter resolves only its own manager. Reading one property never triggers lookups
        /// for the other model types.
        /// </summary>
        public ICsDataManagerT<CsAction> CsActionDataManager
        {
            get
            {
                if (_CsActionDataManager == null)
                {
                    // If CsAction has no registration in the container, the lookup throws here and
                    // the field is left unassigned.
                    _CsActionDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsAction>>();
                }
                return _CsActionDataManager;
            }
        }

        /// <summary>
        /// Concept aspect types get their own cached manager, independent of the concept manager
        /// above.
        /// </summary>
        public ICsDataManagerT<CsConceptAspectType> CsConceptAspectTypeDataManager
        {
            get
            {
                if (_CsConceptAspectTypeDataManager == null)
                {
                    _CsConceptAspectTypeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConceptAspectType>>();
                }
                return _CsConceptAspectTypeDataManager;
            }
        }

        /// <summary>
        /// Platform types and platforms (below) are handled by separate managers, each resolved on
        /// its own first read.
        /// </summary>
        public ICsDataManagerT<CsPlatformType> CsPlatformTypeDataManager
        {
            get
            {
                if (_CsPlatformTypeDataManager == null)
                {
                    _CsPlatformTypeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsPlatformType>>();
                }
                return _CsPlatformTypeDataManager;
            }
        }

        /// <summary>
        /// The data region manager is cached like the others. Until the first read no instance is
        /// fetched, so an unused property costs no container lookup.
        /// </summary>
        public ICsDataManagerT<CsDataRegion> CsDataRegionDataManager
        {
            get
            {
                if (_CsDataRegionDataManager == null)
                {
                    _CsDataRegionDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataRegion>>();
                }
                return _CsDataRegionDataManager;
            }
        }

        /// <summary>
        /// The version migration manager is resolved lazily, which keeps construction of this
        /// helper from depending on this registration being present.
        /// </summary>
        public ICsDataManagerT<CsVersionMigration> CsVersionMigrationDataManager
        {
            get
            {
                if (_CsVersionMigrationDataManager == null)
                {
                    _CsVersionMigrationDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsVersionMigration>>();
                }
                return _CsVersionMigrationDataManager;
            }
        }

        /// <summary>
        /// Platform managers are fetched for the CsPlatform model type and cached in their own
        /// field.
        /// </summary>
        public ICsDataManagerT<CsPlatform> CsPlatformDataManager
        {
            get
            {
                if (_CsPlatformDataManager == null)
                {
                    _CsPlatformDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsPlatform>>();
                }
                return _CsPlatformDataManager;
            }
        }

        /// <summary>
        /// Concept aspects use a manager distinct from the concept aspect type manager, so each
        /// gets its own backing field.
        /// </summary>
        public ICsDataManagerT<CsConceptAspect> CsConceptAspectDataManager
        {
            get
            {
                if (_CsConceptAspectDataManager == null)
                {
                    _CsConceptAspectDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsConceptAspect>>();
                }
                return _CsConceptAspectDataManager;
            }
        }

        /// <summary>
        /// The location source manager is held the same way: resolved at first access, then reused.
        /// </summary>
        public ICsDataManagerT<CsLocationSource> CsLocationSourceDataManager
        {
            get
            {
                if (_CsLocationSourceDataManager == null)
                {
                    _CsLocationSourceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLocationSource>>();
                }
                return _CsLocationSourceDataManager;
            }
        }

        /// <summary>
        /// The device manager serves CsDevice. The device-data sync types further down have
        /// separate managers.
        /// </summary>
        public ICsDataManagerT<CsDevice> CsDeviceDataManager
        {
            get
            {
                if (_CsDeviceDataManager == null)
                {
                    _CsDeviceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDevice>>();
                }
                return _CsDeviceDataManager;
            }
        }

        /// <summary>
        /// Validation results have their own manager, resolved on demand and cached.
        /// </summary>
        public ICsDataManagerT<CsValidationResult> CsValidationResultDataManager
        {
            get
            {
                if (_CsValidationResultDataManager == null)
                {
                    _CsValidationResultDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsValidationResult>>();
                }
                return _CsValidationResultDataManager;
            }
        }

        /// <summary>
        /// The language and currency managers are separate lazily cached lookups, one per model
        /// type.
        /// </summary>
        public ICsDataManagerT<CsLanguage> CsLanguageDataManager
        {
            get
            {
                if (_CsLanguageDataManager == null)
                {
                    _CsLanguageDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLanguage>>();
                }
                return _CsLanguageDataManager;
            }
        }

        public ICsDataManagerT<CsCurrency> CsCurrencyDataManager
        {
            get
            {
                if (_CsCurrencyDataManager == null)
                {
                    _CsCurrencyDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsCurrency>>();
                }
                return _CsCurrencyDataManager;
            }
        }

        /// <summary>
        /// User types and users (below) each keep their own cached manager.
        /// </summary>
        public ICsDataManagerT<CsUserType> CsUserTypeDataManager
        {
            get
            {
                if (_CsUserTypeDataManager == null)
                {
                    _CsUserTypeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserType>>();
                }
                return _CsUserTypeDataManager;
            }
        }

        public ICsDataManagerT<CsUser> CsUserDataManager
        {
            get
            {
                if (_CsUserDataManager == null)
                {
                    _CsUserDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUser>>();
                }
                return _CsUserDataManager;
            }
        }

        /// <summary>
        /// The user-device link model gets its own manager rather than sharing the user or device
        /// manager.
        /// </summary>
        public ICsDataManagerT<CsUserDevice> CsUserDeviceDataManager
        {
            get
            {
                if (_CsUserDeviceDataManager == null)
                {
                    _CsUserDeviceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserDevice>>();
                }
                return _CsUserDeviceDataManager;
            }
        }

        /// <summary>
        /// The app manager is resolved from the container on first read and reused afterwards.
        /// </summary>
        public ICsDataManagerT<CsApp> CsAppDataManager
        {
            get
            {
                if (_CsAppDataManager == null)
                {
                    _CsAppDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsApp>>();
                }
                return _CsAppDataManager;
            }
        }

        /// <summary>
        /// Login and registration requests and responses each map to a distinct model type, so each
        /// needs its own manager and backing field.
        /// </summary>
        public ICsDataManagerT<CsUserLoginRequest> CsUserLoginRequestDataManager
        {
            get
            {
                if (_CsUserLoginRequestDataManager == null)
                {
                    _CsUserLoginRequestDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserLoginRequest>>();
                }
                return _CsUserLoginRequestDataManager;
            }
        }

        public ICsDataManagerT<CsUserRegistrationRequest> CsUserRegistrationRequestDataManager
        {
            get
            {
                if (_CsUserRegistrationRequestDataManager == null)
                {
                    _CsUserRegistrationRequestDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserRegistrationRequest>>();
                }
                return _CsUserRegistrationRequestDataManager;
            }
        }

        /// <summary>
        /// The app style provider manager follows the same first-read resolution and caching.
        /// </summary>
        public ICsDataManagerT<CsAppStyleProvider> CsAppStyleProviderDataManager
        {
            get
            {
                if (_CsAppStyleProviderDataManager == null)
                {
                    _CsAppStyleProviderDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsAppStyleProvider>>();
                }
                return _CsAppStyleProviderDataManager;
            }
        }

        public ICsDataManagerT<CsUserLoginResponse> CsUserLoginResponseDataManager
        {
            get
            {
                if (_CsUserLoginResponseDataManager == null)
                {
                    _CsUserLoginResponseDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserLoginResponse>>();
                }
                return _CsUserLoginResponseDataManager;
            }
        }

        public ICsDataManagerT<CsUserRegistrationResponse> CsUserRegistrationResponseDataManager
        {
            get
            {
                if (_CsUserRegistrationResponseDataManager == null)
                {
                    _CsUserRegistrationResponseDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsUserRegistrationResponse>>();
                }
                return _CsUserRegistrationResponseDataManager;
            }
        }

        /// <summary>
        /// View, view section, view section action and view section aspect each have separately
        /// cached managers.
        /// </summary>
        public ICsDataManagerT<CsView> CsViewDataManager
        {
            get
            {
                if (_CsViewDataManager == null)
                {
                    _CsViewDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsView>>();
                }
                return _CsViewDataManager;
            }
        }

        public ICsDataManagerT<CsViewSection> CsViewSectionDataManager
        {
            get
            {
                if (_CsViewSectionDataManager == null)
                {
                    _CsViewSectionDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSection>>();
                }
                return _CsViewSectionDataManager;
            }
        }

        public ICsDataManagerT<CsViewSectionCsAction> CsViewSectionCsActionDataManager
        {
            get
            {
                if (_CsViewSectionCsActionDataManager == null)
                {
                    _CsViewSectionCsActionDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSectionCsAction>>();
                }
                return _CsViewSectionCsActionDataManager;
            }
        }

        public ICsDataManagerT<CsViewSectionAspect> CsViewSectionAspectDataManager
        {
            get
            {
                if (_CsViewSectionAspectDataManager == null)
                {
                    _CsViewSectionAspectDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsViewSectionAspect>>();
                }
                return _CsViewSectionAspectDataManager;
            }
        }

        /// <summary>
        /// Workspace, workspace user and workspace user context managers are resolved
        /// independently, each on first access.
        /// </summary>
        public ICsDataManagerT<CsWorkspace> CsWorkspaceDataManager
        {
            get
            {
                if (_CsWorkspaceDataManager == null)
                {
                    _CsWorkspaceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspace>>();
                }
                return _CsWorkspaceDataManager;
            }
        }

        public ICsDataManagerT<CsWorkspaceCsUser> CsWorkspaceCsUserDataManager
        {
            get
            {
                if (_CsWorkspaceCsUserDataManager == null)
                {
                    _CsWorkspaceCsUserDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspaceCsUser>>();
                }
                return _CsWorkspaceCsUserDataManager;
            }
        }

        public ICsDataManagerT<CsWorkspaceCsUserContext> CsWorkspaceCsUserContextDataManager
        {
            get
            {
                if (_CsWorkspaceCsUserContextDataManager == null)
                {
                    _CsWorkspaceCsUserContextDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWorkspaceCsUserContext>>();
                }
                return _CsWorkspaceCsUserContextDataManager;
            }
        }

        /// <summary>
        /// These seven device-data properties cover the same model types that
        /// InitPersistanceTablesForTargetCsDatabaseEnumAsync initialises. The init path resolves
        /// its managers straight from the container instead of through these properties, so reading
        /// a property is not needed before table creation.
        /// </summary>
        public ICsDataManagerT<CsDeviceDataAdd> CsDeviceDataAddDataManager
        {
            get
            {
                if (_CsDeviceDataAddDataManager == null)
                {
                    // Resolution here is the same container call the generic init overload makes
                    // for CsDeviceDataAdd, but the result is cached in this helper's field.
                    _CsDeviceDataAddDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataAdd>>();
                }
                return _CsDeviceDataAddDataManager;
            }
        }

        public ICsDataManagerT<CsDeviceDataChange> CsDeviceDataChangeDataManager
        {
            get
            {
                if (_CsDeviceDataChangeDataManager == null)
                {
                    _CsDeviceDataChangeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataChange>>();
                }
                return _CsDeviceDataChangeDataManager;
            }
        }

        public ICsDataManagerT<CsDeviceDataChangeAspect> CsDeviceDataChangeAspectDataManager
        {
            get
            {
                if (_CsDeviceDataChangeAspectDataManager == null)
                {
                    _CsDeviceDataChangeAspectDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataChangeAspect>>();
                }
                return _CsDeviceDataChangeAspectDataManager;
            }
        }

        public ICsDataManagerT<CsDeviceDataDelete> CsDeviceDataDeleteDataManager
        {
            get
            {
                if (_CsDeviceDataDeleteDataManager == null)
                {
                    _CsDeviceDataDeleteDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataDelete>>();
                }
                return _CsDeviceDataDeleteDataManager;
            }
        }

        /// <summary>
        /// The sync request, response and response item managers are cached separately, matching
        /// the three sync types whose tables the init method creates.
        /// </summary>
        public ICsDataManagerT<CsDeviceDataSyncRequest> CsDeviceDataSyncRequestDataManager
        {
            get
            {
                if (_CsDeviceDataSyncRequestDataManager == null)
                {
                    _CsDeviceDataSyncRequestDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncRequest>>();
                }
                return _CsDeviceDataSyncRequestDataManager;
            }
        }

        public ICsDataManagerT<CsDeviceDataSyncResponse> CsDeviceDataSyncResponseDataManager
        {
            get
            {
                if (_CsDeviceDataSyncResponseDataManager == null)
                {
                    _CsDeviceDataSyncResponseDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncResponse>>();
                }
                return _CsDeviceDataSyncResponseDataManager;
            }
        }

        public ICsDataManagerT<CsDeviceDataSyncResponseItem> CsDeviceDataSyncResponseItemDataManager
        {
            get
            {
                if (_CsDeviceDataSyncResponseItemDataManager == null)
                {
                    _CsDeviceDataSyncResponseItemDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDeviceDataSyncResponseItem>>();
                }
                return _CsDeviceDataSyncResponseItemDataManager;
            }
        }

        /// <summary>
        /// The landing and home managers are resolved lazily for their own model types.
        /// </summary>
        public ICsDataManagerT<CsLanding> CsLandingDataManager
        {
            get
            {
                if (_CsLandingDataManager == null)
                {
                    _CsLandingDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLanding>>();
                }
                return _CsLandingDataManager;
            }
        }

        public ICsDataManagerT<CsHome> CsHomeDataManager
        {
            get
            {
                if (_CsHomeDataManager == null)
                {
                    _CsHomeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsHome>>();
                }
                return _CsHomeDataManager;
            }
        }

        /// <summary>
        /// The licence manager is fetched on first read and kept for later reads.
        /// </summary>
        public ICsDataManagerT<CsLicence> CsLicenceDataManager
        {
            get
            {
                if (_CsLicenceDataManager == null)
                {
                    _CsLicenceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsLicence>>();
                }
                return _CsLicenceDataManager;
            }
        }

        /// <summary>
        /// The warmer manager follows the same lazy resolution and caching.
        /// </summary>
        public ICsDataManagerT<CsWarmer> CsWarmerDataManager
        {
            get
            {
                if (_CsWarmerDataManager == null)
                {
                    _CsWarmerDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsWarmer>>();
                }
                return _CsWarmerDataManager;
            }
        }

        /// <summary>
        /// Data source provider types and data source providers (below) each have their own cached
        /// manager.
        /// </summary>
        public ICsDataManagerT<CsDataSourceProviderType> CsDataSourceProviderTypeDataManager
        {
            get
            {
                if (_CsDataSourceProviderTypeDataManager == null)
                {
                    _CsDataSourceProviderTypeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataSourceProviderType>>();
                }
                return _CsDataSourceProviderTypeDataManager;
            }
        }

        public ICsDataManagerT<CsDataSourceProvider> CsDataSourceProviderDataManager
        {
            get
            {
                if (_CsDataSourceProviderDataManager == null)
                {
                    _CsDataSourceProviderDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDataSourceProvider>>();
                }
                return _CsDataSourceProviderDataManager;
            }
        }

        /// <summary>
        /// The role-related managers for role types, roles, role members and role concept actions
        /// are each resolved independently on first read.
        /// </summary>
        public ICsDataManagerT<CsRoleType> CsRoleTypeDataManager
        {
            get
            {
                if (_CsRoleTypeDataManager == null)
                {
                    _CsRoleTypeDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleType>>();
                }
                return _CsRoleTypeDataManager;
            }
        }

        public ICsDataManagerT<CsRole> CsRoleDataManager
        {
            get
            {
                if (_CsRoleDataManager == null)
                {
                    _CsRoleDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRole>>();
                }
                return _CsRoleDataManager;
            }
        }

        public ICsDataManagerT<CsRoleMember> CsRoleMemberDataManager
        {
            get
            {
                if (_CsRoleMemberDataManager == null)
                {
                    _CsRoleMemberDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleMember>>();
                }
                return _CsRoleMemberDataManager;
            }
        }

        public ICsDataManagerT<CsRoleCsConceptCsAction> CsRoleCsConceptCsActionDataManager
        {
            get
            {
                if (_CsRoleCsConceptCsActionDataManager == null)
                {
                    // The last lookup uses the closed type
                    // ICsDataManagerT<CsRoleCsConceptCsAction>. Like every getter here, it stores
                    // the result so later reads skip the container.
                    _CsRoleCsConceptCsActionDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsRoleCsConceptCsAction>>();
                }
                return _CsRoleCsConceptCsActionDataManager;
            }
        }
    }
}
