/*
 * Declares one asynchronous method that authenticates a login request with MFA and returns an
 * IMFACSUser.
 */
namespace talretra.cs.core.net.Interfaces
{
    using System.Threading.Tasks;

    public interface ICSMFAProvider
    {
        Task<IMFACSUser> AuthenticateWithMFAAsync(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSUserLoginRequest csUserLoginRequest);
    }
}
