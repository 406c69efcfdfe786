/*
 * Maps each model type to a client service in the process-wide MVVM Light SimpleIoc container,
 * binding ICsClientServiceT<T> to a new CsClientServiceT<T> for each one. A single registrar
 * instance, reached through SharedInstance, splits the work across three overrides:
 * RegisterGenerics for the bulk of model types, RegisterOthers for two more, and
 * RegisterGenericsOverrides, which is empty. Every registration passes a factory plus false, so
 * nothing is built when it is registered. SimpleIoc runs the factory on the first resolve and then
 * keeps returning that cached instance for the interface. Since the container is shared, each
 * method is meant to run once per container.
 */
using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Services;
namespace talretra.cs.core.net.IoC{
    /// <summary>
    /// Sealed, with a private constructor, so the instance held in SharedInstance is the only one
    /// that can exist.
    /// </summary>
    public sealed class CsClientServiceRegistrar:CsRegistrarBase{
        /// <summary>
        /// Registers nothing, so the bindings made in RegisterGenerics stay as they are; overriding
        /// one of them here would mean registering the same interface again.
        /// </summary>
        public override void RegisterGenericsOverrides(){
        }
        /// <summary>
        /// Holds the two types that RegisterGenerics does not list. Neither type appears there, so
        /// running both methods against one container gives no duplicate interface.
        /// </summary>
        public override void RegisterOthers(){
            // The lambda defers construction and false stops SimpleIoc from calling it now. For
            // example, the first resolve of ICsClientServiceT<CsServer> builds a
            // CsClientServiceT<CsServer>, and later resolves return that same object.
            SimpleIoc.Default.Register<ICsClientServiceT<CsServer>>(()=>{return new CsClientServiceT<CsServer>();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsAppRealTimeStatus>>(()=>{return new CsClientServiceT<CsAppRealTimeStatus>();},false);            
        }
        /// <summary>
        /// Private so that callers go through SharedInstance instead of creating a second
        /// registrar.
        /// </summary>
        private        CsClientServiceRegistrar(){
        }
        /// <summary>
        /// Typed as the ICsRegistrar interface, so callers see only that contract and not this
        /// class. The assignment compiles only because the base type is an ICsRegistrar. It is
        /// created once, when the type is initialised, and the private setter keeps outside code
        /// from replacing it.
        /// </summary>
        public static ICsRegistrar  SharedInstance{get;private set;}=new CsClientServiceRegistrar();
        /// <summary>
        /// Each line below follows the same pattern: the closed interface type is the key, and the
        /// factory returns the matching closed CsClientServiceT&lt;T&gt;. Adding a model type means
        /// adding one such line with the same T on both sides; a mismatched T would not compile,
        /// because the factory must return the interface type.
        /// </summary>
        public override void RegisterGenerics(){

            // The order of these lines has no effect on resolution, because SimpleIoc looks each
            // interface up by type and builds nothing until it is asked for.
            SimpleIoc.Default.Register<ICsClientServiceT<CsConcept>                 >(()=>{return new CsClientServiceT<CsConcept                    >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsAction>                 >(()=>{return new CsClientServiceT<CsAction                    >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsConceptAspectType>              >(()=>{return new CsClientServiceT<CsConceptAspectType                 >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsPlatformType>               >(()=>{return new CsClientServiceT<CsPlatformType                  >();},false);                      
            SimpleIoc.Default.Register<ICsClientServiceT<CsDataRegion>      >(()=>{return new CsClientServiceT<CsDataRegion         >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsVersionMigration>       >(()=>{return new CsClientServiceT<CsVersionMigration          >();},false);
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsPlatform>       >(()=>{return new CsClientServiceT<CsPlatform          >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsConceptAspect>   >(()=>{return new CsClientServiceT<CsConceptAspect        >();},false);                      
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsLocationSource>  >(()=>{return new CsClientServiceT<CsLocationSource       >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDevice>          >(()=>{return new CsClientServiceT<CsDevice               >();},false);                      

            SimpleIoc.Default.Register<ICsClientServiceT<CsValidationResult>        >(()=>{return new CsClientServiceT<CsValidationResult      >();},false);                      
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsLanguage>        >(()=>{return new CsClientServiceT<CsLanguage              >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsCurrency>        >(()=>{return new CsClientServiceT<CsCurrency              >();},false);
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsUserType>        >(()=>{return new CsClientServiceT<CsUserType              >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsUser>            >(()=>{return new CsClientServiceT<CsUser                  >();},false);

            SimpleIoc.Default.Register<ICsClientServiceT<CsUserDevice       >>(()=>{return new CsClientServiceT<CsUserDevice           >();},false);
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsApp>             >(()=>{return new CsClientServiceT<CsApp                   >();},false);
            

            // Request and response types get their own service bindings in the same way as the
            // entity types. This means a resolve for ICsClientServiceT<CsUserLoginRequest>
            // succeeds on its own, whether or not CsUserLoginResponse has been resolved.
            SimpleIoc.Default.Register<ICsClientServiceT<CsUserLoginRequest>                >(()=>{return new CsClientServiceT<CsUserLoginRequest      >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsUserRegistrationRequest> >(()=>{return new CsClientServiceT<CsUserRegistrationRequest      >();},false);

            SimpleIoc.Default.Register<ICsClientServiceT<CsAppStyleProvider>                >(()=>{return new CsClientServiceT<CsAppStyleProvider           >();},false);

            SimpleIoc.Default.Register<ICsClientServiceT<CsUserLoginResponse>               >(()=>{return new CsClientServiceT<CsUserLoginResponse            >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsUserRegistrationResponse>        >(()=>{return new CsClientServiceT<CsUserRegistrationResponse     >();},false);


            SimpleIoc.Default.Register<ICsClientServiceT<CsView                             >>(()=>{return new CsClientServiceT<CsView                        >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsViewSection                      >>(()=>{return new CsClientServiceT<CsViewSection                 >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsViewSectionCsAction             >>(()=>{return new CsClientServiceT<CsViewSectionCsAction        >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsViewSectionAspect                >>(()=>{return new CsClientServiceT<CsViewSectionAspect           >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsWorkspace                        >>(()=>{return new CsClientServiceT<CsWorkspace                   >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsWorkspaceCsUser                 >>(()=>{return new CsClientServiceT<CsWorkspaceCsUser            >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsWorkspaceCsUserContext          >>(()=>{return new CsClientServiceT<CsWorkspaceCsUserContext     >();},false);
            
            
            // These seven device-data types each get a separate lazy singleton, so resolving the
            // sync response service does not construct the services for the add, change or delete
            // types.
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataAdd                >>(()=>{return new CsClientServiceT<CsDeviceDataAdd           >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataChange             >>(()=>{return new CsClientServiceT<CsDeviceDataChange        >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataChangeAspect       >>(()=>{return new CsClientServiceT<CsDeviceDataChangeAspect  >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataDelete             >>(()=>{return new CsClientServiceT<CsDeviceDataDelete        >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataSyncRequest        >>(()=>{return new CsClientServiceT<CsDeviceDataSyncRequest   >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataSyncResponse       >>(()=>{return new CsClientServiceT<CsDeviceDataSyncResponse  >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDeviceDataSyncResponseItem   >>(()=>{return new CsClientServiceT<CsDeviceDataSyncResponseItem >();},false);
            
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsLanding                      >>(()=>{return new CsClientServiceT<CsLanding                     >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsHome                         >>(()=>{return new CsClientServiceT<CsHome                        >();},false);

            SimpleIoc.Default.Register<ICsClientServiceT<CsLicence                      >>(()=>{return new CsClientServiceT<CsLicence                     >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsWarmer                      >>(()=>{return new CsClientServiceT<CsWarmer                       >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDataSourceProviderType       >>(()=>{return new CsClientServiceT<CsDataSourceProviderType >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsDataSourceProvider           >>(()=>{return new CsClientServiceT<CsDataSourceProvider  >();},false);
            
            SimpleIoc.Default.Register<ICsClientServiceT<CsRoleType                      >>(()=>{return new CsClientServiceT<CsRoleType                     >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsRole                          >>(()=>{return new CsClientServiceT<CsRole                         >();},false);
            SimpleIoc.Default.Register<ICsClientServiceT<CsRoleMember                    >>(()=>{return new CsClientServiceT<CsRoleMember                   >();},false);
            // Closes the list. Calling RegisterGenerics a second time on the same container would
            // register these interfaces again, and SimpleIoc rejects a second factory for an
            // interface that is already registered.
            SimpleIoc.Default.Register<ICsClientServiceT<CsRoleCsConceptCsAction        >>(()=>{return new CsClientServiceT<CsRoleCsConceptCsAction       >();},false);
        }
    }
}
