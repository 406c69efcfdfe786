using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Call InitAsync before reading CSContext or the current action.
    /// </summary>
    public interface ICSActionableContainer : ICSActionable
    {
        ICSContext CSContext { get; }
        bool IsEnabled { get; set; }
        bool IsBusy { get; set; }
        CSActionContainer CurrentCSActionContainer { get; }
        bool IsActionsVisible { get; }

        Task InitAsync(ICSContext csContext);
        /// <summary>
        /// An existing persistence container can be passed so the lookup shares its connections.
        /// </summary>
        List<CSActionContainer> GetCSActionContainers(ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        // Useful for styling platform specific behaviours : eg. UWP does not need to click back button but can just use Esc button
        void PerformPlatformContainerSetups();
    }
}
