/*
 * Declares the typed contract for creating, storing and looking up user registration requests, on
 * top of the generic action manager for CsUserRegistrationRequest. A record can be built in three
 * ways. GetNewTAsync takes typed values and refers to the data region and language by Guid.
 * AddOrUpdateByParametersAsync takes typed values but refers to the concept, data region and
 * language by code strings. AddOrUpdateByStringParametersAsync takes every field as text.
 * PopulateFromStringValuesAsync accepts the same text fields for a model the caller already holds,
 * and the UpdateAndGetSelected methods return the related concept, data region or language of a
 * request.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserRegistrationRequestCsActionManagerT : ICsActionManagerT<CsUserRegistrationRequest>
    {
        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsUserRegistrationRequestCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Looks up by the request's Guid and answers only yes or no;
        /// GetByCsUserRegistrationRequestIdAsync on the response manager is the matching call that
        /// returns the response itself.
        /// </summary>
        Task<bool> HasCsUserRegistrationResponseAsync(ICsContext csContext, System.Guid csUserRegistrationRequestId);
        /// <summary>
        /// Required values come first and the optional ones follow with null defaults, so Password
        /// and PasswordConfirm can be left out. Id, CsConceptId, the database enum and both
        /// timestamps are nullable here, which lets the caller leave them unset. It returns the
        /// concrete CsUserRegistrationRequest, whereas the AddOrUpdate overloads return only
        /// ICsModel and need a cast to reach request fields.
        /// </summary>
        Task<CsUserRegistrationRequest> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, System.Guid CsDataRegionId, string WorkspaceName, string FirstName, string LastName, string EmailAddress, System.Guid CsLanguageId, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null, string Password = null, string PasswordConfirm = null);
        /// <summary>
        /// Every field after utcNow defaults to "", so a caller passes only the columns it has, by
        /// name. An omitted field and one given as "" are indistinguishable to the implementation.
        /// IsNewAsString is the text form of the nullable IsNew flag in the typed overload.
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
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDataRegionCodeAsString = "",
            string WorkspaceNameAsString = "",
            string FirstNameAsString = "",
            string LastNameAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string PasswordConfirmAsString = "",
            string CsLanguageCodeAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// The parent model and createCsDeviceDataRecords come last here but right after csContext
        /// in the other overloads, so positional calls must follow each list separately. Except for
        /// IsNew, which is bool?, all values are non-nullable, so Id and both timestamps must
        /// always be supplied.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsDataRegionCode,
            string WorkspaceName,
            string FirstName,
            string LastName,
            string EmailAddress,
            string Password,
            string PasswordConfirm,
            string CsLanguageCode,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Takes an existing csModel instead of a parent and returns no model, so whatever it does
        /// applies to the instance the caller passes in; its text fields match
        /// AddOrUpdateByStringParametersAsync one for one.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDataRegionCodeAsString = "",
            string WorkspaceNameAsString = "",
            string FirstNameAsString = "",
            string LastNameAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string PasswordConfirmAsString = "",
            string CsLanguageCodeAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserRegistrationRequest csModelT);
        /// <summary>
        /// Like the concept method above, each of these takes the request through its interface and
        /// returns the concrete model that the Guid property named in the method refers to.
        /// </summary>
        Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsUserRegistrationRequest csModelT);
        Task<CsLanguage> UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsUserRegistrationRequest csModelT);
    }
}
