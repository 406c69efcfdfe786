/*
 * Declares a UI view definition: an optional primary concept; navigation, single and multiple view
 * names; a maximum width enum; a background image url; and a group of display and access flags.
 * The concept link is held as a nullable id, a settable model and an async resolver.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsView : ICsModelT<ICsView>, ICsModel
    {
        /// <summary>
        /// PrimaryCsConceptId is nullable, unlike the Guid links elsewhere here, so a view can
        /// exist with no primary concept.
        /// </summary>
        Guid? PrimaryCsConceptId { get; set; }
        Models.CsConcept Selected_PrimaryCsConceptId_CsConcept { get; set; }
        Task<ICsConcept> Selected_PrimaryCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        string AppNavigationName { get; set; }
        string AppViewName { get; set; }
        string AppMultipleViewName { get; set; }
        bool IsInitialView { get; set; }
        CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum { get; set; }
        bool IsPreGeneratedView { get; set; }
        bool IsDynamicView { get; set; }
        bool IsPostLoginView { get; set; }
        bool IsAppBarAvailable { get; set; }
        bool IsAppMenuAvailable { get; set; }
        bool IsLoginRequiredToAccess { get; set; }
        bool IsActive { get; set; }
        string AppViewBackgroundImageUrl { get; set; }

        /// <summary>
        /// Among the view's own fields, only the three names and IsInitialView have string
        /// parameters. The other flags, the width enum and the background url cannot be set through
        /// this method.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string PrimaryCsConceptCodeAsString = "", string AppNavigationNameAsString = "", string AppViewNameAsString = "", string AppMultipleViewNameAsString = "", string IsInitialViewAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
