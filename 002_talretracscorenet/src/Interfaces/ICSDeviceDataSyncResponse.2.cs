/*
 * Declares the contract for a sync response. It points back to its request by Guid and carries a
 * success flag, an item count and a list of items.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public interface ICSDeviceDataSyncResponse : ICSModelT<ICSDeviceDataSyncResponse>, ICSModel, ICSDeviceDataSyncRecord, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataSyncResponse>
    {
        /// <summary>
        /// The item list has no JsonIgnore, so it is serialized with the response. Unlike the flag,
        /// count and Guid, it carries both persistence-ignore attributes.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        List<CSDeviceDataSyncResponseItem> CSDeviceDataSyncResponseItems { get; set; }

        bool IsSuccessful { get; set; }
        int NoOfCSDeviceDataSyncResponseItems { get; set; }

        Guid CSDeviceDataSyncRequestId { get; set; }

        /// <summary>
        /// Get-only object form of CSDeviceDataSyncRequestId, kept out of JSON.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSDeviceDataSyncRequest Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest { get; }
    }
}
