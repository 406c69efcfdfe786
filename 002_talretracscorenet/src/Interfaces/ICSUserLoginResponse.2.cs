/*
 * Login response linking a login request, a data region and a user, with a success flag, a
 * message, and read-only resolved request, region and user that are excluded from JSON.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserLoginResponse : ICSModelT<ICSUserLoginResponse>
    {
        Guid CSUserLoginRequestId { get; set; }
        Guid CSDataRegionId { get; set; }
        Guid CSUserId { get; set; }

        /// <summary>
        /// CSUserId is a non-nullable Guid, so a failed login cannot mark it null; the outcome is
        /// read from this flag.
        /// </summary>
        bool IsUserLoginSuccessful { get; set; }
        string LoginMessage { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUserLoginRequest Selected_CSUserLoginRequestId_CSUserLoginRequest { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSDataRegion Selected_CSDataRegionId_CSDataRegion { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUser Selected_CSUserId_CSUser { get; }
    }
}
