/*
 * Base contract for app models scoped to a workspace through a Guid key marked ForeignKey. The
 * workspace object itself is read-only and left out of JSON.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSWorkspaceAppModel : ICSAppModel, ICSModel
    {
        [ForeignKey]
        Guid CSWorkspaceId { get; set; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSWorkspace Selected_CSWorkspaceId_CSWorkspace { get; }
    }
}
