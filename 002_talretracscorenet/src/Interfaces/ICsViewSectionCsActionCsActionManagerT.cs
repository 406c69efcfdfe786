using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{

    /** This interface wraps the CsActionManager for an object of 
   * CsViewSectionCsAction. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsViewSectionCsAction 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsViewSectionCsAction.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csViewSectionCsActionCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsViewSectionCsActionCsActionManagerT : ICsActionManagerT<CsViewSectionCsAction>
    {
        /// <summary>
        /// Returns the actions of one view section. initSelectedAndUiProperties is passed through
        /// with the call and controls initialisation of the returned models.
        /// </summary>
        Task<List<ICsViewSectionCsAction>> GetModelsTByCsViewSectionIdAsync(ICsContext csContext
            , Guid csViewSectionId
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Returns the instance bound to the calling manager. Use it for every caller so that
        /// parallel managers stay independent.
        /// </summary>
        ICsViewSectionCsActionCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsViewSectionCsActionManager-Methods

        /// <summary>
        /// Creates a section action in memory. CsActionId is the action that is shown.
        /// RestrictForCsActionId is a second, separate action reference. Order and horizontal
        /// position are required.
        /// </summary>
        Task<CsViewSectionCsAction> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsViewSectionId, Guid CsActionId, Guid RestrictForCsActionId, int AppViewSectionCsActionOrder, bool IsActive, CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Guid? CsConceptId = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default, string OverridedCsActionName = default);

        /// <summary>
        /// String entry point. The field order here differs from GetNewTAsync, for example
        /// CreationDateTimeUtc comes before RestrictForCsActionCode. Use named arguments to avoid
        /// mixing up fields.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string CsActionCodeAsString = "", string OverridedCsActionNameAsString = "", string CreationDateTimeUtcAsString = "", string RestrictForCsActionCodeAsString = "", string AppViewSectionCsActionOrderAsString = "", string IsActiveAsString = "", string LastModifiedDateTimeUtcAsString = "", string CsActionHorizontalPositionEnumAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed form with related records given by code. The parameter order matches the string
        /// overload, not GetNewTAsync.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, string CsViewSectionCode, string CsActionCode, string OverridedCsActionName, DateTime CreationDateTimeUtc, string RestrictForCsActionCode, int AppViewSectionCsActionOrder, bool IsActive, DateTime LastModifiedDateTimeUtc, CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing model from strings, using the same field order as the string overload.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionCodeAsString = "", string CsActionCodeAsString = "", string OverridedCsActionNameAsString = "", string CreationDateTimeUtcAsString = "", string RestrictForCsActionCodeAsString = "", string AppViewSectionCsActionOrderAsString = "", string IsActiveAsString = "", string LastModifiedDateTimeUtcAsString = "", string CsActionHorizontalPositionEnumAsString = "", string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSectionCsAction csModelT);

        Task<CsViewSection> UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT);

        Task<CsAction> UpdateAndGetSelected_CsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT);

        /// <summary>
        /// Resolves the RestrictForCsActionId reference, which is distinct from the displayed
        /// action that CsActionId resolves.
        /// </summary>
        Task<CsAction> UpdateAndGetSelected_RestrictForCsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT);
        #endregion IcsViewSectionCsActionManager-Methods
    }
}
