/*
 * Page contract built on the actionable container, with read-only back button, navigation bar and
 * view-allowed flags, plus a page level.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPage : Interfaces.ICSActionableContainer
    {
        bool IsBackButtonVisible { get; }
        bool IsNavigationBarVisible { get; }

        Enums.CSEnums.PageLevelEnum PageLevel { get; }
        bool IsUIViewAllowed { get; }
    }
}
