/*
 * Role membership: a required role id, a nullable member user id and a granted flag, plus the
 * resolved role and user.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSRoleMember : ICSModelT<ICSRoleMember>, ICSAppModelT<ICSRoleMember>
    {
        Guid CSRoleId { get; set; }
        Guid? MemberCSUserId { get; set; }
        bool IsAccessGranted { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSRole Selected_CSRoleId_CSRole { get; }

        /// <summary>
        /// Read-only and excluded from JSON; it resolves the nullable MemberCSUserId.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [Newtonsoft.Json.JsonIgnore()]
        ICSUser Selected_MemberCSUserId_CSUser { get; }
    }
}
