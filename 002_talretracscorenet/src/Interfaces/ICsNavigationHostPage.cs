/*
 * Declares a page that hosts a master page and a detail page, both typed as object, so any page
 * type fits.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsNavigationHostPage<T> : ICsPage
    {
        object MasterPage { get; set; }
        object DetailPage { get; set; }
    }
}
