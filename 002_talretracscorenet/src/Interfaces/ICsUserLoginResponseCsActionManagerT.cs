/*
 * Declares the typed action-manager contract for CsUserLoginResponse, which ties a login request
 * to a data region, a user, a success flag and an optional message. Beyond the shared create,
 * add-or-update, populate and selected-reference members, it looks up a response by its
 * login-request Id. Four references can be resolved: the request, the concept, the data region and
 * the user.
 */
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using kr=talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Class that manages the persistence of a <see cref="CsUserLoginResponse"/> in a persistence layer <see cref="ICsPersistenceManager"/>,
    /// typically storage 'owned' by a CS-SDK client (<see cref="kr.ClientOwned"/>)  or the CS-SDK server (<see cref="kr.ServerOwned"/>)
    /// </summary>
    public interface ICsUserLoginResponseCsActionManagerT : ICsActionManagerT<CsUserLoginResponse>
    {
        #region Methods

        /// <summary>
        /// Method that retrieves a T instance using a CS-User login request Id as filter.
        /// </summary>
        /// <returns></returns>
        Task<ICsUserLoginResponse> GetByCsUserLoginRequestIdAsync(ICsContext csContext, Guid csUserLoginRequestId);

        /// <summary>
        /// Returns this interface type, so callers can chain into the response-specific members.
        /// </summary>
        ICsUserLoginResponseCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// CsUserLoginRequestId, CsDataRegionId, CsUserId and IsUserLoginSuccessful are required.
        /// LoginMessage, the only other model-specific value besides the shared Code, Id, concept,
        /// database and timestamp fields, defaults to null.
        /// </summary>
        Task<CsUserLoginResponse> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsUserLoginRequestId,
            Guid CsDataRegionId,
            Guid CsUserId,
            bool IsUserLoginSuccessful,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            Guid? CsConceptId = null,
            kr? PersistenceCsDatabaseEnum = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string LoginMessage = null);

        /// <summary>
        /// String form: the login request, data region and user are given by code.
        /// CsUserLoginRequestCodeAsString comes before CsConceptCodeAsString, an order unlike the
        /// sibling managers.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsUserLoginRequestCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDataRegionCodeAsString = "",
            string CsUserCodeAsString = "",
            string IsUserLoginSuccessfulAsString = "",
            string LoginMessageAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        /// <summary>
        /// Typed form with every model value required except IsNew; the request, region and user
        /// are codes here, while GetNewTAsync takes them as Guids.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsUserLoginRequestCode,
            string CsConceptCode,
            kr PersistenceCsDatabaseEnum,
            string CsDataRegionCode,
            string CsUserCode,
            bool IsUserLoginSuccessful,
            string LoginMessage,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords);

        /// <summary>
        /// Returns a plain Task, so any effect lands on the passed csModel or elsewhere. Its string
        /// parameters match the string add-or-update method one for one.
        /// </summary>
        Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsUserLoginRequestCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsDataRegionCodeAsString = "",
            string CsUserCodeAsString = "",
            string IsUserLoginSuccessfulAsString = "",
            string LoginMessageAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "");

        #region SelectedProperty-related

        /// <summary>
        /// Resolves CsUserLoginRequestId, the link back to the request that
        /// GetByCsUserLoginRequestIdAsync filters on.
        /// </summary>
        Task<CsUserLoginRequest> UpdateAndGetSelected_CsUserLoginRequestId_CsUserLoginRequestAsync(ICsContext csContext, ICsUserLoginResponse csModelT);
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserLoginResponse csModelT);
        Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsUserLoginResponse csModelT);
        /// <summary>
        /// Resolves CsUserId to a CsUser. CsUserId is a required Guid in GetNewTAsync even when
        /// IsUserLoginSuccessful is false.
        /// </summary>
        Task<CsUser> UpdateAndGetSelected_CsUserId_CsUserAsync(ICsContext csContext, ICsUserLoginResponse csModelT);

        #endregion

        #endregion
    }
}
