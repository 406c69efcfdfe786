/*
 * Page for choosing a model, set up with a context, a connection container, a parent view model
 * and a concept aspect.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsSelectModelPage
    {
        Task InitAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsViewModel parentViewModel, ICsConceptAspect csConceptAspect);
    }
}
