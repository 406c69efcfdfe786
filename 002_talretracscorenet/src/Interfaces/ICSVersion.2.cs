/*
 * Migration unit identified by a system code and a numeric version, with a ready flag and Migrate
 * and Rollback steps that both take a persistence and a target database enum. Version is a double,
 * so 1.10 equals 1.1 and sorts below 1.9.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSVersion
    {
        string CSSystemCode { get; }
        double Version { get; }
        bool IsReady { get; }
        bool Migrate(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, Enums.CSEnums.CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);

        bool Rollback(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, Enums.CSEnums.CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
    }
}
