/*
 * Declares how one concept aspect appears inside a view section: its order and column number,
 * whether it shows on the view and on relation views, whether an action button is visible, an
 * override name for that action, and an active flag. Links to the section and to the concept
 * aspect each carry an id, a Selected_ model and an async resolver.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewSectionAspect : ICsModelT<ICsViewSectionAspect>, ICsModel
    {
        Guid CsViewSectionId { get; set; }
        Models.CsViewSection Selected_CsViewSectionId_CsViewSection { get; set; }
        Task<ICsViewSection> Selected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        Guid AppViewSectionCsConceptAspectId { get; set; }
        Models.CsConceptAspect Selected_AppViewSectionCsConceptAspectId_CsConceptAspect { get; set; }
        Task<ICsConceptAspect> Selected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        int AppViewSectionAspectOrder { get; set; }
        /// <summary>
        /// CsActionId has a Selected_ model property, declared further down, but no async resolver,
        /// unlike the section and concept aspect links.
        /// </summary>
        Guid CsActionId { get; set; }
        bool IsShownOnView { get; set; }
        bool IsShownOnRelationView { get; set; }
        bool IsCsActionButtonVisible { get; set; }
        int AppViewSectionAspectColumnNo { get; set; }
        bool IsActive { get; set; }
        string OverridedCsActionName { get; set; }
        Models.CsAction Selected_CsActionId_CsAction { get; set; }

        /// <summary>
        /// Among this record's own fields, only the section, the concept aspect (both by code) and
        /// the order have parameters. The display flags, column number, action and override name
        /// cannot be set through this method.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string AppViewSectionCsConceptAspectCodeAsString = "", string AppViewSectionAspectOrderAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
