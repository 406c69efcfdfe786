/*
 * Role model within a workspace, with a role type, a parent role, a name and an active flag.
 * ParentCSRoleId is the only nullable id, so a role can leave its parent unset.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSRole : ICSModelT<ICSRole>, ICSAppModelT<ICSRole>
    {
        Guid CSWorkspaceId { get; set; }
        Guid CSRoleTypeId { get; set; }
        Guid? ParentCSRoleId { get; set; }
        string RoleName { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// The three Selected_ members are read-only, skipped by Newtonsoft JSON, and carry both
        /// persistence-ignore attributes.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSWorkspace Selected_CSWorkspaceId_CSWorkspace { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSRoleType Selected_CSRoleTypeId_CSRoleType { get; }

        /// <summary>
        /// Returns ICSRole itself, so roles can form a parent chain.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSRole Selected_ParentCSRoleId_CSRole { get; }
    }
}
