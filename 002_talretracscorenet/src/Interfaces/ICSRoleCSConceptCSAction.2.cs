/*
 * Access entry linking a role to a concept, a concept aspect or an action, with an overriding
 * action name and a granted flag. Every id is nullable, so an entry can leave any of them unset.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSRoleCSConceptCSAction : ICSModelT<ICSRoleCSConceptCSAction>, ICSAppModelT<ICSRoleCSConceptCSAction>
    {
        Guid? CSRoleId { get; set; }
        Guid? ControlCSConceptId { get; set; }
        Guid? ControlCSConceptAspectId { get; set; }
        Guid? ControlCSActionId { get; set; }
        /// <summary>
        /// Plain name string stored next to ControlCSActionId.
        /// </summary>
        string ControlOverridedCSActionName { get; set; }
        bool IsAccessGranted { get; set; }

        /// <summary>
        /// The four Selected_ members resolve the nullable ids; they are read-only, skipped by
        /// Newtonsoft JSON, and carry both persistence-ignore attributes.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSRole Selected_CSRoleId_CSRole { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSConcept Selected_ControlCSConceptId_CSConcept { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSConceptAspect Selected_ControlCSConceptAspectId_CSConceptAspect { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSAction Selected_ControlCSActionId_CSAction { get; }
    }
}
