/*
 * Declares a record linking a user to a device with block state, the block reason and the user who
 * blocked it, plus lookups for the user, device and blocking user.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserDevice : ICsModelT<ICsUserDevice>
    {
        /// <summary>
        /// IsNotBlocked has only a getter, unlike the settable IsBlocked, so it cannot be assigned
        /// through this interface.
        /// </summary>
        bool IsNotBlocked { get; }

        public Guid CsUserId { get; set; }
        public Guid CsDeviceId { get; set; }
        public string BlockedReason { get; set; }
        public bool IsBlocked { get; set; }
        /// <summary>
        /// BlockedByCsUserId is a non-nullable Guid, so even a device that was never blocked
        /// carries some Guid value here.
        /// </summary>
        public Guid BlockedByCsUserId { get; set; }

        /// <summary>
        /// Each of the three links has a settable concrete Models property and an async lookup
        /// taking the context and container.
        /// </summary>
        Models.CsUser Selected_CsUserId_CsUser { get; set; }
        Task<ICsUser> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsDevice Selected_CsDeviceId_CsDevice { get; set; }
        Task<ICsDevice> Selected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsUser Selected_BlockedByCsUserId_CsUser { get; set; }
        Task<ICsUser> Selected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsUserCodeAsString = "", string CsDeviceCodeAsString = "", string BlockedReasonAsString = "", string IsBlockedAsString = "", string BlockedByCsUserCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
