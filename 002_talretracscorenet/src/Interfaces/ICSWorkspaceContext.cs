/*
 * Workspace-scoped context for a user id. It lists only the workspace app model contracts as
 * bases, not ICSModelT directly.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSWorkspaceContext : ICSWorkspaceAppModelT<ICSWorkspaceContext>, ICSWorkspaceAppModel
    {
        Guid CSUserId { get; set; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSUser Selected_CSUserId_CSUser { get; }
    }
}
