/*
 * Layout contract for one view section that can also be validated. It is initialised
 * asynchronously with the parent view model, the parent action container and the parent actionable
 * container.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSection : ICSContentView, ICSActionableContainer, ICSActionable, IValidatableContainer
    {
        Task InitAsync(ICSContext csContext, ICSViewModel parentViewModel, CSActionContainer parentCSActionContainer, ICSActionableContainer parentActionableContainer);
    }
}
