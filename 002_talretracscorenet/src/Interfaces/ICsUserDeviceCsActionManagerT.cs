/*
 * Declares the typed action-manager contract for CsUserDevice, a record that pairs a CS-User Id
 * with a CS-Device Id and carries blocking fields. Besides the shared create, add-or-update,
 * populate and selected-reference members, it adds a lookup by the user and device Ids together.
 * The blocking user is a second, separate user reference next to CsUserId.
 */
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsUserDevice"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsUserDeviceCsActionManagerT : ICsActionManagerT<CsUserDevice>
    {
        #region Methods

        /// <summary>
        /// Executes the logic that retrieves a model instance by its CS-User Id and CS-Device Id,
        /// calling and returning <see cref="Task{T}"/>.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csUserId"></param>
        /// <param name="csDeviceId"></param>
        /// <returns></returns>
        Task<ICsUserDevice> GetModelByCsUserIdAndCsDeviceIdAsync(ICsContext csContext, Guid csUserId, Guid csDeviceId);

        /// <summary>
        /// Returns the same interface type, so chained calls reach the CsUserDevice-specific
        /// members.
        /// </summary>
        ICsUserDeviceCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// CsUserId, CsDeviceId and IsBlocked are required. BlockedReason and BlockedByCsUserId
        /// default to null, so the signature lets a caller set IsBlocked to true without supplying
        /// either one.
        /// </summary>
        Task<CsUserDevice> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsUserId,
            Guid CsDeviceId,
            bool IsBlocked,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            kr? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string BlockedReason = null,
            Guid? BlockedByCsUserId = null);

        /// <summary>
        /// String form: the user, the device and the blocking user are given as codes
        /// (CsUserCodeAsString, CsDeviceCodeAsString, BlockedByCsUserCodeAsString), while
        /// GetNewTAsync takes the same references as Guids.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsUserCodeAsString = "",
            string CsDeviceCodeAsString = "",
            string BlockedReasonAsString = "",
            string IsBlockedAsString = "",
            string BlockedByCsUserCodeAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// All values are required except IsNew. BlockedReason and BlockedByCsUserCode are plain
        /// strings here, so a caller describing an unblocked record still has to pass something for
        /// them.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            kr PersistenceCsDatabaseEnum,
            string CsUserCode,
            string CsDeviceCode,
            string BlockedReason,
            bool IsBlocked,
            string BlockedByCsUserCode,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords);

        /// <summary>
        /// Returns a plain Task, so its result can only show through the passed csModel or other
        /// side effects. The string parameters match AddOrUpdateByStringParametersAsync in name and
        /// order.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsUserCodeAsString = "",
            string CsDeviceCodeAsString = "",
            string BlockedReasonAsString = "",
            string IsBlockedAsString = "",
            string BlockedByCsUserCodeAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserDevice csModelT);
        /// <summary>
        /// Resolves the CsUserId reference; the blocking user has its own method below that returns
        /// the same CsUser type.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_CsUserId_CsUserAsync(ICsContext csContext, ICsUserDevice csModelT);
        Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsUserDevice csModelT);
        /// <summary>
        /// Resolves BlockedByCsUserId rather than CsUserId; both methods return CsUser, so calling
        /// the wrong one still compiles.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsUserDevice csModelT);

        #endregion

        #endregion
    }
}
