/*
 * Adds to ICsActionable the state a container keeps around actions: its context, enabled and busy
 * flags, the current action, a settable next action with a flag for when it is being processed,
 * and action visibility. InitAsync receives the context, and GetCsActionContainersAsync lists
 * actions using an existing persistence connection container.
 */
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsActionableContainer : ICsActionable
    {
        ICsContext CsContext { get; }

        bool IsEnabled { get; set; }

        bool IsBusy { get; set; }

        CsActionContainer CurrentCsActionContainer { get; }

        CsActionContainer NextCsActionContainer { get; set; }

        bool IsProcessingNextCsActionContainer { get; set; }

        bool IsActionsVisible { get; }

        Task InitAsync(ICsContext csContext);

        Task<List<CsActionContainer>> GetCsActionContainersAsync(ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        void PerformPlatformContainerSetups();

        Task RunStateHasChangedAsync();
    }
}
