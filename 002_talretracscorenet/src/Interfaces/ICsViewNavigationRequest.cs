using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.shared.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Describes one request to move to a screen. ParentCsViewNavigationRequestId can link requests
    /// into a chain.
    /// </summary>
    public interface ICsViewNavigationRequest : ICsModelT<ICsViewNavigationRequest>
    {
        /// <summary>
        /// When this is the custom action, CsActionCustomText carries the detail.
        /// </summary>
        CsEnums.CsActionEnum CsActionEnum { get; set; }
        string CsActionCustomText { get; set; }

        //This is to fall back on, it will be set by the navigation requester
        CsEnums.CsActionEnum FallbackCsActionEnum { get; set; }

        //If the FallbackCsActionEnum = CsEnums.CsActionEnum.CsCustom, then:
        CsEnums.CsActionEnum FallbackCsActionCustomEnum { get; set; }

        /// <summary>
        /// Item fields name the target view, the concept and record it opens, and whether that
        /// record is new.
        /// </summary>
        Guid ItemCsViewId { get; set; }
        Guid ParentCsViewNavigationRequestId { get; set; }
        Guid ItemCsConceptId { get; set; }
        Guid ItemId { get; set; }
        bool IsItemNew { get; set; }

        //There are some views that can repeat their loading indefinitely, because there are issues that cause a 
        //loop of login, logout, login etc, and the app never gets stopped
        //So, we will add a new item to the NavigationRequest to indicetd if the CsActionEnum is replayable
        bool IsCsActionEnumReplayable { get; set; }

        /// <summary>
        /// The Selected_ properties are resolved objects for the id fields. The attributes keep
        /// them out of both server and client persistence, so only the ids are stored.
        /// </summary>
        [CsServerIgnoreForPersistenceAttribute]
        [CsClientIgnoreForPersistenceAttribute]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }

        [CsServerIgnoreForPersistenceAttribute]
        [CsClientIgnoreForPersistenceAttribute]
        CsView Selected_ItemCsViewId_CsView { get; set; }

        [CsServerIgnoreForPersistenceAttribute]
        [CsClientIgnoreForPersistenceAttribute]
        CsViewNavigationRequest Selected_ParentCsViewNavigationRequestId_CsViewNavigationRequest { get; set; }

        [CsServerIgnoreForPersistenceAttribute]
        [CsClientIgnoreForPersistenceAttribute]
        CsConcept Selected_ItemCsConceptId_CsConcept { get; set; }
    }
}
