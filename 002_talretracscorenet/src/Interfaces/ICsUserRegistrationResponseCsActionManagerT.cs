/*
 * Declares the typed contract for registration responses, each tied to one request, a device
 * validation result and the user the registration produced. As with the other managers, a record
 * can be built in three ways. GetNewTAsync takes Guid ids. AddOrUpdateByParametersAsync takes
 * typed values but refers to related records by code. AddOrUpdateByStringParametersAsync takes
 * every field as text defaulting to "". GetByCsUserRegistrationRequestIdAsync finds the response
 * for a request. The UpdateAndGetSelected methods return each related request, concept, validation
 * result or user for a given response.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// The generic argument fixes the model type, so the inherited members of ICsActionManagerT
    /// work on CsUserRegistrationResponse.
    /// </summary>
    public interface ICsUserRegistrationResponseCsActionManagerT : ICsActionManagerT<CsUserRegistrationResponse>
    {
        /// <summary>
        /// Returns a single response through its interface, not a list, for a request Guid; the
        /// request manager's HasCsUserRegistrationResponseAsync answers the same question as a
        /// bool.
        /// </summary>
        Task<ICsUserRegistrationResponse> GetByCsUserRegistrationRequestIdAsync(ICsContext csContext, System.Guid csUserRegistrationRequestId);
        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsUserRegistrationResponseCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Five values are required besides the context arguments: the request id, the device
        /// validation result id, the registration user id, the success flag and the message.
        /// Optional ones default to null and follow them, and the concrete
        /// CsUserRegistrationResponse is returned.
        /// </summary>
        Task<CsUserRegistrationResponse> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, System.Guid CsUserRegistrationRequestId, System.Guid CsDeviceCsValidationResultId, System.Guid RegistrationCsUserId, bool IsRegistrationSuccessful, string RegistrationMessage, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null);
        /// <summary>
        /// Related request, concept, validation result and user are passed as codes, not Guids, and
        /// the success flag arrives as text. Fields left out default to "", so callers usually name
        /// only the arguments they set.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync
        (
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsUserRegistrationRequestCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDeviceCsValidationResultCodeAsString = "",
            string RegistrationCsUserCodeAsString = "",
            string IsRegistrationSuccessfulAsString = "",
            string RegistrationMessageAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// The typed counterpart of the string overload keeps the same references by code but needs
        /// a real bool for IsRegistrationSuccessful; only IsNew may be null, and the parent and
        /// device-record flag sit at the end of the list.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsUserRegistrationRequestCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsDeviceCsValidationResultCode,
            string RegistrationCsUserCode,
            bool IsRegistrationSuccessful,
            string RegistrationMessage,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Mirrors the string overload field for field but acts on the csModel passed in and
        /// returns nothing, so any result is read back from that model.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsUserRegistrationRequestCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDeviceCsValidationResultCodeAsString = "",
            string RegistrationCsUserCodeAsString = "",
            string IsRegistrationSuccessfulAsString = "",
            string RegistrationMessageAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsUserRegistrationRequest> UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT);
        /// <summary>
        /// Each sub-model method takes the response through its interface and returns the concrete
        /// related model; the concept, validation result and user here, with the request variant
        /// just above.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT);
        Task<CsValidationResult> UpdateAndGetSelected_CsDeviceCsValidationResultId_CsValidationResultAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT);
        Task<CsUser> UpdateAndGetSelected_RegistrationCsUserId_CsUserAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT);
    }
}
