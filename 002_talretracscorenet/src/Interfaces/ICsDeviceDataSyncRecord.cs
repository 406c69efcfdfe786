/*
 * Declares the fields shared by sync requests, responses and response items. These are the device,
 * sync direction, target database, optional workspace and user filters, and the device validation
 * results at creation and at last change.
 */
using System;

namespace talretra.cs.core.net.Interfaces
{
   public interface ICsDeviceDataSyncRecord: ICsDatabaseEnumReTargetable
   {
      Models.CsUser Selected_FilterCsUserId_CsUser { get; set; }
      Models.CsDevice Selected_CsDeviceId_CsDevice { get; set; }
      talretra.cs.core.net.Enums.CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum { get; set; }
      Guid CsDeviceId { get; set; }
      /// <summary>
      /// These filters are nullable here, while ICsDeviceDataSyncableModel declares the same
      /// filters as plain Guid. Code moving values between the two must decide what a missing
      /// filter becomes.
      /// </summary>
      Guid? FilterCsWorkspaceId { get; set; }
      Guid? FilterCsUserId { get; set; }
      /// <summary>
      /// FilterCsWorkspaceId under the short Wks name the action managers use.
      /// </summary>
      Guid FilterCsWksId { get; set; }
      Models.CsWks Selected_FilterCsWksId_CsWks { get; set; }
      Guid CreationCsDeviceCsValidationResultId { get; set; }
      Guid LastModifiedCsDeviceCsValidationResultId { get; set; }

      Task<ICsDevice> Selected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task<ICsWorkspace> Selected_FilterCsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      Task<ICsUser> Selected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
      
   }
}
