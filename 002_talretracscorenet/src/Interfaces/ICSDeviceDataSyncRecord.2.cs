/*
 * Sync record contract with a direction, a device id, optional workspace and user filters, and
 * validation result ids for creation and for last modification. It also has the settable database
 * target from ICSDatabaseEnumReTargetable.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDeviceDataSyncRecord : ICSDatabaseEnumReTargetable
    {
        CSEnums.CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum { get; set; }

        Guid CSDeviceId { get; set; }
        /// <summary>
        /// These filters are nullable, unlike the device id, so a record can carry no workspace or
        /// no user.
        /// </summary>
        Guid? FilterCSWorkspaceId { get; set; }
        Guid? FilterCSUserId { get; set; }

        Guid CreationCSDeviceCSValidationResultId { get; set; }
        Guid LastModifiedCSDeviceCSValidationResultId { get; set; }
        /// <summary>
        /// Resolved device, workspace and user objects, read-only and kept out of JSON.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSDevice Selected_CSDeviceId_CSDevice { get; }
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSWorkspace Selected_FilterCSWorkspaceId_CSWorkspace { get; }
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSUser Selected_FilterCSUserId_CSUser { get; }
    }
}
