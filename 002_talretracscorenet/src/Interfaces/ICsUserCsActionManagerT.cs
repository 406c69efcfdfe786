using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;
using csWksCsUserContext=talretra.cs.core.net.Models.CsWksCsUserContext;
using csActionContainer=talretra.cs.core.net.Models.Helper.CsActionContainer;
using talretra.cs.core.net.Enums;
using csUser=talretra.cs.core.net.Models.CsUser;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsUser"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsUserCsActionManagerT : ICsActionManagerT<CsUser>
    {
        #region Methods

        /// <summary>
        /// Creates or updates the stored user from a user authenticated through multi-factor login,
        /// as described by the login request, and returns that user.
        /// </summary>
        Task<CsUser> AddUpdateMfaUserInCsAsync(
            ICsContext csContext,
            ICsUserLoginRequest csUserLoginRequest,
            IMfaCsUser mfaCsUser
        );

        /// <summary>
        /// Executes the logic that determines if an auto-login is possible:
        /// True when a CS-user is persisted on the client,
        /// otherwise false to force a manual login.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="currentCsViewNavigationRequestId"></param>
        /// <returns></returns>
        Task<bool> CanCsUserAutoLoginAsync(ICsContext csContext, Guid currentCsViewNavigationRequestId);

        /// <summary>
        /// Executes the logic that determines if a CS-User login (request) was valid,
        /// if not the behaviour depends on the <see cref="CsErrorHandlingScope"/>.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="currentCsViewNavigationRequestId"></param>
        /// <returns></returns>
        Task CheckCsUserLoginResponseIsValidAsync(ICsContext csContext, Guid currentCsViewNavigationRequestId);

        /// <summary>
        /// Executes the logic that determines if a CS-WKS CS-User Context object is in a valid state,
        /// that is whether none of its defined Ids are <see cref="CsGuid.Nil"/>.
        /// 
        /// If not 'valid', an <see cref="CsError"/> is added to the <see cref="CsOperationResult"/> wrapped by <paramref name="csWksCsUserContext"/>.
        /// </summary>
        /// <param name="csWksCsUserContext"></param>
        /// <returns></returns>
        bool CheckCsWksCsUserContextIsValid(ICsWksCsUserContext csWksCsUserContext);

        /// <summary>
        /// Executes the logic that determines the CS-User of the optionally passed
        /// <paramref name="csContext"/> (user, csSdk instance).
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="initSelectedAndUiProperties"></param>
        /// <returns></returns>
        Task<CsUser> GetLoggedOutCsUserAsync(ICsContext csContext, bool initSelectedAndUiProperties);

        /// <summary>
        /// Executes the logic that determines the CS-User by its respective email address.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="initSelectedAndUiProperties"></param>
        /// <returns></returns>
        Task<CsUser> GetModelTByEmailAddressAsync(ICsContext csContext, string emailAddress, bool initSelectedAndUiProperties);

        /// <summary>
        /// Executes the logic that determines the CS-User of the optionally passed
        /// <paramref name="csContext"/> (user, csSdk instance).
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="initSelectedAndUiProperties"></param>
        /// <returns></returns>
        Task<CsUser> GetLoggedInCsUserAsync(ICsContext csContext, bool initSelectedAndUiProperties);

        /// <summary>
        /// Helper method to retrieve a persisted instance of <see cref="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="csContext"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        Task<T> GetPersistedTAsync<T>(ICsContext csContext, string fileName);

        /// <summary>
        /// Helper method to retrieve a persisted CS-User <see cref="CsUserLoginRequest"/>.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task<CsUserLoginRequest> GetPersistedCsUserLoginRequestAsync(ICsContext csContext);

        /// <summary>
        /// Helper method to retrieve a persisted instance of <see cref="CsWksCsUserContext"/>,
        /// one containing CS-SDK-related context info.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task<csWksCsUserContext> GetPersistedCsWksCsUserContextAsync(ICsContext csContext);

        /// <summary>
        /// Executes the logic that navigates the CS-WKS application to the login page.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="currentCsViewNavigationRequestId"></param>
        /// <returns></returns>
        Task GoToLoginPageAsync(ICsContext csContext, Guid currentCsViewNavigationRequestId);

        /// <summary>
        /// Executes the logic that determines whether a CS-User is a CS-SDK system super administrator.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task<bool> IsLoggedInCsUserSystemSuperAdmin(ICsContext csContext);

        /// <summary>
        /// Helper method to persist a <see cref="CsUserLoginRequest"/> instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csUserLoginRequest"></param>
        /// <returns></returns>
        Task PersistCsUserLoginRequestAsync(ICsContext csContext, ICsUserLoginRequest csUserLoginRequest);

        /// <summary>
        /// Helper method to persist a <see cref="CsUserLoginResponse"/> instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csUserLoginResponse"></param>
        /// <returns></returns>
        Task PersistCsUserLoginResponseAsync(ICsContext csContext, ICsUserLoginResponse csUserLoginResponse);

        /// <summary>
        /// Helper method to persist a <see cref="CsWksCsUserContext"/> instance, one containing CS-SDK-related context info,
        /// which we typically desire on a sign-out.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csWksCsUserContext"></param>
        /// <returns></returns>
        Task PersistCsWksCsUserContextAsync(ICsContext csContext, csWksCsUserContext csWksCsUserContext);

        /// <summary>
        /// Helper method to persist a instance of <see cref="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="csContext"></param>
        /// <param name="toPersist"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        Task PersistTAsync<T>(ICsContext csContext, T toPersist, string fileName);

        /// <summary>
        /// Executes the logic that all subsequent post-login processing steps of the CS-SDK:
        /// processing the login response, setting the CS-User context and persisting it.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="wasAppAlreadyRunning"></param>
        /// <param name="isAutoLogin"></param>
        /// <param name="currentCsViewNavigationRequestId"></param>
        /// <returns></returns>
        Task ProcessPostLoginAsync(
            ICsContext csContext,
            bool wasAppAlreadyRunning,
            bool isAutoLogin,
            Guid currentCsViewNavigationRequestId
        );

        /// <summary>
        /// Helper method to remove a persisted instance of <see cref="T"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="csContext"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        Task RemovePersistedTAsync<T>(ICsContext csContext, string fileName);

        /// <summary>
        /// Helper method to remove a persisted <see cref="CsUserLoginRequest"/> instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task RemovePersistedCsUserLoginRequestAsync(ICsContext csContext);

        /// <summary>
        /// Helper method to remove a persisted <see cref="CsUserLoginResponse"/> instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task RemovePersistedCsUserLoginResponseAsync(ICsContext csContext);

        /// <summary>
        /// Helper method to remove a persisted <see cref="CsWksCsUserContext"/> instance, one containing CS-SDK-related context info.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        Task RemovePersistedCsWksCsUserContextAsync(ICsContext csContext);

        /// <summary>
        /// Attempts to log the current user out. It returns false when the logout did not complete,
        /// and the navigation request Id ties the outcome to the view that started it.
        /// </summary>
        Task<bool> TryLogoutAsync(ICsContext csContext, Guid currentCsViewNavigationRequestId);

        /// <summary>
        /// Executes the logic that updates the current <see cref="CsUser"/> and, optionally,
        /// the c<see cref="CsLanguage"/>, then finally persists the object.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csActionContainer"></param>
        /// <returns></returns>
        Task UpdateAndPersistCsWksCsUserContextAsync(ICsContext csContext, csActionContainer csActionContainer);

        /// <summary>
        /// Executes the logic that validates a CS-User login request by using its email address and password:
        /// if both are provided and the password pass all logged validations, then true.
        /// Otherwise false.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="emailAddress"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<bool> ValidatePasswordAsync(ICsContext csContext, string emailAddress, string password);

        /// <summary>
        /// Returns a manager of this type bound to the calling action manager.
        /// </summary>
        ICsUserCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Builds a new user. The account state is required: verification, the count of incorrect
        /// logins, and the locked-out, blocked and active flags. Password, the registration request
        /// and the language are optional, and the time zone must be given by Id.
        /// </summary>
        Task<CsUser> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsUserTypeId,
            string FirstName,
            string LastName,
            string EmailAddress,
            Guid CsTimeZoneId,
            bool IsVerified,
            int IncorrectUserLoginCount,
            bool IsLockedOut,
            bool IsBlocked,
            bool IsActive,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            kr? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string Password = null,
            Guid? CsUserRegistrationRequestId = null,
            Guid? CsLanguageId = null);

        /// <summary>
        /// Adds or updates a user from text values, with every argument defaulting to an empty
        /// string. Type, registration request, language and time zone are named by code. The count
        /// of incorrect logins arrives as text, so it must parse as an int.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsUserTypeCodeAsString = "",
            string CsUserRegistrationRequestCodeAsString = "",
            string FirstNameAsString = "",
            string LastNameAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string CsLanguageCodeAsString = "",
            string CsTimeZoneCodeAsString = "",
            string IsVerifiedAsString = "",
            string IncorrectUserLoginCountAsString = "",
            string IsLockedOutAsString = "",
            string IsBlockedAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// Typed add-or-update. Here the related records are passed as codes rather than Ids, while
        /// the account flags and the count of incorrect logins are required values.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            kr PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string CsUserTypeCode,
            string CsUserRegistrationRequestCode,
            string FirstName,
            string LastName,
            string EmailAddress,
            string Password,
            string CsLanguageCode,
            string CsTimeZoneCode,
            bool IsVerified,
            int IncorrectUserLoginCount,
            bool IsLockedOut,
            bool IsBlocked,
            bool IsActive,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing user model from text values, in the same argument order as
        /// AddOrUpdateByStringParametersAsync.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsUserTypeCodeAsString = "",
            string CsUserRegistrationRequestCodeAsString = "",
            string FirstNameAsString = "",
            string LastNameAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string CsLanguageCodeAsString = "",
            string CsTimeZoneCodeAsString = "",
            string IsVerifiedAsString = "",
            string IncorrectUserLoginCountAsString = "",
            string IsLockedOutAsString = "",
            string IsBlockedAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        /// <summary>
        /// Each of the following methods resolves one referenced record from its Id on the user,
        /// stores it on the matching Selected property, and returns it.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUser csModelT);
        Task<CsUserType> UpdateAndGetSelected_CsUserTypeId_CsUserTypeAsync(ICsContext csContext, ICsUser csModelT);
        Task<CsUserRegistrationRequest> UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsUser csModelT);
        Task<CsLanguage> UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsUser csModelT);
        Task<CsTimeZone> UpdateAndGetSelected_CsTimeZoneId_CsTimeZoneAsync(ICsContext csContext, ICsUser csModelT);

        #endregion

        #endregion
    }
}
