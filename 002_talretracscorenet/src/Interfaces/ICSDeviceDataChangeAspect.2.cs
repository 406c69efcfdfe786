/*
 * Per-aspect detail of a change. It points to its parent ICSDeviceDataChange through
 * CSDeviceDataChangeId, names the changed model, concept and aspect, and holds the old and new
 * JSON values.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataChangeAspect : ICSDeviceDataSyncableModel, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataChangeAspect>
    {
        Guid CSDeviceDataChangeId { get; set; }
        Guid ChangedId { get; set; }
        Guid ChangedCSConceptId { get; set; }
        Guid ChangedAspectId { get; set; }
        /// <summary>
        /// The old and new values each come in a LongString form and a string form, with the same
        /// attribute split as the other device data records, so one aspect change holds four JSON
        /// members.
        /// </summary>
        [ClientIgnoreForPersistence] LongString ChangedOldJSON_AsLongString { get; set; }
        [ServerIgnoreForPersistence] string ChangedOldJSON { get; set; }
        [ClientIgnoreForPersistence] LongString ChangedNewJSON_AsLongString { get; set; }
        [ServerIgnoreForPersistence] string ChangedNewJSON { get; set; }

        /// <summary>
        /// Resolved parent change, concept and concept aspect, all read-only and marked JsonIgnore.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSDeviceDataChange Selected_CSDeviceDataChangeId_CSDeviceDataChange { get; }
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSConcept Selected_ChangedCSConceptId_CSConcept { get; }
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSConceptAspect Selected_ChangedAspectId_CSConceptAspect { get; }
    }
}
