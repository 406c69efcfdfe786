/*
 * Device sync record of a model addition. It holds the added model id, its concept id, the model
 * JSON and a resolved concept.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataAdd : ICSDeviceDataSyncableModel, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataAdd>
    {
        Guid AddedId { get; set; }
        Guid AddedCSConceptId { get; set; }
        /// <summary>
        /// The JSON is held twice, as a LongString and as a string. Each copy carries a different
        /// one of the ClientIgnoreForPersistence and ServerIgnoreForPersistence attributes.
        /// </summary>
        [ClientIgnoreForPersistence] LongString AddedJSON_AsLongString { get; set; }
        [ServerIgnoreForPersistence] string AddedJSON { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSConcept Selected_AddedCSConceptId_CSConcept { get; }
    }
}
