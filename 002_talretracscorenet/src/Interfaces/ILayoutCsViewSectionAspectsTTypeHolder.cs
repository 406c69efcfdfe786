namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Carries a runtime Type alongside the generic parameter T.
    /// </summary>
    public interface ILayoutCsViewSectionAspectsTTypeHolder<T>
    {
    }
}
