/*
 * Declares a select view that is initialised with an action container, a parent view model and a
 * concept aspect. It then holds a list of models that can be populated and read back.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsSelectModelView : ILayoutCsView
    {
        Task InitAsync(ICsContext csContext, CsActionContainer csActionContainer, ICsViewModel parentCsViewModel, ICsConceptAspect csConceptAspectModel);
        #region ItemHandling
        /// <summary>
        /// Takes an existing persistence connection wrappers container alongside the list of models
        /// to load.
        /// </summary>
        Task PopulateItemsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, List<ICsModel> list);
        Task<List<ICsModel>> GetItemsAsync(ICsContext csContext);
        #endregion
    }
}
