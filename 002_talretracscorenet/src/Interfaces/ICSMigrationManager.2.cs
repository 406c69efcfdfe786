/*
 * Declares a migration manager. It exposes a version list and one Migrate call that takes
 * persistence and target database enums, a connection container and a system name, and returns a
 * bool.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Models;
    using System.Collections.Generic;
    using static talretra.cs.core.net.Enums.CSEnums;

    public interface ICSMigrationManager
    {
        List<ICSVersion> VersionList { get; }

        bool Migrate(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string systemName);
    }
}
