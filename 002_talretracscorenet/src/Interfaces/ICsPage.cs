/*
 * Declares a page that exposes a page level from CsEnums and a flag for whether viewing its UI is
 * allowed; both are read-only here.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPage : ICsActionableContainer, ICsActionable
    {
        CsEnums.PageLevelEnum PageLevel { get; }
        bool IsUIViewAllowed { get; }
    }

}
