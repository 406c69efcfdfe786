/*
 * Declares a role record inside a workspace, with a role type, an optional parent role, a name and
 * flags, plus async lookups that load the workspace, role type and parent role.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsRole : ICsModelT<ICsRole>, ICsAppModelT<ICsRole>
    {
        public Guid CsWorkspaceId { get; set; }
        /// <summary>
        /// CsWorkspaceId under the short Wks name the action managers use.
        /// </summary>
        public Guid CsWksId { get; set; }
        /// <summary>
        /// Holds the workspace as a concrete Models.CsWks object set directly, while the workspace
        /// is also reachable by id through Selected_CsWorkspaceId_CsWorkspaceAsync.
        /// </summary>
        public Models.CsWks Selected_CsWksId_CsWks { get; set; }
        public Guid CsRoleTypeId { get; set; }
        /// <summary>
        /// Nullable, so a role can exist with no parent role.
        /// </summary>
        public Guid? ParentCsRoleId { get; set; }
        public string RoleName { get; set; }
        public bool IsActive { get; set; }
        public bool IsUiSelectable { get; set; }

        Task<ICsWorkspace> Selected_CsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// Role type and parent role each come as a settable concrete Models property and an async
        /// lookup that takes the context and container and returns the interface type.
        /// </summary>
        Models.CsRoleType Selected_CsRoleTypeId_CsRoleType { get; set; }
        Task<ICsRoleType> Selected_CsRoleTypeId_CsRoleTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsRole Selected_ParentCsRoleId_CsRole { get; set; }
        Task<ICsRole> Selected_ParentCsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Related rows arrive as codes: CsWorkspaceCodeAsString, CsRoleTypeCodeAsString and
        /// ParentCsRoleCodeAsString pair with the three Guid links above.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWorkspaceCodeAsString = "", string CsRoleTypeCodeAsString = "", string ParentCsRoleCodeAsString = "", string RoleNameAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
