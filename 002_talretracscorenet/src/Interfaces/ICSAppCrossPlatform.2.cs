using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAppCrossPlatform
    {
        ICSStyleContainer CSStyleContainer { get; }
        ICSContext CSContext { get; }

        /// <summary>
        /// Pages are typed as object so this shared library needs no UI framework.
        /// </summary>
        object StartPage { get; }
        object CurrentRootPage { get; }
        object CurrentOverlayedPage { get; }

        /// <summary>
        /// ResumeAsync is told whether the app was already running, so it can skip a full start-up.
        /// </summary>
        Task InitAsync(ICSAppNative csAppNative);
        Task ResumeAsync(ICSAppNative csAppNative, bool wasAppAlreadyRunning);
        void SetRootPage(ICSPage rootPage);
        Task SetOverlayedPageAsync(ICSPage overlayedPage);

        //   ios (INativeApp csAppNative)
        //  android (INativeApp csAppNative, Xamarin.Forms.Application application)
        //  uwp (INativeApp csAppNative)
        // Register in each SDKType = CSSDKGlobals.CSContext.CSController.Register<IRedColorScheme, RedColorScheme>();
        void RegisterIoCs(ICSAppNative csAppNative);
    }
}
