/*
 * Maps any ICsModel to a layout component: one method each for the view, the section relation, the
 * section and the section aspects.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewsHelper
    {
        ILayoutCsView GetLayoutCsViewTFromCsModel(ICsModel csModel);
        ILayoutCsViewSectionRelation GetILayoutCsViewSectionRelationTFromCsModel(ICsModel csModel);
        ILayoutCsViewSection GetLayoutCsViewSectionTFromCsModel(ICsModel csModel);
        ILayoutCsViewSectionAspects GetLayoutCsViewSectionAspectsTFromCsModel(ICsModel csModel);
    }
}
