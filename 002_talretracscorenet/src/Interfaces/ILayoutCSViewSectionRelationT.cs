namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Typed form of the relation section.
    /// </summary>
    public interface ILayoutCSViewSectionRelationT<T> : ILayoutCSViewSectionRelation, ICSActionableContainer, ICSActionable
    {
        ICSMultipleViewModelT<T> CSViewModelT { get; set; }
    }
}
