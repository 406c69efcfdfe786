/*
 * View model contract bound to a model, with a settable UI title and asynchronous initialisation
 * from a context.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewModel : ICSActionable
    {
        ICSModel BoundAsCSModel { get; set; }
        ICSAppModel BoundAsCSAppModel { get; }
        string UITitle { get; set; }

        Task InitAsync(ICSContext csContext);
    }
}
