/*
 * Typed section relation that adds a settable generic multiple-item view model.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSectionRelationT<T> : ILayoutCsViewSectionRelation, ICsActionableContainer, ICsActionable
    {
        ICsMultipleViewModelT<T> CSViewModelT { get; set; }
    }
}
