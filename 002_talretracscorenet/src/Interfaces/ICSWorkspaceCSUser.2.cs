/*
 * Membership record linking a user to a workspace, with a licence id and flags for offline app
 * mode and active state. It inherits CSWorkspaceId from ICSWorkspaceAppModel.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSWorkspaceCSUser : ICSModelT<ICSWorkspaceCSUser>, ICSModel, ICSWorkspaceAppModelT<ICSWorkspaceCSUser>, ICSWorkspaceAppModel
    {
        Guid CSUserId { get; set; }
        Guid CSLicenceId { get; set; }
        bool IsAppOfflineModeAllowed { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Read-only user and licence objects for the two Guid fields, excluded from JSON by
        /// JsonIgnore.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSUser Selected_CSUserId_CSUser { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSLicence Selected_CSLicenceId_CSLicence { get; }
    }
}
