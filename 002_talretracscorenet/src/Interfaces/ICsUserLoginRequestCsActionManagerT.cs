/*
 * Declares the typed action-manager contract for CsUserLoginRequest, which holds an email address,
 * an optional password, a data-region reference and an optional MFA login-request Id. It adds
 * GetAuthenticatedMfaCsUserAsync, which takes a login request and returns an MfaCsUser. The shared
 * create, add-or-update, populate and selected-reference members cover the concept and the data
 * region.
 */
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsUserLoginRequest"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsUserLoginRequestCsActionManagerT : ICsActionManagerT<CsUserLoginRequest>
    {
        #region Methods

        /// <summary>
        /// Takes the request as ICsUserLoginRequest rather than the concrete model, and returns the
        /// concrete MfaCsUser type.
        /// </summary>
        Task<MfaCsUser> GetAuthenticatedMfaCsUserAsync(ICsContext csContext, ICsUserLoginRequest csUserLoginRequest);

        /// <summary>
        /// Returns ICsUserLoginRequestCsActionManagerT, so a chain can go on into the login-request
        /// members.
        /// </summary>
        ICsUserLoginRequestCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// CsDataRegionId, EmailAddress and IsResponseRemembered are required. Password, IsPartOfCs
        /// and MfaCsUserLoginRequestId are optional and default to null.
        /// </summary>
        Task<CsUserLoginRequest> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsDataRegionId,
            string EmailAddress,
            bool IsResponseRemembered,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            kr? PersistenceCsDatabaseEnum = null,
            bool? IsPartOfCs = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string Password = null,
            Guid? MfaCsUserLoginRequestId = null);

        /// <summary>
        /// String form: the data region is named by code, but MfaCsUserLoginRequestIdAsString
        /// carries an Id rather than a code, making it the one reference given differently here.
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
            string CsDataRegionCodeAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string MfaCsUserLoginRequestIdAsString = "",
            string IsResponseRememberedAsString = "",
            string IsPartOfCsAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// MfaCsUserLoginRequestId is a non-nullable Guid and IsPartOfCs a plain bool here,
        /// although both are nullable in GetNewTAsync, so callers must supply a value for each.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            kr PersistenceCsDatabaseEnum,
            string CsDataRegionCode,
            string EmailAddress,
            string Password,
            Guid MfaCsUserLoginRequestId,
            bool IsResponseRemembered,
            bool IsPartOfCs,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords);

        /// <summary>
        /// Populates an existing csModel from strings, using the same parameter names and order as
        /// AddOrUpdateByStringParametersAsync.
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
            string CsDataRegionCodeAsString = "",
            string EmailAddressAsString = "",
            string PasswordAsString = "",
            string MfaCsUserLoginRequestIdAsString = "",
            string IsResponseRememberedAsString = "",
            string IsPartOfCsAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserLoginRequest csModelT);
        /// <summary>
        /// Resolves the data-region reference to a CsDataRegion; the concept has its own method on
        /// the line above.
        /// </summary>
        Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsUserLoginRequest csModelT);

        #endregion

        #endregion
    }
}
