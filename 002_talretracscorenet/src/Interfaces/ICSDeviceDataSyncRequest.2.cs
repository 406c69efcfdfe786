/*
 * Declares the contract for a device data sync request. It combines the shared model, sync-record
 * and app-model contracts and adds one concept reference.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Models;
    using Newtonsoft.Json;
    using System;

    public interface ICSDeviceDataSyncRequest : ICSModelT<ICSDeviceDataSyncRequest>, ICSModel, ICSDeviceDataSyncRecord, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataSyncRequest>
    {
        Guid CSDeviceDataSyncRequestCSConceptId { get; set; }

        /// <summary>
        /// Get-only object form of the concept Guid above. JsonIgnore keeps it out of Newtonsoft
        /// serialization, so only the Guid is serialized.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept { get; }
    }
}
