/*
 * Declares a membership record linking a role to a user, with an access flag, a search email field
 * and async lookups for both linked records.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsRoleMember : ICsModelT<ICsRoleMember>, ICsAppModelT<ICsRoleMember>
    {
        public Guid CsRoleId { get; set; }
        /// <summary>
        /// MemberCsUserId is nullable while CsRoleId is not, so a member row always names a role
        /// but may name no user; SearchMemberCsUserEmailAddress is a plain string held alongside.
        /// </summary>
        public Guid? MemberCsUserId { get; set; }
        public bool IsAccessGranted { get; set; }
        public string SearchMemberCsUserEmailAddress { get; set; }

        Models.CsRole Selected_CsRoleId_CsRole { get; set; }
        Task<ICsRole> Selected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsUser Selected_MemberCsUserId_CsUser { get; set; }
        Task<ICsUser> Selected_MemberCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// Unlike ICsRole, CsRoleCodeAsString comes before PersistenceCsDatabaseEnumAsString here;
        /// positional callers must follow this list.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsRoleCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string MemberCsUserCodeAsString = "", string IsAccessGrantedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
