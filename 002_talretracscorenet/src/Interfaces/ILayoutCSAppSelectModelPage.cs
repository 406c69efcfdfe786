/*
 * Page contract for selecting a model for a concept aspect. It is initialised with a context,
 * existing persistence connection wrappers and the parent view model.
 */
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSAppSelectModelPage
    {
        Task InitAsync(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSViewModel parentViewModel, ICSConceptAspect csConceptAspect);
    }
}
