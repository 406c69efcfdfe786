/*
 * Typed form of the multiple view model: adds a typed data manager and a fetch that returns
 * List<T> for a context, connection container, action container and parent aspect filter.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSMultipleViewModelT<T> : Interfaces.ICSMultipleViewModel
    {
        Interfaces.ICSDataManagerT<T> CSDataManagerT { get; }

        List<T> GetModels(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Models.Helper.CSActionContainer csActionContainer, Interfaces.ICSConceptAspect filterParentCSConceptAspect);
    }
}
