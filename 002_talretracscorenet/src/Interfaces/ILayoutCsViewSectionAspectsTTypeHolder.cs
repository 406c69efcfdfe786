namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Marks a holder of the layout aspects of T; it declares no members.
    /// </summary>
    public interface ILayoutCsViewSectionAspectsTTypeHolder<T>
    {
    }
}
