using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// A concept is a kind of model, and can be nested under a parent concept.
    /// </summary>
    public interface ICSConcept : ICSModelT<ICSConcept>, ICSModel // Clever, yes, but not practically useful, stop it!
    {
        // FOREIGN KEYS
        Guid ParentCSConceptId { get; set; } // This Concept is used for lots of stuff and can be stored in listings
                                             // We can put 3 of each (print, lookingtocollect, lookingtobid) in listings

        // VARIABLE FIELDS
        string ConceptName { get; set; }
        string ConceptMultipleName { get; set; }
        string UIIconText { get; set; } // A special font icon that is not always available, but gives it a nice feel
        /// <summary>
        /// IsUIPersistable controls whether the UI may save this concept.
        /// </summary>
        bool IsUIPersistable { get; set; }
        bool IsSyncClientToServerEnabled { get; set; }
        bool IsSyncServerToClientEnabled { get; set; }
        /// <summary>
        /// Server-to-client sync can be limited to the current workspace.
        /// </summary>
        bool IsSyncServerToClientScopedToWorkspace { get; set; }
        bool IsAllowedOnUI { get; set; }
        /// <summary>
        /// A string, so ordering follows string comparison and "10" sorts before "9" unless the
        /// values are padded.
        /// </summary>
        string DependancyOrder { get; set; }

        // ALL REFERENCES
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_ParentCSConceptId_CSConcept { get; }
    }
}
