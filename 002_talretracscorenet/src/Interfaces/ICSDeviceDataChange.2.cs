/*
 * Device sync record of a model change, holding the changed model id, its concept id and JSON,
 * shaped like ICSDeviceDataAdd.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataChange : ICSDeviceDataSyncableModel, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataChange>
    {
        Guid ChangedId { get; set; }
        Guid ChangedCSConceptId { get; set; }
        /// <summary>
        /// The LongString and string copies of the JSON carry opposite persistence attributes, as
        /// in ICSDeviceDataAdd.
        /// </summary>
        [ClientIgnoreForPersistence] LongString ChangedJSON_AsLongString { get; set; }
        [ServerIgnoreForPersistence] string ChangedJSON { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSConcept Selected_ChangedCSConceptId_CSConcept { get; }
    }
}
