/*
 * Declares the contract for a view model that holds a list of models for one concept, plus a typed
 * variant that loads them as List<T> through a typed data manager. CsContext has only a getter, so
 * the context reaches the view model through InitAsync rather than by assignment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMultipleViewModel : ICsActionable
    {
        ICsContext CsContext { get; }
        ICsConcept CsConcept { get; set; }
        List<ICsModel> CsModels { get; set; }
        string UiTitle { get; set; }
        string UINoResultsMessage { get; set; }
        Type GenericType { get; }
        bool IsLoadItemsBusy { get; set; }
        Task InitAsync(ICsContext csContext);
    }

    public interface ICsMultipleViewModelT<T> : ICsMultipleViewModel, ICsActionable
    {
        ICsDataManagerT<T> CsDataManagerT { get; }
        Task<List<T>> GetModelsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, talretra.cs.core.net.Models.Helper.CsActionContainer csActionContainer, ICsConceptAspect filterParentCsConceptAspect);
    }
}
