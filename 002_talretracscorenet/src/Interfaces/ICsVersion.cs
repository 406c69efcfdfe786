/*
 * Describes one system version step: the system code it belongs to, a numeric version, a readiness
 * flag, and async migrate and rollback operations that each return a bool.
 */
using talretra.cs.core.net.Enums;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsVersion
    {
        string CsSystemCode { get; }
        double Version { get; }
        bool IsReady { get; }

        /// <summary>
        /// Migrate and rollback both take the persistence database enum and the target database
        /// enum as separate arguments, plus the caller's connection container.
        /// </summary>
        Task<bool> MigrateAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> RollbackAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
    }
}
