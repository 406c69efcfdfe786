/*
 * Declares an action placed on a view section: its horizontal position, the section and action it
 * links, a second action link named RestrictForCsActionId, an order, an override name and an
 * active flag. Every link carries an id, a Selected_ model and an async resolver.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewSectionCsAction : ICsModelT<ICsViewSectionCsAction>, ICsModel
    {
        CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum { get; set; }
        Guid CsViewSectionId { get; set; }
        Models.CsViewSection Selected_CsViewSectionId_CsViewSection { get; set; }
        Task<ICsViewSection> Selected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid CsActionId { get; set; }
        Models.CsAction Selected_CsActionId_CsAction { get; set; }
        Task<ICsAction> Selected_CsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// RestrictForCsActionId is a second link to the same CsAction type, with its own Selected_
        /// property and resolver.
        /// </summary>
        Guid RestrictForCsActionId { get; set; }
        Models.CsAction Selected_RestrictForCsActionId_CsAction { get; set; }
        Task<ICsAction> Selected_RestrictForCsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        int AppViewSectionCsActionOrder { get; set; }
        string OverridedCsActionName { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// The parameter order does not follow the member order. The position enum comes before
        /// CsConceptCodeAsString, and OverridedCsActionNameAsString sits between the creation and
        /// last-modified timestamps, so positional callers must match it. IsActive has no
        /// parameter.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsActionHorizontalPositionEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsActionCodeAsString = "", string RestrictForCsActionCodeAsString = "", string AppViewSectionCsActionOrderAsString = "", string CreationDateTimeUTCAsString = "", string OverridedCsActionNameAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
