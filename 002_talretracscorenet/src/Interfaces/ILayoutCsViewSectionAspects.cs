/*
 * Content view holding a list of section aspects. It is set up from a context, the aspect list, a
 * parent view model and action containers, runs a post-setup step, and is told when an aspect's
 * value changes.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCsViewSectionAspects : ICsContentView, IValidatableContainer
    {
        ICsActionableContainer ParentActionableContainer { get; set; }

        Task InitAsync(ICsContext csContext, List<ICsViewSectionAspect> csViewSectionAspects, ICsViewModel parentViewModel, CsActionContainer parentCsActionContainer, ICsActionableContainer csActionableContainer);

        Task PostSetupUiAsync();

        /// <summary>
        /// The new value arrives as object alongside the changed concept aspect, so the receiver
        /// must cast it to that aspect's type.
        /// </summary>
        Task AspectChangedAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsConceptAspect csConceptAspect, object newValue);
    }
}
