/*
 * Declares a section inside a view: its parent view, a section type enum, the concept it is
 * attached to, a filtering concept aspect, an order number, active and multi-selection flags, and
 * two strings naming a layout class and a data query key. Each link carries an id, a settable
 * Selected_ model and an async resolver taking a context and an existing connection container.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsViewSection : ICsModelT<ICsViewSection>, ICsModel
    {
        Guid CsViewId { get; set; }
        Models.CsView Selected_CsViewId_CsView { get; set; }
        Task<ICsView> Selected_CsViewId_CsViewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum { get; set; }

        Guid AppViewSectionCsConceptId { get; set; }
        Models.CsConcept Selected_AppViewSectionCsConceptId_CsConcept { get; set; }
        Task<ICsConcept> Selected_AppViewSectionCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// FilterAppViewSectionCsConceptAspect holds an id even though its name lacks the Id
        /// suffix; its Selected_ property and resolver link it to a CsConceptAspect.
        /// </summary>
        Guid FilterAppViewSectionCsConceptAspect { get; set; }
        Models.CsConceptAspect Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect { get; set; }
        Task<ICsConceptAspect> Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        string AppViewSectionName { get; set; }
        int ViewSectionOrder { get; set; }
        bool IsActive { get; set; }
        bool IsMultiSelectionEnabled { get; set; }
        /// <summary>
        /// These two values are plain strings naming a class and a query key, so a name that
        /// matches nothing is not caught at compile time.
        /// </summary>
        string LayoutCsViewSectionRelationTClassName { get; set; }
        string FilterCsDataManagerCsDataQueryKey { get; set; }

        /// <summary>
        /// Takes the view, the section concept and the filter aspect by code, and the type enum as
        /// text. The order, the two flags and the two string keys have no parameter here.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CsViewCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsViewSectionTypeEnumAsString = "", string AppViewSectionCsConceptCodeAsString = "", string FilterAppViewSectionCsConceptAspectCodeAsString = "", string AppViewSectionNameAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
