/*
 * Fills the process-wide MvvmLight SimpleIoc.Default container with factories for the model types,
 * so other code can get a model by asking for its interface, its closed ICsModelT<> form or its
 * concrete class. Only one registrar object exists, built by the static initializer and exposed as
 * ICsRegistrar through SharedInstance. Of the three overrides, only RegisterGenerics adds
 * anything. It registers each model under three service types, each with a lambda that builds a
 * new object, and passes false so nothing is built while registering.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.IoC;

/// <summary>
/// Registers the models interfaces
/// </summary>
public sealed class CsModelRegistrar : CsRegistrarBase
{
    /// <summary>
    /// The static initializer creates the only instance, because the constructor is private. The
    /// private setter means only this class could replace it, and nothing here does. Callers see
    /// the object as ICsRegistrar, so they reach the registration methods through that interface
    /// rather than through the concrete class.
    /// </summary>
    public static ICsRegistrar SharedInstance { get; private set; } = new CsModelRegistrar();

    /// <summary>
    /// Left empty. This registrar supplies no overrides, so calling it leaves the container
    /// unchanged.
    /// </summary>
    public override void RegisterGenericsOverrides()
    {
    }

    /// <summary>
    /// Also empty: every registration this class makes is in RegisterGenerics.
    /// </summary>
    public override void RegisterOthers()
    {
    }

    /// <summary>
    /// Private so that SharedInstance holds the single object of this sealed class and no other
    /// code can construct a second one.
    /// </summary>
    private CsModelRegistrar()
    {
    }

    public override void RegisterGenerics()
    {
        // The closed generic ICsModelT<ICsConcept> is a service type in its own right, separate
        // from ICsConcept, and lookups through the generic interface depend on this line. Passing
        // false defers the factory, so no CsConcept exists until the container is first asked for
        // this type. With SimpleIoc's usual GetInstance, the first object built is then kept and
        // returned for later requests of the same type.
        SimpleIoc.Default.Register<ICsModelT<ICsConcept>>(() => { return new CsConcept(); }, false);
        // A second, independent factory for the same class. The container treats the interface and
        // the generic form as unrelated keys, so each keeps its own instance.
        SimpleIoc.Default.Register<ICsConcept>(() => { return new CsConcept(); }, false);
        // Registering the concrete class as well lets callers ask for CsConcept directly without
        // going through either interface. It gets a third instance of its own.
        SimpleIoc.Default.Register<CsConcept>(() => { return new CsConcept(); }, false);
        // The same three-line pattern repeats for every model below. The order of the groups does
        // not affect the container, since each Register call with false only records a factory and
        // none of the lambdas asks the container for anything.
        SimpleIoc.Default.Register<ICsModelT<ICsAction>>(() => { return new CsAction(); }, false);
        SimpleIoc.Default.Register<ICsAction>(() => { return new CsAction(); }, false);
        SimpleIoc.Default.Register<CsAction>(() => { return new CsAction(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsConceptAspectType>>(() => { return new CsConceptAspectType(); }, false);
        SimpleIoc.Default.Register<ICsConceptAspectType>(() => { return new CsConceptAspectType(); }, false);
        SimpleIoc.Default.Register<CsConceptAspectType>(() => { return new CsConceptAspectType(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsPlatformType>>(() => { return new CsPlatformType(); }, false);
        SimpleIoc.Default.Register<ICsPlatformType>(() => { return new CsPlatformType(); }, false);
        SimpleIoc.Default.Register<CsPlatformType>(() => { return new CsPlatformType(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDataRegion>>(() => { return new CsDataRegion(); }, false);
        SimpleIoc.Default.Register<ICsDataRegion>(() => { return new CsDataRegion(); }, false);
        SimpleIoc.Default.Register<CsDataRegion>(() => { return new CsDataRegion(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsVersionMigration>>(() => { return new CsVersionMigration(); }, false);
        SimpleIoc.Default.Register<ICsVersionMigration>(() => { return new CsVersionMigration(); }, false);
        SimpleIoc.Default.Register<CsVersionMigration>(() => { return new CsVersionMigration(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsPlatform>>(() => { return new CsPlatform(); }, false);
        SimpleIoc.Default.Register<ICsPlatform>(() => { return new CsPlatform(); }, false);
        SimpleIoc.Default.Register<CsPlatform>(() => { return new CsPlatform(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsConceptAspect>>(() => { return new CsConceptAspect(); }, false);
        SimpleIoc.Default.Register<ICsConceptAspect>(() => { return new CsConceptAspect(); }, false);
        SimpleIoc.Default.Register<CsConceptAspect>(() => { return new CsConceptAspect(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsLocationSource>>(() => { return new CsLocationSource(); }, false);
        SimpleIoc.Default.Register<ICsLocationSource>(() => { return new CsLocationSource(); }, false);
        SimpleIoc.Default.Register<CsLocationSource>(() => { return new CsLocationSource(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDevice>>(() => { return new CsDevice(); }, false);
        SimpleIoc.Default.Register<ICsDevice>(() => { return new CsDevice(); }, false);
        SimpleIoc.Default.Register<CsDevice>(() => { return new CsDevice(); }, false);
        // Each lambda captures nothing and simply calls the parameterless constructor. Any setup a
        // model needs must happen in that constructor or after the object is resolved, because the
        // container passes in no arguments.
        SimpleIoc.Default.Register<ICsModelT<ICsValidationResult>>(() => { return new CsValidationResult(); }, false);
        SimpleIoc.Default.Register<ICsValidationResult>(() => { return new CsValidationResult(); }, false);
        SimpleIoc.Default.Register<CsValidationResult>(() => { return new CsValidationResult(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsLanguage>>(() => { return new CsLanguage(); }, false);
        SimpleIoc.Default.Register<ICsLanguage>(() => { return new CsLanguage(); }, false);
        SimpleIoc.Default.Register<CsLanguage>(() => { return new CsLanguage(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsCurrency>>(() => { return new CsCurrency(); }, false);
        SimpleIoc.Default.Register<ICsCurrency>(() => { return new CsCurrency(); }, false);
        SimpleIoc.Default.Register<CsCurrency>(() => { return new CsCurrency(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUserType>>(() => { return new CsUserType(); }, false);
        SimpleIoc.Default.Register<ICsUserType>(() => { return new CsUserType(); }, false);
        SimpleIoc.Default.Register<CsUserType>(() => { return new CsUserType(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUser>>(() => { return new CsUser(); }, false);
        SimpleIoc.Default.Register<ICsUser>(() => { return new CsUser(); }, false);
        SimpleIoc.Default.Register<CsUser>(() => { return new CsUser(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUserDevice>>(() => { return new CsUserDevice(); }, false);
        SimpleIoc.Default.Register<ICsUserDevice>(() => { return new CsUserDevice(); }, false);
        SimpleIoc.Default.Register<CsUserDevice>(() => { return new CsUserDevice(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsApp>>(() => { return new CsApp(); }, false);
        SimpleIoc.Default.Register<ICsApp>(() => { return new CsApp(); }, false);
        SimpleIoc.Default.Register<CsApp>(() => { return new CsApp(); }, false);
        // Request and response types are registered the same way as the other models, with a fresh
        // object per factory call and no shared state between the three service types.
        SimpleIoc.Default.Register<ICsModelT<ICsUserLoginRequest>>(() => { return new CsUserLoginRequest(); }, false);
        SimpleIoc.Default.Register<ICsUserLoginRequest>(() => { return new CsUserLoginRequest(); }, false);
        SimpleIoc.Default.Register<CsUserLoginRequest>(() => { return new CsUserLoginRequest(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUserRegistrationRequest>>(() => { return new CsUserRegistrationRequest(); }, false);
        SimpleIoc.Default.Register<ICsUserRegistrationRequest>(() => { return new CsUserRegistrationRequest(); }, false);
        SimpleIoc.Default.Register<CsUserRegistrationRequest>(() => { return new CsUserRegistrationRequest(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsAppStyleProvider>>(() => { return new CsAppStyleProvider(); }, false);
        SimpleIoc.Default.Register<ICsAppStyleProvider>(() => { return new CsAppStyleProvider(); }, false);
        SimpleIoc.Default.Register<CsAppStyleProvider>(() => { return new CsAppStyleProvider(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUserLoginResponse>>(() => { return new CsUserLoginResponse(); }, false);
        SimpleIoc.Default.Register<ICsUserLoginResponse>(() => { return new CsUserLoginResponse(); }, false);
        SimpleIoc.Default.Register<CsUserLoginResponse>(() => { return new CsUserLoginResponse(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsUserRegistrationResponse>>(() => { return new CsUserRegistrationResponse(); }, false);
        SimpleIoc.Default.Register<ICsUserRegistrationResponse>(() => { return new CsUserRegistrationResponse(); }, false);
        SimpleIoc.Default.Register<CsUserRegistrationResponse>(() => { return new CsUserRegistrationResponse(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsView>>(() => { return new CsView(); }, false);
        SimpleIoc.Default.Register<ICsView>(() => { return new CsView(); }, false);
        SimpleIoc.Default.Register<CsView>(() => { return new CsView(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsViewSection>>(() => { return new CsViewSection(); }, false);
        SimpleIoc.Default.Register<ICsViewSection>(() => { return new CsViewSection(); }, false);
        SimpleIoc.Default.Register<CsViewSection>(() => { return new CsViewSection(); }, false);
        // Types whose names combine two models, such as this one, still get the full set of three
        // registrations. Nothing in the container links them to the models they are named after.
        SimpleIoc.Default.Register<ICsModelT<ICsViewSectionCsAction>>(() => { return new CsViewSectionCsAction(); }, false);
        SimpleIoc.Default.Register<ICsViewSectionCsAction>(() => { return new CsViewSectionCsAction(); }, false);
        SimpleIoc.Default.Register<CsViewSectionCsAction>(() => { return new CsViewSectionCsAction(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsViewSectionAspect>>(() => { return new CsViewSectionAspect(); }, false);
        SimpleIoc.Default.Register<ICsViewSectionAspect>(() => { return new CsViewSectionAspect(); }, false);
        SimpleIoc.Default.Register<CsViewSectionAspect>(() => { return new CsViewSectionAspect(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsWorkspace>>(() => { return new CsWorkspace(); }, false);
        SimpleIoc.Default.Register<ICsWorkspace>(() => { return new CsWorkspace(); }, false);
        SimpleIoc.Default.Register<CsWorkspace>(() => { return new CsWorkspace(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsWorkspaceCsUser>>(() => { return new CsWorkspaceCsUser(); }, false);
        SimpleIoc.Default.Register<ICsWorkspaceCsUser>(() => { return new CsWorkspaceCsUser(); }, false);
        SimpleIoc.Default.Register<CsWorkspaceCsUser>(() => { return new CsWorkspaceCsUser(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsWorkspaceCsUserContext>>(() => { return new CsWorkspaceCsUserContext(); }, false);
        SimpleIoc.Default.Register<ICsWorkspaceCsUserContext>(() => { return new CsWorkspaceCsUserContext(); }, false);
        SimpleIoc.Default.Register<CsWorkspaceCsUserContext>(() => { return new CsWorkspaceCsUserContext(); }, false);
        // As with the groups above, the interface and generic registrations return objects built
        // by separate calls to new, so changes made to one resolved object are not seen through
        // the others.
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataAdd>>(() => { return new CsDeviceDataAdd(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataAdd>(() => { return new CsDeviceDataAdd(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataAdd>(() => { return new CsDeviceDataAdd(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataChange>>(() => { return new CsDeviceDataChange(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataChange>(() => { return new CsDeviceDataChange(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataChange>(() => { return new CsDeviceDataChange(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataChangeAspect>>(() => { return new CsDeviceDataChangeAspect(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataChangeAspect>(() => { return new CsDeviceDataChangeAspect(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataChangeAspect>(() => { return new CsDeviceDataChangeAspect(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataDelete>>(() => { return new CsDeviceDataDelete(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataDelete>(() => { return new CsDeviceDataDelete(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataDelete>(() => { return new CsDeviceDataDelete(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataSyncRequest>>(() => { return new CsDeviceDataSyncRequest(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataSyncRequest>(() => { return new CsDeviceDataSyncRequest(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataSyncRequest>(() => { return new CsDeviceDataSyncRequest(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataSyncResponse>>(() => { return new CsDeviceDataSyncResponse(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataSyncResponse>(() => { return new CsDeviceDataSyncResponse(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataSyncResponse>(() => { return new CsDeviceDataSyncResponse(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDeviceDataSyncResponseItem>>(() => { return new CsDeviceDataSyncResponseItem(); }, false);
        SimpleIoc.Default.Register<ICsDeviceDataSyncResponseItem>(() => { return new CsDeviceDataSyncResponseItem(); }, false);
        SimpleIoc.Default.Register<CsDeviceDataSyncResponseItem>(() => { return new CsDeviceDataSyncResponseItem(); }, false);
        // Each group must keep the interface type and the class it builds in step. The generic
        // argument of ICsModelT<> names the interface, while the lambda creates the matching
        // concrete class.
        SimpleIoc.Default.Register<ICsModelT<ICsLanding>>(() => { return new CsLanding(); }, false);
        SimpleIoc.Default.Register<ICsLanding>(() => { return new CsLanding(); }, false);
        SimpleIoc.Default.Register<CsLanding>(() => { return new CsLanding(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsHome>>(() => { return new CsHome(); }, false);
        SimpleIoc.Default.Register<ICsHome>(() => { return new CsHome(); }, false);
        SimpleIoc.Default.Register<CsHome>(() => { return new CsHome(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsLicence>>(() => { return new CsLicence(); }, false);
        SimpleIoc.Default.Register<ICsLicence>(() => { return new CsLicence(); }, false);
        SimpleIoc.Default.Register<CsLicence>(() => { return new CsLicence(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsWarmer>>(() => { return new CsWarmer(); }, false);
        SimpleIoc.Default.Register<ICsWarmer>(() => { return new CsWarmer(); }, false);
        SimpleIoc.Default.Register<CsWarmer>(() => { return new CsWarmer(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDataSourceProviderType>>(() => { return new CsDataSourceProviderType(); }, false);
        SimpleIoc.Default.Register<ICsDataSourceProviderType>(() => { return new CsDataSourceProviderType(); }, false);
        SimpleIoc.Default.Register<CsDataSourceProviderType>(() => { return new CsDataSourceProviderType(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsDataSourceProvider>>(() => { return new CsDataSourceProvider(); }, false);
        SimpleIoc.Default.Register<ICsDataSourceProvider>(() => { return new CsDataSourceProvider(); }, false);
        SimpleIoc.Default.Register<CsDataSourceProvider>(() => { return new CsDataSourceProvider(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsRoleType>>(() => { return new CsRoleType(); }, false);
        SimpleIoc.Default.Register<ICsRoleType>(() => { return new CsRoleType(); }, false);
        SimpleIoc.Default.Register<CsRoleType>(() => { return new CsRoleType(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsRole>>(() => { return new CsRole(); }, false);
        SimpleIoc.Default.Register<ICsRole>(() => { return new CsRole(); }, false);
        SimpleIoc.Default.Register<CsRole>(() => { return new CsRole(); }, false);
        SimpleIoc.Default.Register<ICsModelT<ICsRoleMember>>(() => { return new CsRoleMember(); }, false);
        SimpleIoc.Default.Register<ICsRoleMember>(() => { return new CsRoleMember(); }, false);
        SimpleIoc.Default.Register<CsRoleMember>(() => { return new CsRoleMember(); }, false);
        // Last group. A new model is added by appending its three lines here in the same form; any
        // form left out will not resolve from SimpleIoc.Default.
        SimpleIoc.Default.Register<ICsModelT<ICsRoleCsConceptCsAction>>(() => { return new CsRoleCsConceptCsAction(); }, false);
        SimpleIoc.Default.Register<ICsRoleCsConceptCsAction>(() => { return new CsRoleCsConceptCsAction(); }, false);
        SimpleIoc.Default.Register<CsRoleCsConceptCsAction>(() => { return new CsRoleCsConceptCsAction(); }, false);
    }
}
