/*
 * Link between a user and a device, with block state: a reason, a flag and the id of the user who
 * blocked it, plus a read-only IsNotBlocked and the resolved user, device and blocker.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserDevice : ICSModelT<ICSUserDevice>
    {
        /// <summary>
        /// Read-only, unlike the settable IsBlocked; the interface does not define one in terms of
        /// the other.
        /// </summary>
        bool IsNotBlocked { get; }
        Guid CSUserId { get; set; }
        Guid CSDeviceId { get; set; }
        string BlockedReason { get; set; }
        bool IsBlocked { get; set; }
        Guid BlockedByCSUserId { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUser Selected_CSUserId_CSUser { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSDevice Selected_CSDeviceId_CSDevice { get; }

        /// <summary>
        /// Resolves BlockedByCSUserId; it and Selected_CSUserId_CSUser both return ICSUser, so they
        /// can point at different users.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUser Selected_BlockedByCSUserId_CSUser { get; }
    }
}
