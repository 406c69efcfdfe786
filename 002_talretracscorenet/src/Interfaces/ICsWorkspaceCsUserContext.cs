/*
 * Declares a record tied to one workspace membership. It exposes the membership id and an async
 * resolver returning the ICsWorkspaceCsUser. As a workspace app model, it also carries the
 * workspace link.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWorkspaceCsUserContext : ICsModelT<ICsWorkspaceCsUserContext>, ICsModel, ICsWorkspaceAppModelT<ICsWorkspaceCsUserContext>, ICsWorkspaceAppModel, ICsAppModel
    {
        Guid CsWorkspaceCsUserId { get; set; }
        Task<ICsWorkspaceCsUser> Selected_CsWorkspaceCsUserId_CsWorkspaceCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The populate method takes both the workspace and the membership by code.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWorkspaceCodeAsString = "", string CsWorkspaceCsUserCodeAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
