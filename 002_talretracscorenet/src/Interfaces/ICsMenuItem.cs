/*
 * Declares a menu item model. It links to a menu, a target view and a target concept through
 * Guids, and has an action enum, custom text, icon text, an int sort value and a new-target flag.
 * Each Guid link has a matching Selected_ object reference tagged with both persistence-ignore
 * attributes.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.shared.net.Attributes;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMenuItem : ICsModelT<ICsMenuItem>
    {
        Guid CsMenuId { get; set; }
        CsEnums.CsActionEnum CsActionEnum { get; set; }
        string CsActionCustomText { get; set; }
        string MenuItemIconText { get; set; }
        Guid TargetCsViewId { get; set; }
        Guid TargetCsConceptId { get; set; }
        /// <summary>
        /// This is an int sort key for the item and holds no query expression.
        /// </summary>
        int OrderBy { get; set; }
        bool IsTargetNew { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }

        /// <summary>
        /// Object counterpart of CsMenuId, typed CsMenu.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsMenu Selected_CsMenuId_CsMenu { get; set; }

        /// <summary>
        /// Object counterpart of TargetCsViewId, typed CsView.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsView Selected_TargetCsViewId_CsView { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_TargetCsConceptId_CsConcept { get; set; }
    }
}
