/*
 * Container that lays out a list of view section aspects for a parent view model. It is
 * initialised with the aspect list and the parent containers, and PostSetupUI and AspectChanged
 * are further asynchronous steps.
 */
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSectionAspects : ICSContentView, ICSActionableContainer, ICSActionable, IValidatableContainer
    {
        ICSActionableContainer ParentActionableContainer { get; set; }
        Task InitAsync(ICSContext csContext, List<ICSViewSectionAspect> csViewSectionAspects, ICSViewModel parentViewModel, CSActionContainer parentCSActionContainer, ICSActionableContainer csActionableContainer);
        Task PostSetupUI();
        /// <summary>
        /// AspectChanged receives the concept aspect and its new value as an untyped object.
        /// </summary>
        Task AspectChanged(ICSConceptAspect csConceptAspect, object newValue);
    }
}
