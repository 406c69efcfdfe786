/*
 * Generic selection view contract, initialised with a context, an action container, the parent
 * view model and a concept aspect. PopulateItems fills it and GetItems reads the list back as
 * ICSModel items.
 */
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSSelectModelViewT<T> : ICSContentView, ICSActionableContainer, ICSActionable
    {
        Task InitAsync(ICSContext csContext, CSActionContainer csActionContainer, ICSViewModel parentViewModel, ICSConceptAspect csConceptAspectModel);
        Task PopulateItems(ICSContext csContext, List<ICSModel> list);
        List<ICSModel> GetItems(ICSContext csContext);
    }
}
