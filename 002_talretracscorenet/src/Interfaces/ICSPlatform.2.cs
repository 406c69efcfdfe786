/*
 * Platform model with a platform type id, an image folder, a name, a vendor name and an active
 * flag.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPlatform : ICSModelT<ICSPlatform>
    {
        Guid CSPlatformTypeId { get; set; }
        string CSPlatformImageFolder { get; set; }
        string CSPlatformName { get; set; }
        string CSPlatformVendorName { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Read-only platform type for CSPlatformTypeId; it is excluded from Newtonsoft JSON and
        /// carries both persistence-ignore attributes.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSPlatformType Selected_CSPlatformTypeId_CSPlatformType { get; }
    }
}
