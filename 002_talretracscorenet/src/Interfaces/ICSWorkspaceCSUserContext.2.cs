/*
 * Workspace-scoped user context that points at a membership record through CSWorkspaceCSUserId.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSWorkspaceCSUserContext : ICSModelT<ICSWorkspaceCSUserContext>, ICSModel, ICSWorkspaceAppModelT<ICSWorkspaceCSUserContext>, ICSWorkspaceAppModel
    {
        /// <summary>
        /// Reset takes nothing and returns nothing, so any state it clears is held by the
        /// implementation.
        /// </summary>
        void Reset();

        Guid CSWorkspaceCSUserId { get; set; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSWorkspaceCSUser Selected_CSWorkspaceCSUserId_CSWorkspaceCSUser { get; }
    }
}
