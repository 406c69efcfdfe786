/*
 * Declares the operations for CsDevice models: alongside the usual create, add-or-update and
 * populate methods it has device calls that take only an ICsContext. Those calls cover a persisted
 * CsDevice, a persisted mobile device token (check, get, persist), registration, validation and
 * lookup by context. A separate lookup by device signature returns users rather than devices. A
 * device links to a platform, a concept and the user recorded as blocking it, and each link has
 * its own UpdateAndGetSelected method.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsDeviceCsActionManagerT : ICsActionManagerT<CsDevice>
    {
        /// <summary>
        /// Returns a bool from the context alone; none of the token methods here take the token
        /// itself as a parameter.
        /// </summary>
        Task<bool> CheckPersistedMobileDeviceTokenExistsAsync(ICsContext csContext);
        /// <summary>
        /// The flag controls whether the selected and UI properties of the returned device are set
        /// up; the result is typed as ICsDevice.
        /// </summary>
        Task<ICsDevice> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties);
        /// <summary>
        /// Returns a list of ICsUser, not devices, for a signature string, so zero, one or many
        /// users can match.
        /// </summary>
        Task<System.Collections.Generic.List<ICsUser>> GetModelsTByDeviceSignatureAsync(ICsContext csContext, string deviceSignature);
        Task<CsDevice> GetPersistedCsDeviceAsync(ICsContext csContext);
        Task<string> GetPersistedMobileDeviceTokenAsync(ICsContext csContext);
        /// <summary>
        /// Takes only the context and returns no value, so callers learn nothing of the outcome
        /// from its result.
        /// </summary>
        Task MakeSureDeviceIsRegisteredAsync(ICsContext csContext);
        Task PersistMobileDeviceTokenAsync(ICsContext csContext);
        /// <summary>
        /// Takes only the context, so the device to remove is found from it rather than passed in.
        /// </summary>
        Task RemovePersistedCsDeviceAsync(ICsContext csContext);
        /// <summary>
        /// Reports its outcome as an ICsValidationResult object rather than a bool.
        /// </summary>
        Task<ICsValidationResult> ValidateDeviceAsync(ICsContext csContext);
        /// <summary>
        /// Returns this interface for the calling action manager, allowing chained calls.
        /// </summary>
        ICsDeviceCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Platform Guid, device and OS name strings, version, signature and IsBlocked are
        /// required; BlockedReason and BlockedByCsUserId default to null. Here
        /// PersistenceCsDatabaseEnum comes before CsConceptId, the reverse of the sibling managers,
        /// which matters to callers passing them by position.
        /// </summary>
        Task<CsDevice> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsDevicePlatformId, string DeviceName, string OperatingSystemName, string OperatingSystemVersionNo, string DeviceSignature, bool IsBlocked, Types.CsLongString Code = default(Types.CsLongString), Types.CsLongString IntegrationCode = default(Types.CsLongString), Guid? Id = default(Guid?), Enums.CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default(Enums.CsEnums.CsDatabaseEnum?), Guid? CsConceptId = default(Guid?), DateTime? CreationDateTimeUtc = default(DateTime?), DateTime? LastModifiedDateTimeUtc = default(DateTime?), string BlockedReason = default(string), Guid? BlockedByCsUserId = default(Guid?));
        /// <summary>
        /// All fields are optional strings; the concept, platform and blocking user are given by
        /// code, and the database enum again precedes the concept code.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsDevicePlatformCodeAsString = "", string DeviceNameAsString = "", string OperatingSystemNameAsString = "", string OperatingSystemVersionNoAsString = "", string DeviceSignatureAsString = "", string BlockedByCsUserCodeAsString = "", string IsBlockedAsString = "", string BlockedReasonAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        /// <summary>
        /// Typed counterpart of the string overload: BlockedReason and the blocking user's code
        /// become required parameters, IsNew stays nullable, and parentCsModel and
        /// createCsDeviceDataRecords move to the end.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, Types.CsLongString Code, Types.CsLongString IntegrationCode, Enums.CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string CsDevicePlatformCode, string DeviceName, string OperatingSystemName, string OperatingSystemVersionNo, string DeviceSignature, string BlockedByCsUserCode, bool IsBlocked, string BlockedReason, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Same string fields as the string add-or-update method, applied to a given csModel, with
        /// no model returned.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsDevicePlatformCodeAsString = "", string DeviceNameAsString = "", string OperatingSystemNameAsString = "", string OperatingSystemVersionNoAsString = "", string DeviceSignatureAsString = "", string BlockedByCsUserCodeAsString = "", string IsBlockedAsString = "", string BlockedReasonAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDevice csModelT);
        Task<CsDevicePlatform> UpdateAndGetSelected_CsDevicePlatformId_CsDevicePlatformAsync(ICsContext csContext, ICsDevice csModelT);
        /// <summary>
        /// Returns the CsUser linked through BlockedByCsUserId, which GetNewTAsync accepts as
        /// optional.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsDevice csModelT);
    }
}
