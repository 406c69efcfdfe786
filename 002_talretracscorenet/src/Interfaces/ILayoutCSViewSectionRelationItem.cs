/*
 * Relation item contract that holds only a settable parent model.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSectionRelationItem
    {
        ICsModel ParentCSModel { get; set; }
    }
}
