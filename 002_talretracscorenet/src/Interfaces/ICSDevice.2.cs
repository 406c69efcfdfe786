/*
 * Device model with a platform id, device and operating system descriptions, a signature and
 * blocking details.
 */
using System;
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDevice : ICSModelT<ICSDevice>
    {
        Guid CSPlatformId { get; set; }

        string DeviceName { get; set; }

        string OperatingSystemName { get; set; }

        string OperatingSystemVersionNo { get; set; }
        string DeviceSignature { get; set; }

        /// <summary>
        /// Block state is spread over three members, the user id, the flag and the reason, so a
        /// change to one may call for changes to the others.
        /// </summary>
        Guid BlockedByCSUserId { get; set; }
        bool IsBlocked { get; set; }
        string BlockedReason { get; set; }

        /// <summary>
        /// Read-only resolved objects for CSPlatformId and BlockedByCSUserId, which JsonIgnore
        /// excludes from JSON.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSPlatform Selected_CSPlatformId_CSPlatform { get; }
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSUser Selected_BlockedByCSUserId_CSUser { get; }
    }
}
