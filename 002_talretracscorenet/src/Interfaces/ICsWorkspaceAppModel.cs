/*
 * App model that belongs to a workspace. It exposes the workspace id, marked with the ForeignKey
 * attribute, and an async resolver that returns the ICsWorkspace from a context and an existing
 * connection container.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsWorkspaceAppModel : ICsAppModel
    {
        [ForeignKey]
        Guid CsWorkspaceId { get; set; }
        Task<ICsWorkspace> Selected_CsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
    }
}
