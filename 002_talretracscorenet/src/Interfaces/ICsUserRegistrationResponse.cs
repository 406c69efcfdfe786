/*
 * Declares the outcome record of a registration: the request it answers, a validation result, the
 * registration user, and a success flag with a message. Each of the three links is exposed three
 * ways: a Guid id, a settable Selected_ property holding the concrete Models object, and an async
 * resolver that returns the interface type from a context and an existing connection container.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserRegistrationResponse : ICsModelT<ICsUserRegistrationResponse>, ICsModel
    {
        Guid CsUserRegistrationRequestId { get; set; }
        Models.CsUserRegistrationRequest Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest { get; set; }
        Task<ICsUserRegistrationRequest> Selected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// CsDeviceCsValidationResultId points at a CsValidationResult record, as the types of its
        /// Selected_ property and resolver show.
        /// </summary>
        Guid CsDeviceCsValidationResultId { get; set; }
        Models.CsValidationResult Selected_CsDeviceCsValidationResultId_CsValidationResult { get; set; }
        Task<ICsValidationResult> Selected_CsDeviceCsValidationResultId_CsValidationResultAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid RegistrationCsUserId { get; set; }
        Models.CsUser Selected_RegistrationCsUserId_CsUser { get; set; }
        Task<ICsUser> Selected_RegistrationCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        bool IsRegistrationSuccessful { get; set; }
        string RegistrationMessage { get; set; }

        /// <summary>
        /// All three links arrive as code strings. CsUserRegistrationRequestCodeAsString comes
        /// before PersistenceCsDatabaseEnumAsString, so positional callers must follow this order.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsUserRegistrationRequestCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDeviceCsValidationResultCodeAsString = "", string RegistrationCsUserCodeAsString = "", string IsRegistrationSuccessfulAsString = "", string RegistrationMessageAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
