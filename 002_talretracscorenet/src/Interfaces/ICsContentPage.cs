namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// A page of the app's UI; ILayoutCsPage extends it.
    /// </summary>
    public interface ICsContentPage
    {
    }
}
