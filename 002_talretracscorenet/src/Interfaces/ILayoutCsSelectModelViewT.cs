/*
 * Generic content view for selecting models. It is set up with a context, an action container, a
 * parent view model and a concept aspect, then filled from a list of models and read back as a
 * list.
 */
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsSelectModelViewT<T> : ICsContentView
    {
        Task InitAsync(ICsContext csContext, CsActionContainer csActionContainer, ICsViewModel parentViewModel, ICsConceptAspect csConceptAspectModel);

        /// <summary>
        /// Items go in and come out as ICsModel, not as T.
        /// </summary>
        Task PopulateItemsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, List<ICsModel> list);

        Task<List<ICsModel>> GetItemsAsync(ICsContext csContext);
    }
}
