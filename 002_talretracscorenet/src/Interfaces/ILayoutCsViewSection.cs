/*
 * Content view for one view section that is also a validatable container. It is set up with a
 * context, a parent view model, a parent action container and a parent actionable container.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsViewSection : ICsContentView, IValidatableContainer
    {
        Task InitAsync(ICsContext csContext, ICsViewModel parentViewModel, CsActionContainer parentCsActionContainer, ICsActionableContainer parentActionableContainer);
    }
}
