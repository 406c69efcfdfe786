/*
 * Page contract that adds settable master and detail page slots, both typed as object.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSNavigationHostPage<T> : Interfaces.ICSPage
    {
        object MasterPage { get; set; }
        object DetailPage { get; set; }
    }
}
