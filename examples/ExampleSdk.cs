using System.Reflection;
using GalaSoft.MvvmLight.Ioc;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.IoC;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Providers;

namespace talretra.Example
{
    /// <summary>
    /// Starts the SDK the way a caller does: registers what the SDK resolves from SimpleIoc, then
    /// creates the caller's context.
    /// </summary>
    public static class ExampleSdk
    {
        public static Assembly Assembly => typeof(ExampleSdk).Assembly;

        /// <summary>
        /// The namespace the embedded CsEnvironment.config and CsDataRegion.config sit under.
        /// </summary>
        public const string NameSpace = "talretra.Example";

        public static ExampleCsContext Start()
        {
            SimpleIoc.Default.Register<ICsConfigurationProvider>(() => new EmbeddedFileCsConfigurationProvider());
            CsModelRegistrar.SharedInstance.Init();
            CsClientServiceRegistrar.SharedInstance.Init();
            SimpleIoc.Default.Register<ICsInfrastructureProvider>(() => new LocalCsInfrastructureProvider());
            SimpleIoc.Default.Register<ICsServerConfiguration>(() => new ExampleCsServerConfiguration());
            SimpleIoc.Default.Register<ICsHttpClientProvider>(() => new NetStandardCsHttpClientProvider());
            SimpleIoc.Default.Register<ICsFilePersistenceProvider>(() => new LocalMachineCsFilePersistenceProvider());

            var csConfigurationProvider = SimpleIoc.Default.GetInstance<ICsConfigurationProvider>();
            // The identifiers the SDK's licensor issues to a caller; the example has none granted.
            var csSdkIdentifiers = new CsSdkIdentifiers(new Guid("6f1b2c3d-0000-4000-8000-00000000e001"), "example-client-secret", "EXAMPLE",
                new Guid("6f1b2c3d-0000-4000-8000-00000000e002"), "EXAMPLEAPP", "example-app-secret");

            return new ExampleCsContext(Assembly, NameSpace, csSdkIdentifiers, csConfigurationProvider.GetCsDataRegionCodeEnum(Assembly, NameSpace));
        }
    }
}
