/*
 * Declares a user's membership in a workspace: the user, a licence, approval state with its
 * approver and time, and offline-mode and active flags. The approval time is held once in
 * IsApprovedDateTime. Three related members (a settable LT value, a text description and a
 * TimeSpan) carry JsonIgnore and both persistence-ignore attributes, so Newtonsoft leaves them out
 * of JSON.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWorkspaceCsUser : ICsModelT<ICsWorkspaceCsUser>, ICsModel, ICsWorkspaceAppModelT<ICsWorkspaceCsUser>, ICsWorkspaceAppModel, ICsAppModel
    {
        Guid CsUserId { get; set; }
        Task<ICsUser> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid CsLicenceId { get; set; }
        Task<ICsLicence> Selected_CsLicenceId_CsLicenceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid IsApprovedByCsUserId { get; set; }
        Task<ICsLicence> Selected_IsApprovedByCsUserId_CsLicenceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        bool IsAppOfflineModeAllowed { get; set; }
        bool IsActive { get; set; }
        bool IsApproved { get; set; }

        /// <summary>
        /// Among the approval time members, this is the only one without the ignore attributes
        /// below.
        /// </summary>
        DateTime IsApprovedDateTime { get; set; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        DateTime IsApprovedDateTimeLT { get; set; }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        string IsApprovedDateTimeLTDescribed { get; }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        TimeSpan IsApprovedDateTimeLTTimeSpan { get;  }

        /// <summary>
        /// Takes the user, workspace, licence and approver by code. IsApprovedDateTimeAsString sits
        /// between the two timestamp parameters, so positional callers must follow this order.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsUserCodeAsString = "", string CsWorkspaceCodeAsString = "", string CsLicenceCodeAsString = "", string IsApprovedByCsUserCodeAsString = "", string IsAppOfflineModeAllowedAsString = "", string IsActiveAsString = "", string IsApprovedAsString = "", string CreationDateTimeUTCAsString = "", string IsApprovedDateTimeAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
