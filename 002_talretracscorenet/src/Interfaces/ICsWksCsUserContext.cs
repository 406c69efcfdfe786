/*
 * Declares the context record for one workspace and user pair. It holds the pair's two ids plus
 * the last database target, action, concept, record id and view recorded for that pair.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Providers;
using talretra.cs.shared.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWksCsUserContext : ICsModelT<ICsWksCsUserContext>, ICsAppModelT<ICsWksCsUserContext>
    {
        Guid CsWksId { get; set; }
        Guid CsUserId { get; set; }
        CsEnums.CsDatabaseEnum LastTargetCsDatabaseEnum { get; set; }
        CsEnums.CsActionEnum LastCsActionEnum { get; set; }
        Guid LastCsConceptId { get; set; }
        Guid LastId { get; set; }
        Guid LastCsViewId { get; set; }

        /// <summary>
        /// Each Selected_ member holds a model object whose type matches the id named in the middle
        /// of its name. All five carry both the server and the client ignore-for-persistence
        /// attributes.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsWks Selected_CsWksId_CsWks { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsUser Selected_CsUserId_CsUser { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_LastCsConceptId_CsConcept { get; set; }
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsView Selected_LastCsViewId_CsView { get; set; }
    }
}
