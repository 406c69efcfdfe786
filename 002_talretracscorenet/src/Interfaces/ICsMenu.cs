/*
 * Declares a menu model with a name, description, icon text, position and an access concept Guid.
 * It also holds two CsConcept references that are tagged with the server and client
 * persistence-ignore attributes.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.shared.net.Attributes;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsMenu : ICsModelT<ICsMenu>
    {
        Guid AccessCsConceptId { get; set; }
        string MenuName { get; set; }
        string MenuDescription { get; set; }
        string MenuIconText { get; set; }
        CsEnums.CsMenuPositionEnum CsMenuPositionEnum { get; set; }

        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_CsConceptId_CsConcept { get; set; }
        /// <summary>
        /// Paired with AccessCsConceptId, this is a second concept reference separate from the one
        /// above.
        /// </summary>
        [CsServerIgnoreForPersistence]
        [CsClientIgnoreForPersistence]
        CsConcept Selected_AccessCsConceptId_CsConcept { get; set; }
    }

}
