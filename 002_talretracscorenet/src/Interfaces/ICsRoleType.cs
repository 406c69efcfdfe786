/*
 * Declares a role type record: a name and flags marking admin, guest, regular, super admin and
 * supervisor roles, plus whether the type can be picked in the UI.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsRoleType : ICsModelT<ICsRoleType>, ICsAppModelT<ICsRoleType>
    {
        public string RoleTypeName { get; set; }
        /// <summary>
        /// The role kinds are separate bools, not one enum, so nothing in this contract stops
        /// several being true at once.
        /// </summary>
        public bool IsAdminRole { get; set; }
        public bool IsGuestRole { get; set; }
        public bool IsRegularRole { get; set; }
        public bool IsSuperAdminRole { get; set; }
        public bool IsSupervisorRole { get; set; }
        public bool IsUiSelectable { get; set; }

        /// <summary>
        /// The UI flag's string is IsUISelectableAsString, with capital UI, while the property is
        /// IsUiSelectable; named arguments must use the parameter's spelling.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string RoleTypeNameAsString = "", string IsAdminRoleAsString = "", string IsGuestRoleAsString = "", string IsRegularRoleAsString = "", string IsSuperAdminRoleAsString = "", string IsSupervisorRoleAsString = "", string IsUISelectableAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
