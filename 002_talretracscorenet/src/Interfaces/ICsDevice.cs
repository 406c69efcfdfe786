/*
 * Defines a device model with its name, operating system, signature and platform, plus a blocking
 * state. Linked platform and blocking user appear three ways: as Guid ids, as Selected_ model
 * properties, and as async lookups that resolve the ids through a context and a connection
 * container.
 */
namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDevice : ICsModelT<ICsDevice>
    {
        Models.CsUser Selected_BlockedByCsUserId_CsUser { get; set; }
        Guid CsPlatformId { get; set; }
        /// <summary>
        /// CsPlatformId under the CsDevicePlatform name the action managers use.
        /// </summary>
        Guid CsDevicePlatformId { get; set; }
        Models.CsDevicePlatform Selected_CsDevicePlatformId_CsDevicePlatform { get; set; }

        string DeviceName { get; set; }
        string OperatingSystemName { get; set; }
        string OperatingSystemVersionNo { get; set; }
        string DeviceSignature { get; set; }

        /// <summary>
        /// Read together with IsBlocked and BlockedReason. This Guid names the user behind the
        /// block and is resolved by Selected_BlockedByCsUserId_CsUserAsync.
        /// </summary>
        Guid BlockedByCsUserId { get; set; }
        bool IsBlocked { get; set; }

        string BlockedReason { get; set; }

        Task<ICsPlatform> Selected_CsPlatformId_CsPlatformAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<ICsUser> Selected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// The linked platform and blocking user arrive as codes, not ids. Every string after
        /// IsNewAsString is optional.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsPlatformCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string DeviceNameAsString = "", string OperatingSystemNameAsString = "", string OperatingSystemVersionNoAsString = "", string DeviceSignatureAsString = "", string BlockedByCsUserCodeAsString = "", string IsBlockedAsString = "", string BlockedReasonAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
