/*
 * Declares what a model needs to take part in device data sync: an applied flag, a device Guid,
 * workspace and user filter Guids, and creating and last-modifying user Guids.
 */
namespace talretra.cs.core.net.Interfaces
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Models;
    using System;
    using static talretra.cs.core.net.Enums.CSEnums;

    public interface ICSDeviceDataSyncableModel : ICSModel, ICSDatabaseEnumReTargetable
    {
        bool IsSyncApplied { get; set; }
        Guid CSDeviceId { get; set; }
        Guid FilterCSWorkspaceId { get; set; }
        Guid FilterCSUserId { get; set; }
        Guid CreationCSUserId { get; set; }
        Guid LastModifiedCSUserId { get; set; }
    }
}
