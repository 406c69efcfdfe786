/*
 * View model contract that binds one model both as an ICsModel and as an ICsAppModel, holds a UI
 * title, and is set up asynchronously from a context.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewModel : ICsActionable
    {
        ICsModel BoundAsCsModel { get; set; }
        ICsAppModel BoundAsCsAppModel { get; }

        string UiTitle { get; set; }

        Task InitAsync(ICsContext csContext);
    }
}
