/*
 * Carries the read-only inputs of a device data sync: the target database, the connection
 * container to use, and the device, validation results and workspace ids that identify the sync.
 */
using System;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncParameters
   {
      CsEnums.CsDatabaseEnum TargetCsDatabaseEnum { get; }
      ICsPersistenceConnectionWrappersContainer CsPersistenceConnectionWrappersContainer { get; }

      Guid IdentifyingCsDeviceId { get; }
      Guid IdentifyingCsDeviceCsValidationResultId { get; }
      Guid IdentifyingCsUserLoginResponseCsValidationResultId { get; }
      Guid IdentifyingFilterCsWorkspaceId { get; }
   }
}
