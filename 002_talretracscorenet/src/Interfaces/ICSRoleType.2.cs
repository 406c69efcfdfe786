/*
 * Role type model: a name, flags for admin, guest, regular, super admin and supervisor roles, and
 * whether the type can be picked in the UI. Nothing here keeps the role flags exclusive.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSRoleType : ICSModelT<ICSRoleType>, ICSAppModelT<ICSRoleType>
    {
        string RoleTypeName { get; set; }
        bool IsAdminRole { get; set; }
        bool IsGuestRole { get; set; }
        bool IsRegularRole { get; set; }
        bool IsSuperAdminRole { get; set; }

        bool IsSupervisorRole { get; set; }

        bool IsUISelectable { get; set; }
    }
}
