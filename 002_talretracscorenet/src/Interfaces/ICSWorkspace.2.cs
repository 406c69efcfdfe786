/*
 * Workspace record within a data region, holding a name, an admin user id and flags for default
 * and active state.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// It also implements ICSAppModelT of itself, so a workspace is typed both as a model and as an
    /// app model.
    /// </summary>
    public interface ICSWorkspace : ICSModelT<ICSWorkspace>, ICSModel, ICSAppModelT<ICSWorkspace>
    {
        Guid CSDataRegionId { get; set; }
        string WorkspaceName { get; set; }
        Guid WorkspaceAdminCSUserId { get; set; }
        bool IsDefaultForDataRegion { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Typed read-only companions of CSDataRegionId and WorkspaceAdminCSUserId. JsonIgnore
        /// excludes them from JSON.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSDataRegion Selected_CSDataRegionId_CSDataRegion { get; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSUser Selected_WorkspaceAdminCSUserId_CSUser { get; }
    }
}
