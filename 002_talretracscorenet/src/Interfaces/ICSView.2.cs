/*
 * View model that names an app view and a multiple view, with a nullable primary concept id, an
 * initial-view flag, and a resolved concept that is excluded from JSON.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSView : ICSModelT<ICSView>
    {
        Guid? PrimaryCSConceptId { get; set; }
        string AppViewName { get; set; }
        string AppMultipleViewName { get; set; }
        bool IsInitialView { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSConcept Selected_PrimaryCSConceptId_CSConcept { get; }
    }
}
