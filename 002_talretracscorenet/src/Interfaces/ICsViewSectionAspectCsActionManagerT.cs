using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace talretra.cs.core.net.Interfaces
{

    /** This interface wraps the CsActionManager for an object of 
   * CsViewSectionAspect. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsViewSectionAspect 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsViewSectionAspect.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csViewSectionAspectCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsViewSectionAspectCsActionManagerT : ICsActionManagerT<CsViewSectionAspect>
    {
        /// <summary>
        /// Returns the aspects of one view section. initSelectedAndUiProperties is passed through
        /// with the call and controls initialisation of the returned models.
        /// </summary>
        Task<List<ICsViewSectionAspect>> GetModelsTByCsViewSectionIdAsync(ICsContext csContext
            , Guid csViewSectionId
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Same lookup as above, narrowed by the IsShownOnRelationView flag. Passing false returns
        /// the aspects that are hidden on relation views.
        /// </summary>
        Task<List<ICsViewSectionAspect>> GetModelsTByCsViewSectionIdAndIsShownOnRelationViewAsync(ICsContext csContext
            , Guid csViewSectionId
            , bool isShownOnRelationView
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Binds to the calling manager so that parallel managers on the same aspect type do not
        /// affect each other. Route every caller's work through the returned instance.
        /// </summary>
        ICsViewSectionAspectCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsViewSectionAspectManager-Methods

        /// <summary>
        /// Creates an aspect in memory. Column number and order are required ints.
        /// OverridedCsActionName and CsActionId are optional and are left unset when omitted.
        /// </summary>
        Task<CsViewSectionAspect> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsViewSectionId, Guid AppViewSectionCsConceptAspectId, bool IsShownOnView, bool IsShownOnRelationView, bool IsCsActionButtonVisible, int AppViewSectionAspectColumnNo, int AppViewSectionAspectOrder, bool IsActive, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Guid? CsConceptId = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default, string OverridedCsActionName = default, Guid? CsActionId = default);

        /// <summary>
        /// Text entry point. Numeric and boolean fields also arrive as strings. Each field defaults
        /// to empty, so a caller can pass only the fields it has.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string AppViewSectionCsConceptAspectCodeAsString = "", string IsShownOnViewAsString = "", string IsShownOnRelationViewAsString = "", string IsCsActionButtonVisibleAsString = "", string CsActionCodeAsString = "", string OverridedCsActionNameAsString = "", string AppViewSectionAspectColumnNoAsString = "", string AppViewSectionAspectOrderAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed form. The section, the concept aspect and the action are referenced by code rather
        /// than by id. The action code goes together with OverridedCsActionName, which renames that
        /// action for this aspect.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string CsViewSectionCode, string AppViewSectionCsConceptAspectCode, bool IsShownOnView, bool IsShownOnRelationView, bool IsCsActionButtonVisible, string CsActionCode, string OverridedCsActionName, int AppViewSectionAspectColumnNo, int AppViewSectionAspectOrder, bool IsActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing model from strings, using the same field set as the string
        /// add-or-update above.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string AppViewSectionCsConceptAspectCodeAsString = "", string IsShownOnViewAsString = "", string IsShownOnRelationViewAsString = "", string IsCsActionButtonVisibleAsString = "", string CsActionCodeAsString = "", string OverridedCsActionNameAsString = "", string AppViewSectionAspectColumnNoAsString = "", string AppViewSectionAspectOrderAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSectionAspect csModelT);

        Task<CsViewSection> UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsViewSectionAspect csModelT);

        /// <summary>
        /// Resolves AppViewSectionCsConceptAspectId, the concept aspect this section aspect
        /// presents.
        /// </summary>
        Task<CsConceptAspect> UpdateAndGetSelected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsViewSectionAspect csModelT);

        /// <summary>
        /// Resolves the action attached to the aspect's button, set through CsActionId.
        /// </summary>
        Task<CsAction> UpdateAndGetSelected_CsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionAspect csModelT);
        #endregion IcsViewSectionAspectManager-Methods
    }
}
