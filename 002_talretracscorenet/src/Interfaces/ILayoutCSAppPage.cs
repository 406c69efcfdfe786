/*
 * Main app page contract that shows connection, app version, server version and sync status around
 * a center content view. Each status is exposed as display text with a settable colour object.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSAppPage : ICSContentPage, ICSPage, ICSActionableContainer, ICSActionable
    {
        string ConnectionStatus { get; }
        object ConnectionStatusColor { get; set; }
        string AppVersion { get; }
        object AppVersionColor { get; set; }
        string ServerVersion { get; }
        object ServerVersionColor { get; set; }
        string SyncStatus { get; }
        object SyncStatusColor { get; set; }
        ICSContentView CenterView { get; }
        bool IsChildrenVisible { get; }
        string TitlePrefix { get; }

        /// <summary>
        /// GetServerStatus, SetConnectionStatus and SetServerVersion are asynchronous, while
        /// SetAppVersion and SetSyncStatus are synchronous. SetSyncStatus takes only a busy flag.
        /// </summary>
        Task<CSServer> GetServerStatus();
        Task SetConnectionStatus();
        void SetAppVersion(string appVersion);
        Task SetServerVersion(string serverVersion);
        void SetSyncStatus(bool isSyncBusy);
    }
}
