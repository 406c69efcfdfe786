/*
 * Typed relation item that builds its UI asynchronously for an action, a style container and a
 * command. The model, the three colours, the text and the parent model are optional and default to
 * null.
 */
using talretra.cs.core.net.Enums;
using System.Threading.Tasks;
using System.Windows.Input;

namespace talretra.cs.core.net.Interfaces
{
    public interface ILayoutCSViewSectionRelationItemT<T> : ILayoutCSViewSectionRelationItem
    {
        Task<object> GetLayoutUIAsync(ICsContext csContext, CsEnums.CsActionEnum csActionEnum, ICsStyleContainer csStyleContainer, ICommand command, ICsModelT<T> csModel = null, object overridingBorderColor = null, object overridingBackgroundColor = null, object overridingTextColor = null, string overridingText = null, ICsModel parentCSModel = null);
    }
}
