/*
 * Read-only bundle that every sync manager method takes: the target database, the connection
 * container, and the device, validation result and workspace ids that identify the caller.
 */
using System;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataSyncParameters
    {
        CSEnums.CSDatabaseEnum TargetCSDatabaseEnum { get; }
        ICSPersistenceConnectionWrappersContainer CSPersistenceConnectionWrappersContainer { get; }
        Guid IdentifyingCSDeviceId { get; }
        Guid IdentifyingCSDeviceCSValidationResultId { get; }
        Guid IdentifyingCSUserLoginResponseCSValidationResultId { get; }
        Guid IdentifyingFilterCSWorkspaceId { get; }
    }
}
