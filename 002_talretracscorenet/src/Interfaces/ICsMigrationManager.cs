using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This migrates from version to version and is needed to be able to migrate the schema of the DB.
    /// </summary>
    public interface ICsMigrationManager
    {
        /// <summary>
        /// The versions the manager knows about.
        /// </summary>
        List<ICsVersion> VersionList {get;}
        
        /// <summary>
        /// Migrates from the persistence database to the target database for the named system. The
        /// bool result reports the outcome.
        /// </summary>
        Task<bool> MigrateAsync(ICsContext csContext,CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,string systemName);
    }
}
