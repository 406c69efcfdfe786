/*
 * Declares a user record with a user type, primary device, registration links, names, email,
 * language, password, time zone and account state, plus lookups for the type, device, registration
 * response and language. Some links come as settable concrete Models properties, some as async
 * lookups taking the context and container, and the user type and language as both.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUser : ICsModelT<ICsUser>
    {
        public Guid CsUserTypeId { get; set; }
        public Guid PrimaryCsDeviceId { get; set; }
        public Guid CsUserRegistrationResponseId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
        public Guid CsLanguageId { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public bool IsVerified { get; set; }
        /// <summary>
        /// IncorrectUserLoginCount is an int beside IsLockedOut and IsBlocked; the contract keeps
        /// them as independent fields and links none of them to the others.
        /// </summary>
        public int IncorrectUserLoginCount { get; set; }
        public bool IsLockedOut { get; set; }
        public bool IsBlocked { get; set; }
        public Guid CsTimeZoneId { get; set; }
        public Guid CsUserRegistrationRequestId { get; set; }
        /// <summary>
        /// Time zone and registration request are reachable only through these settable properties,
        /// with no async lookup declared.
        /// </summary>
        Models.CsTimeZone Selected_CsTimeZoneId_CsTimeZone { get; set; }
        Models.CsUserRegistrationRequest Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest { get; set; }

        Models.CsUserType Selected_CsUserTypeId_CsUserType { get; set; }
        Task<ICsUserType> Selected_CsUserTypeId_CsUserTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<ICsDevice> Selected_PrimaryCsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<ICsUserRegistrationResponse> Selected_CsUserRegistrationResponseId_CsUserRegistrationResponseAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsLanguage Selected_CsLanguageId_CsLanguage { get; set; }
        Task<ICsLanguage> Selected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// IncorrectUserLoginCountAsString and the flag strings are text to be converted into the
        /// int and bool fields; related rows come as codes, such as PrimaryDeviceCodeAsString for
        /// PrimaryCsDeviceId.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsUserTypeCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string PrimaryDeviceCodeAsString = "", string CsUserRegistrationResponseCodeAsString = "", string FirstNameAsString = "", string LastNameAsString = "", string EmailAddressAsString = "", string CsLanguageCodeAsString = "", string PasswordAsString = "", string IsActiveAsString = "", string IsVerifiedAsString = "", string IncorrectUserLoginCountAsString = "", string IsLockedOutAsString = "", string IsBlockedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
