/*
 * User type model with a name, a super admin flag and a flag for whether users may select it.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserType : ICSModelT<ICSUserType>
    {
        string UserTypeName { get; set; }
        bool IsSuperAdmin { get; set; }
        bool IsUserSelectable { get; set; }
    }
}
