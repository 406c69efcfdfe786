/*
 * Declares the contract for one item of a sync response. It links the item to its parent response
 * and to the concept and Id of the item it refers to, and adds a delivered-to-client flag.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Models;
    using talretra.cs.core.net.ViewModels;
    using Newtonsoft.Json;
    using System;
    using static talretra.cs.core.net.Enums.CSEnums;

    public interface ICSDeviceDataSyncResponseItem : ICSModelT<ICSDeviceDataSyncResponseItem>, ICSModel, ICSDeviceDataSyncRecord, ICSDatabaseEnumReTargetable, ICSAppModelT<ICSDeviceDataSyncResponseItem>
    {
        bool IsDeliveredToClient { get; set; }
        int NoOfCSDeviceDataSyncResponseItems { get; set; }

        /// <summary>
        /// Guid of the parent response. The get-only Selected_ property below exposes the same link
        /// as an object that is kept out of JSON.
        /// </summary>
        Guid CSDeviceDataSyncResponseId { get; set; }
        /// <summary>
        /// ItemCSConceptId and ItemId together name the referenced item. Only the concept Guid has
        /// a Selected_ object counterpart below.
        /// </summary>
        Guid ItemCSConceptId { get; set; }
        Guid ItemId { get; set; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSDeviceDataSyncResponse Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse { get; }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_ItemCSConceptId_CSConcept { get; }
    }
}
