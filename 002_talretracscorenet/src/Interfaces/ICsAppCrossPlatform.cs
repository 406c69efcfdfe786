/*
 * Contract for the cross-platform app shell: its context, native host and styles, and the start,
 * root and overlay pages, which read back as object. It also covers init, context registration,
 * resume and IoC registration. The root page is set synchronously, while the overlay page is set
 * asynchronously.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppCrossPlatform
    {
        ICsContext CsContext { get; }
        ICsAppNative CsAppNative { get; }

        ICsStyleContainer CsStyleContainer { get; }
        object StartPage { get; }
        object CurrentRootPage { get; }
        object CurrentOverlayedPage { get; }
        bool IsInited { get; }

        Task InitAsync();

        Task RegisterContextAsync();
        Task ResumeAsync(bool wasAppAlreadyRunning);

        void SetRootPage(ICsPage rootPage);
        Task SetOverlayedPageAsync(ICsPage overlayedPage);

        void RegisterIoCs();
    }
}
