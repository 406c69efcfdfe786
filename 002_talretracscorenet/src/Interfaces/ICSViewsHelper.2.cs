/*
 * Helper contract that maps a model to layout objects for a view, a section relation, a section
 * and its section aspects. Each method takes an ICSModel.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSViewsHelper
    {
        ILayoutCSView GetLayoutCSViewTFromCSModel(ICSModel csModel);
        ILayoutCSViewSectionRelation GetILayoutCSViewSectionRelationTFromCSModel(ICSModel csModel);
        ILayoutCSViewSection GetLayoutCSViewSectionTFromCSModel(ICSModel csModel);
        ILayoutCSViewSectionAspects GetLayoutCSViewSectionAspectsTFromCSModel(ICSModel csModel);
    }
}
