/*
 * Declares the result record for a login attempt: links to the login request it answers, to a data
 * region and to a user, plus a success flag and a message. Each link is exposed three ways: a Guid
 * id, a settable Selected_ property holding the concrete Models object, and an async resolver
 * returning the interface type.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserLoginResponse : ICsModelT<ICsUserLoginResponse>, ICsModel
    {
        Guid CsUserLoginRequestId { get; set; }
        Models.CsUserLoginRequest Selected_CsUserLoginRequestId_CsUserLoginRequest { get; set; }
        /// <summary>
        /// Like the other two resolvers here, this one takes the caller's context and existing
        /// connection container.
        /// </summary>
        Task<ICsUserLoginRequest> Selected_CsUserLoginRequestId_CsUserLoginRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid CsDataRegionId { get; set; }
        Models.CsDataRegion Selected_CsDataRegionId_CsDataRegion { get; set; }
        Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid CsUserId { get; set; }
        Models.CsUser Selected_CsUserId_CsUser { get; set; }
        Task<ICsUser> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        bool IsUserLoginSuccessful { get; set; }
        string LoginMessage { get; set; }

        /// <summary>
        /// Linked records arrive as code strings, not ids. CsUserLoginRequestCodeAsString comes
        /// before PersistenceCsDatabaseEnumAsString in the list, so any positional call must keep
        /// this order.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsUserLoginRequestCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string CsUserCodeAsString = "", string IsUserLoginSuccessfulAsString = "", string LoginMessageAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
