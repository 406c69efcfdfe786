/*
 * Declares the shape of a login request: email, password, a remembered-response flag, a data
 * region and an MFA login request id, plus a string AuthenticatedMfaCsUser next to a method
 * returning an MfaCsUser object. The string-based populate method names the region by code rather
 * than by id, and it takes no value for AuthenticatedMfaCsUser.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserLoginRequest : ICsModelT<ICsUserLoginRequest>, ICsModel
    {
        string AuthenticatedMfaCsUser { get; set; }
        MfaCsUser GetAuthenticatedMfaCsUser();

        Guid CsDataRegionId { get; set; }
        Models.CsDataRegion Selected_CsDataRegionId_CsDataRegion { get; set; }
        /// <summary>
        /// The region link appears twice: as a settable Selected_ property of the concrete Models
        /// type, and as this resolver, which returns the interface type from the caller's context
        /// and existing connection container.
        /// </summary>
        Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        string EmailAddress { get; set; }
        string Password { get; set; }
        Guid MfaCsUserLoginRequestId { get; set; }
        bool IsResponseRemembered { get; set; }

        /// <summary>
        /// Every parameter after IsNewAsString defaults to an empty string, so callers name only
        /// the values they have; utcNow is supplied by the caller.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string EmailAddressAsString = "", string PasswordAsString = "", string MfaCsUserLoginRequestIdAsString = "", string IsResponseRememberedAsString = "", string IsPartOfCsAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
