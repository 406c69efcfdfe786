/*
 * Registers every model class of the library in MvvmLight's process-wide SimpleIoc.Default
 * container so that other code can obtain models by type instead of constructing them. Init is the
 * entry point: it runs RegisterGenerics, then RegisterGenericsOverrides, then RegisterOthers, and
 * a static flag stops that sequence from running a second time. RegisterGenerics does all the real
 * work: for each of 44 model classes it adds three factory registrations, keyed by
 * ICSModelT<ICSX>, by ICSX and by the concrete CSX. Every factory is a lambda that calls the
 * parameterless constructor, so nothing is built until a lookup asks for it.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.IoC
{
    /// <summary>
    /// Has no instance fields, and its only state is the static IsInited flag. Any number of
    /// instances can exist, but they share that flag, so only the first Init call in the process
    /// performs registrations.
    /// </summary>
    public sealed class CSModelRegistrar : ICSRegistrar
    {
        /// <summary>
        /// Called by Init after RegisterGenerics and before RegisterOthers. Its body registers
        /// nothing, so calling it has no effect on the container.
        /// </summary>
        public void RegisterGenericsOverrides()
        {
            
        }

        /// <summary>
        /// Runs last in Init's sequence. Its body is empty, so the container holds only what
        /// RegisterGenerics added.
        /// </summary>
        public void RegisterOthers()
        {
            
        }
        
        /// <summary>
        /// Static, so it spans every CSModelRegistrar instance and the whole process, not one
        /// object. The private setter means only Init can turn it on, and nothing in this class
        /// ever resets it to false.
        /// </summary>
        public static bool IsInited { get; private set; } = false;
        
        /// <summary>
        /// Callers should use this rather than calling RegisterGenerics directly. SimpleIoc refuses
        /// a second factory for a type that already has one, and this guard keeps repeated Init
        /// calls from reaching those duplicate registrations.
        /// </summary>
        public void Init()
        {
            // Example: the first Init call sees false, registers all 132 factories and sets the
            // flag; a later call, even on a new CSModelRegistrar instance, sees true and returns
            // without touching the container.
            if (!IsInited)
            {
                // Runs first so that the base mappings for all model types exist before the two
                // later steps run.
                RegisterGenerics();
                // Placed after RegisterGenerics so that this step always runs against a container
                // that already holds the 132 base factories.
                RegisterGenericsOverrides();
                // Runs last in the sequence, after both generic steps have finished.
                RegisterOthers();
                
                // Set only after all three steps have returned, so the flag reports success of the
                // whole sequence. If any step throws, the exception leaves Init before this line
                // and the flag stays false.
                IsInited = true;
            }
        }

        /// <summary>
        /// Each model is registered in the same three-line pattern: ICSModelT&lt;ICSX&gt;, then
        /// ICSX, then the concrete CSX, each with its own lambda. Because the lambdas are separate,
        /// resolving ICSConcept and resolving CSConcept produce two distinct CSConcept objects.
        /// SimpleIoc caches the object it creates for each registered type on a default lookup, so
        /// repeated GetInstance calls for the same key return that same cached object.
        /// </summary>
        public void RegisterGenerics()
        {
            // Registering under ICSModelT<ICSConcept> lets code that works with the generic model
            // interface get a model without naming a class. The lambda compiles only because
            // CSConcept converts to that interface, so the compiler checks every such mapping.
            SimpleIoc.Default.Register<ICSModelT<ICSConcept>>(() =>
            {
                return new CSConcept();
            });

            // This key serves callers that ask for the plain ICSConcept interface. It has its own
            // factory, so an object resolved here is never the same as one resolved through
            // ICSModelT<ICSConcept>.
            SimpleIoc.Default.Register<ICSConcept>(() =>
            {
                return new CSConcept();
            });
            
            // Registering the concrete class too lets callers ask for CSConcept itself. SimpleIoc
            // would otherwise have no factory for that key under this registration.
            SimpleIoc.Default.Register<CSConcept>(() =>
            {
                return new CSConcept();
            });

            // Starts the triplet for CSAction, which follows the same three-key pattern.
            // Reordering the triplets changes nothing, because factories run only when a type is
            // resolved, not when it is registered.
            SimpleIoc.Default.Register<ICSModelT<ICSAction>>(() =>
            {
                return new CSAction();
            });

            SimpleIoc.Default.Register<ICSAction>(() =>
            {
                return new CSAction();
            });
            
            SimpleIoc.Default.Register<CSAction>(() =>
            {
                return new CSAction();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSConceptAspectType>>(() =>
            {
                return new CSConceptAspectType();
            });

            SimpleIoc.Default.Register<ICSConceptAspectType>(() =>
            {
                return new CSConceptAspectType();
            });
            
            SimpleIoc.Default.Register<CSConceptAspectType>(() =>
            {
                return new CSConceptAspectType();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSPlatformType>>(() =>
            {
                return new CSPlatformType();
            });

            SimpleIoc.Default.Register<ICSPlatformType>(() =>
            {
                return new CSPlatformType();
            });
            
            SimpleIoc.Default.Register<CSPlatformType>(() =>
            {
                return new CSPlatformType();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDataRegion>>(() =>
            {
                return new CSDataRegion();
            });

            SimpleIoc.Default.Register<ICSDataRegion>(() =>
            {
                return new CSDataRegion();
            });
            
            SimpleIoc.Default.Register<CSDataRegion>(() =>
            {
                return new CSDataRegion();
            });

            // Worked lookup: GetInstance<ICSModelT<ICSVersionMigration>>() runs this lambda once
            // and returns a CSVersionMigration. A later GetInstance<ICSVersionMigration>() runs
            // the lambda at 116 instead and yields a second, separate object.
            SimpleIoc.Default.Register<ICSModelT<ICSVersionMigration>>(() =>
            {
                return new CSVersionMigration();
            });

            SimpleIoc.Default.Register<ICSVersionMigration>(() =>
            {
                return new CSVersionMigration();
            });
            
            SimpleIoc.Default.Register<CSVersionMigration>(() =>
            {
                return new CSVersionMigration();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSPlatform>>(() =>
            {
                return new CSPlatform();
            });

            SimpleIoc.Default.Register<ICSPlatform>(() =>
            {
                return new CSPlatform();
            });
            
            SimpleIoc.Default.Register<CSPlatform>(() =>
            {
                return new CSPlatform();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSConceptAspect>>(() =>
            {
                return new CSConceptAspect();
            });

            SimpleIoc.Default.Register<ICSConceptAspect>(() =>
            {
                return new CSConceptAspect();
            });
            
            SimpleIoc.Default.Register<CSConceptAspect>(() =>
            {
                return new CSConceptAspect();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSLocationSource>>(() =>
            {
                return new CSLocationSource();
            });

            SimpleIoc.Default.Register<ICSLocationSource>(() =>
            {
                return new CSLocationSource();
            });
            
            SimpleIoc.Default.Register<CSLocationSource>(() =>
            {
                return new CSLocationSource();
            });

            // No CSDevice is built during Init; only the lambda is stored. So a constructor that
            // fails surfaces at the first lookup of one of these three keys, not during
            // registration.
            SimpleIoc.Default.Register<ICSModelT<ICSDevice>>(() =>
            {
                return new CSDevice();
            });

            SimpleIoc.Default.Register<ICSDevice>(() =>
            {
                return new CSDevice();
            });
            
            SimpleIoc.Default.Register<CSDevice>(() =>
            {
                return new CSDevice();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSValidationResult>>(() =>
            {
                return new CSValidationResult();
            });

            SimpleIoc.Default.Register<ICSValidationResult>(() =>
            {
                return new CSValidationResult();
            });
            
            SimpleIoc.Default.Register<CSValidationResult>(() =>
            {
                return new CSValidationResult();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSLanguage>>(() =>
            {
                return new CSLanguage();
            });

            SimpleIoc.Default.Register<ICSLanguage>(() =>
            {
                return new CSLanguage();
            });
            
            SimpleIoc.Default.Register<CSLanguage>(() =>
            {
                return new CSLanguage();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSUserType>>(() =>
            {
                return new CSUserType();
            });

            SimpleIoc.Default.Register<ICSUserType>(() =>
            {
                return new CSUserType();
            });
            
            SimpleIoc.Default.Register<CSUserType>(() =>
            {
                return new CSUserType();
            });

            // CSUser is reachable under three keys. Code that resolves ICSUser and code that
            // resolves CSUser each get their own cached object, so a change made through one
            // reference is not seen through the other.
            SimpleIoc.Default.Register<ICSModelT<ICSUser>>(() =>
            {
                return new CSUser();
            });

            SimpleIoc.Default.Register<ICSUser>(() =>
            {
                return new CSUser();
            });
            
            SimpleIoc.Default.Register<CSUser>(() =>
            {
                return new CSUser();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSUserDevice>>(() =>
            {
                return new CSUserDevice();
            });

            SimpleIoc.Default.Register<ICSUserDevice>(() =>
            {
                return new CSUserDevice();
            });
            
            SimpleIoc.Default.Register<CSUserDevice>(() =>
            {
                return new CSUserDevice();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSApp>>(() =>
            {
                return new CSApp();
            });

            SimpleIoc.Default.Register<ICSApp>(() =>
            {
                return new CSApp();
            });
            
            SimpleIoc.Default.Register<CSApp>(() =>
            {
                return new CSApp();
            });

            // The login request and its response, registered at 321, get independent triplets.
            // Resolving one never creates the other.
            SimpleIoc.Default.Register<ICSModelT<ICSUserLoginRequest>>(() =>
            {
                return new CSUserLoginRequest();
            });

            SimpleIoc.Default.Register<ICSUserLoginRequest>(() =>
            {
                return new CSUserLoginRequest();
            });
            
            SimpleIoc.Default.Register<CSUserLoginRequest>(() =>
            {
                return new CSUserLoginRequest();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSUserRegistrationRequest>>(() =>
            {
                return new CSUserRegistrationRequest();
            });

            SimpleIoc.Default.Register<ICSUserRegistrationRequest>(() =>
            {
                return new CSUserRegistrationRequest();
            });
            
            SimpleIoc.Default.Register<CSUserRegistrationRequest>(() =>
            {
                return new CSUserRegistrationRequest();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSAppStyleProvider>>(() =>
            {
                return new CSAppStyleProvider();
            });

            SimpleIoc.Default.Register<ICSAppStyleProvider>(() =>
            {
                return new CSAppStyleProvider();
            });
            
            SimpleIoc.Default.Register<CSAppStyleProvider>(() =>
            {
                return new CSAppStyleProvider();
            });

            // Registered after CSAppStyleProvider, but that order has no effect because none of
            // these lambdas resolves anything from the container. Each one only calls a
            // parameterless constructor.
            SimpleIoc.Default.Register<ICSModelT<ICSUserLoginResponse>>(() =>
            {
                return new CSUserLoginResponse();
            });

            SimpleIoc.Default.Register<ICSUserLoginResponse>(() =>
            {
                return new CSUserLoginResponse();
            });
            
            SimpleIoc.Default.Register<CSUserLoginResponse>(() =>
            {
                return new CSUserLoginResponse();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSUserRegistrationResponse>>(() =>
            {
                return new CSUserRegistrationResponse();
            });

            SimpleIoc.Default.Register<ICSUserRegistrationResponse>(() =>
            {
                return new CSUserRegistrationResponse();
            });
            
            SimpleIoc.Default.Register<CSUserRegistrationResponse>(() =>
            {
                return new CSUserRegistrationResponse();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSView>>(() =>
            {
                return new CSView();
            });

            SimpleIoc.Default.Register<ICSView>(() =>
            {
                return new CSView();
            });
            
            SimpleIoc.Default.Register<CSView>(() =>
            {
                return new CSView();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSViewSection>>(() =>
            {
                return new CSViewSection();
            });

            SimpleIoc.Default.Register<ICSViewSection>(() =>
            {
                return new CSViewSection();
            });
            
            SimpleIoc.Default.Register<CSViewSection>(() =>
            {
                return new CSViewSection();
            });

            // Link models such as CSViewSectionCSAction follow the same pattern as single
            // entities. The lambda builds an empty object and does not resolve or attach the
            // CSViewSection or CSAction it pairs.
            SimpleIoc.Default.Register<ICSModelT<ICSViewSectionCSAction>>(() =>
            {
                return new CSViewSectionCSAction();
            });

            SimpleIoc.Default.Register<ICSViewSectionCSAction>(() =>
            {
                return new CSViewSectionCSAction();
            });
            
            SimpleIoc.Default.Register<CSViewSectionCSAction>(() =>
            {
                return new CSViewSectionCSAction();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSViewSectionAspect>>(() =>
            {
                return new CSViewSectionAspect();
            });

            SimpleIoc.Default.Register<ICSViewSectionAspect>(() =>
            {
                return new CSViewSectionAspect();
            });
            
            SimpleIoc.Default.Register<CSViewSectionAspect>(() =>
            {
                return new CSViewSectionAspect();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSWorkspace>>(() =>
            {
                return new CSWorkspace();
            });

            SimpleIoc.Default.Register<ICSWorkspace>(() =>
            {
                return new CSWorkspace();
            });
            
            SimpleIoc.Default.Register<CSWorkspace>(() =>
            {
                return new CSWorkspace();
            });

            // CSWorkspaceCSUser and CSWorkspaceCSUserContext, registered next at 441, are separate
            // models with separate triplets. Neither factory fills in the other.
            SimpleIoc.Default.Register<ICSModelT<ICSWorkspaceCSUser>>(() =>
            {
                return new CSWorkspaceCSUser();
            });

            SimpleIoc.Default.Register<ICSWorkspaceCSUser>(() =>
            {
                return new CSWorkspaceCSUser();
            });
            
            SimpleIoc.Default.Register<CSWorkspaceCSUser>(() =>
            {
                return new CSWorkspaceCSUser();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSWorkspaceCSUserContext>>(() =>
            {
                return new CSWorkspaceCSUserContext();
            });

            SimpleIoc.Default.Register<ICSWorkspaceCSUserContext>(() =>
            {
                return new CSWorkspaceCSUserContext();
            });
            
            SimpleIoc.Default.Register<CSWorkspaceCSUserContext>(() =>
            {
                return new CSWorkspaceCSUserContext();
            });

            // The device data add, change, change aspect and delete models run from 456 to 513,
            // each under its own three keys. A caller must resolve the exact interface or class it
            // needs, because SimpleIoc finds a factory only by the key it was registered under.
            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataAdd>>(() =>
            {
                return new CSDeviceDataAdd();
            });

            SimpleIoc.Default.Register<ICSDeviceDataAdd>(() =>
            {
                return new CSDeviceDataAdd();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataAdd>(() =>
            {
                return new CSDeviceDataAdd();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataChange>>(() =>
            {
                return new CSDeviceDataChange();
            });

            SimpleIoc.Default.Register<ICSDeviceDataChange>(() =>
            {
                return new CSDeviceDataChange();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataChange>(() =>
            {
                return new CSDeviceDataChange();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataChangeAspect>>(() =>
            {
                return new CSDeviceDataChangeAspect();
            });

            SimpleIoc.Default.Register<ICSDeviceDataChangeAspect>(() =>
            {
                return new CSDeviceDataChangeAspect();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataChangeAspect>(() =>
            {
                return new CSDeviceDataChangeAspect();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataDelete>>(() =>
            {
                return new CSDeviceDataDelete();
            });

            SimpleIoc.Default.Register<ICSDeviceDataDelete>(() =>
            {
                return new CSDeviceDataDelete();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataDelete>(() =>
            {
                return new CSDeviceDataDelete();
            });

            // The sync request, response and response item run from 516 to 558. A response built
            // here contains no items, since each factory only calls a constructor and never
            // resolves CSDeviceDataSyncResponseItem.
            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataSyncRequest>>(() =>
            {
                return new CSDeviceDataSyncRequest();
            });

            SimpleIoc.Default.Register<ICSDeviceDataSyncRequest>(() =>
            {
                return new CSDeviceDataSyncRequest();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataSyncRequest>(() =>
            {
                return new CSDeviceDataSyncRequest();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataSyncResponse>>(() =>
            {
                return new CSDeviceDataSyncResponse();
            });

            SimpleIoc.Default.Register<ICSDeviceDataSyncResponse>(() =>
            {
                return new CSDeviceDataSyncResponse();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataSyncResponse>(() =>
            {
                return new CSDeviceDataSyncResponse();
            });

            // Resolving the response item through any of these keys returns that key's single
            // cached object. A caller that needs many separate items gets them by constructing
            // CSDeviceDataSyncResponseItem directly, or by a SimpleIoc lookup that does not use
            // the default cache.
            SimpleIoc.Default.Register<ICSModelT<ICSDeviceDataSyncResponseItem>>(() =>
            {
                return new CSDeviceDataSyncResponseItem();
            });

            SimpleIoc.Default.Register<ICSDeviceDataSyncResponseItem>(() =>
            {
                return new CSDeviceDataSyncResponseItem();
            });
            
            SimpleIoc.Default.Register<CSDeviceDataSyncResponseItem>(() =>
            {
                return new CSDeviceDataSyncResponseItem();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSHome>>(() =>
            {
                return new CSHome();
            });

            SimpleIoc.Default.Register<ICSHome>(() =>
            {
                return new CSHome();
            });
            
            SimpleIoc.Default.Register<CSHome>(() =>
            {
                return new CSHome();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSLicence>>(() =>
            {
                return new CSLicence();
            });

            SimpleIoc.Default.Register<ICSLicence>(() =>
            {
                return new CSLicence();
            });
            
            SimpleIoc.Default.Register<CSLicence>(() =>
            {
                return new CSLicence();
            });

            // CSWarmer is registered the same way as the data models. Nothing here creates it
            // during startup, so it is built only when one of its three keys is first resolved.
            SimpleIoc.Default.Register<ICSModelT<ICSWarmer>>(() =>
            {
                return new CSWarmer();
            });

            SimpleIoc.Default.Register<ICSWarmer>(() =>
            {
                return new CSWarmer();
            });
            
            SimpleIoc.Default.Register<CSWarmer>(() =>
            {
                return new CSWarmer();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDataSourceProviderType>>(() =>
            {
                return new CSDataSourceProviderType();
            });

            SimpleIoc.Default.Register<ICSDataSourceProviderType>(() =>
            {
                return new CSDataSourceProviderType();
            });
            
            SimpleIoc.Default.Register<CSDataSourceProviderType>(() =>
            {
                return new CSDataSourceProviderType();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSDataSourceProvider>>(() =>
            {
                return new CSDataSourceProvider();
            });

            SimpleIoc.Default.Register<ICSDataSourceProvider>(() =>
            {
                return new CSDataSourceProvider();
            });
            
            SimpleIoc.Default.Register<CSDataSourceProvider>(() =>
            {
                return new CSDataSourceProvider();
            });

            // The role models run from 636 to 693: CSRoleType, CSRole, CSRoleMember and the
            // CSRoleCSConceptCSAction link. Each is registered independently of CSConcept and
            // CSAction from the start of this method.
            SimpleIoc.Default.Register<ICSModelT<ICSRoleType>>(() =>
            {
                return new CSRoleType();
            });

            SimpleIoc.Default.Register<ICSRoleType>(() =>
            {
                return new CSRoleType();
            });
            
            SimpleIoc.Default.Register<CSRoleType>(() =>
            {
                return new CSRoleType();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSRole>>(() =>
            {
                return new CSRole();
            });

            SimpleIoc.Default.Register<ICSRole>(() =>
            {
                return new CSRole();
            });
            
            SimpleIoc.Default.Register<CSRole>(() =>
            {
                return new CSRole();
            });

            SimpleIoc.Default.Register<ICSModelT<ICSRoleMember>>(() =>
            {
                return new CSRoleMember();
            });

            SimpleIoc.Default.Register<ICSRoleMember>(() =>
            {
                return new CSRoleMember();
            });
            
            SimpleIoc.Default.Register<CSRoleMember>(() =>
            {
                return new CSRoleMember();
            });

            // This is the last of the 44 triplets. Adding a new model means adding all three
            // registrations, because any key left out has no factory in SimpleIoc.
            SimpleIoc.Default.Register<ICSModelT<ICSRoleCSConceptCSAction>>(() =>
            {
                return new CSRoleCSConceptCSAction();
            });

            SimpleIoc.Default.Register<ICSRoleCSConceptCSAction>(() =>
            {
                return new CSRoleCSConceptCSAction();
            });
            
            // Ends the method with 132 registrations in total, 3 for each of the 44 model classes.
            // Registering any of these keys again would be refused as a duplicate, and that is why
            // Init guards the call with IsInited.
            SimpleIoc.Default.Register<CSRoleCSConceptCSAction>(() =>
            {
                return new CSRoleCSConceptCSAction();
            });
        }
    }
}
