/*
 * Declares the typed contract for view records, which carry layout width, a primary concept,
 * navigation and display names, an optional background image URL and a set of flags. Those flags
 * cover generation, initial or post-login use, app bar and menu availability, login requirement
 * and activity. Besides the usual ways to build, store and populate a record, the manager looks up
 * a view by its primary concept or by its initial-view flag. The GetModelT lookups return the view
 * through its interface and take initSelectedAndUiProperties as a flag. Two sub-model methods
 * return a CsConcept, one for the view's own concept and one for its primary concept.
 */
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Binds the generic action manager to CsView, so the inherited members and the lookups below
    /// work on that model.
    /// </summary>
    public interface ICsViewCsActionManagerT : ICsActionManagerT<CsView>
    {
        /// <summary>
        /// Returns a single view, not a list, for a primary concept Guid;
        /// initSelectedAndUiProperties is a flag the caller sets for this lookup.
        /// </summary>
        Task<ICsView> GetModelTByPrimaryCsConceptIdAsync(ICsContext csContext, Guid primaryCsConceptId, bool initSelectedAndUiProperties);
        /// <summary>
        /// Searches by the boolean IsInitialView and returns a single ICsView, so the call gives
        /// one view even if several share the same flag value.
        /// </summary>
        Task<ICsView> GetModelTByIsInitialViewAsync(ICsContext csContext, bool isInitialView, bool initSelectedAndUiProperties);

        //This is so that we can get in code, with just "csModel.GetCsActionManager()", back to the ICsModelT implementation class methods
        ICsViewCsActionManagerT WithT(ICsActionManager callingCsActionManager);

        /// <summary>
        /// CsUiMaxWidthEnum, the primary concept id, the three names and eight flags are required.
        /// AppViewBackgroundImageUrl sits last among the optional arguments, after the timestamps,
        /// but in the middle of the lists in the other overloads. It returns the concrete CsView.
        /// </summary>
        Task<CsView> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, System.DateTime? utcNow, CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum, System.Guid PrimaryCsConceptId, string AppNavigationName, string AppViewName, string AppMultipleViewName, bool IsPreGeneratedView, bool IsDynamicView, bool IsInitialView, bool IsPostLoginView, bool IsAppBarAvailable, bool IsAppMenuAvailable, bool IsLoginRequiredToAccess, bool IsActive, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, System.DateTime? CreationDateTimeUtc = null, System.DateTime? LastModifiedDateTimeUtc = null, string AppViewBackgroundImageUrl = null);
        /// <summary>
        /// Every flag arrives as its own text field, and the primary concept is named by code; any
        /// field left out stays "", so callers name the ones they pass.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync
        (
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string CsUiMaxWidthEnumAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string PrimaryCsConceptCodeAsString = "",
            string AppNavigationNameAsString = "",
            string AppViewNameAsString = "",
            string AppMultipleViewNameAsString = "",
            string AppViewBackgroundImageUrlAsString = "",
            string IsPreGeneratedViewAsString = "",
            string IsDynamicViewAsString = "",
            string IsInitialViewAsString = "",
            string IsPostLoginViewAsString = "",
            string IsAppBarAvailableAsString = "",
            string IsAppMenuAvailableAsString = "",
            string IsLoginRequiredToAccessAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );
        /// <summary>
        /// Eight bools follow one another here, so a positional call that swaps two compiles
        /// without error; named arguments keep them apart. Only IsNew may be null, and the parent
        /// and createCsDeviceDataRecords come last.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync
        (
            ICsContext csContext,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string CsConceptCode,
            CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string PrimaryCsConceptCode,
            string AppNavigationName,
            string AppViewName,
            string AppMultipleViewName,
            string AppViewBackgroundImageUrl,
            bool IsPreGeneratedView,
            bool IsDynamicView,
            bool IsInitialView,
            bool IsPostLoginView,
            bool IsAppBarAvailable,
            bool IsAppMenuAvailable,
            bool IsLoginRequiredToAccess,
            bool IsActive,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords
        );
        /// <summary>
        /// Applies the same text fields as the string overload to the csModel passed in and returns
        /// no model, so any result is read back from that instance.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsModel csModel,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string CsUiMaxWidthEnumAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string PrimaryCsConceptCodeAsString = "",
            string AppNavigationNameAsString = "",
            string AppViewNameAsString = "",
            string AppMultipleViewNameAsString = "",
            string AppViewBackgroundImageUrlAsString = "",
            string IsPreGeneratedViewAsString = "",
            string IsDynamicViewAsString = "",
            string IsInitialViewAsString = "",
            string IsPostLoginViewAsString = "",
            string IsAppBarAvailableAsString = "",
            string IsAppMenuAvailableAsString = "",
            string IsLoginRequiredToAccessAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
        );

        //sub-models
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsView csModelT);

        /// <summary>
        /// Returns the same CsConcept type as the method above but follows PrimaryCsConceptId, not
        /// the view's own CsConceptId; the two may point to different concepts.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_PrimaryCsConceptId_CsConceptAsync(ICsContext csContext, ICsView csModelT);
    }
}
