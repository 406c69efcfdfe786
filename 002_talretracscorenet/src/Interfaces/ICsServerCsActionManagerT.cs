using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the retrieval of the CS-Server status <see cref="CsServer"/> from a <see cref="ICsPersistenceManager"/>.
    /// </summary>
    public interface ICsServerCsActionManagerT : ICsActionManagerT<CsServer>
    {
        #region Methods

        /// <summary>
        /// Gets a <see cref="CsServer"/> instance, the current CS-Server status.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task<CsServer> GetCsServerStatusAsync(ICsContext csContext);

        /// <summary>
        /// Gets a <see cref="CsServer"/> instance, the current CS-Server status,
        /// passing required instances.
        /// This overload allows the calling application to determine the current service status of
        /// the caller CS-SDK component regardless of failure states in other components.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task<CsServer> GetCsServerStatusAsync(
            ICsContext csContext,
            ICsServerConfiguration csServerConfiguration,
            ICsClientServiceT<CsServer> csServerCsClientServiceT,
            CsSdkIdentifiers csSdkIdentifiers,
            CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum,
            CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum,
            bool allowCors
        );

        /// <summary>
        /// Asks for a server upgrade through the given migration manager and returns the resulting
        /// server status.
        /// </summary>
        Task<CsServer> RequestUpgradeAsync(
            ICsContext csContext,
            ICsMigrationManager csMigrationManager
        );

        /// <summary>
        /// Asks for an upgrade scoped to the application identified by csWksId, and returns the
        /// resulting server status.
        /// </summary>
        Task<CsServer> RequestUpgradeAppAsync(
            ICsContext csContext,
            ICsMigrationManager csMigrationManager,
            System.Guid csWksId
        );

        #endregion
    }
}
