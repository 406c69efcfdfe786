using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Multi-Factor Authentication provider interface.
    /// </summary>
    public interface ICsMfaProvider
    {
        /// <summary>
        /// Authenticate with Multi-Factor provider.
        /// </summary>
        Task<IMfaCsUser> AuthenticateWithMfaAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsUserLoginRequest csUserLoginRequest);
    }
}
