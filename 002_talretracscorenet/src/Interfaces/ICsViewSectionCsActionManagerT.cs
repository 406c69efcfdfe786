using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace talretra.cs.core.net.Interfaces
{

    /** This interface wraps the CsActionManager for an object of 
   * CsViewSection. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsViewSection 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsViewSection.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csViewSectionCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsViewSectionCsActionManagerT : ICsActionManagerT<CsViewSection>
    {
        /// <summary>
        /// Returns every section of one view. initSelectedAndUiProperties is passed through with
        /// the call and controls initialisation of the returned models.
        /// </summary>
        Task<List<ICsViewSection>> GetModelsTByCsViewIdAsync(ICsContext csContext
            , Guid csViewId
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Returns a single section, found by the pair of view id and section concept id.
        /// </summary>
        Task<ICsViewSection> GetModelTByCsViewIdAndAppViewSectionCsConceptIdAsync(ICsContext csContext
            , Guid csViewId
            , Guid appViewSectionCsConceptId
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Binds to the calling manager so that client, server and workspace managers working on
        /// sections do not affect each other.
        /// </summary>
        ICsViewSectionCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsViewSectionManager-Methods

        /// <summary>
        /// Creates a section in memory. Type, concept, order and the flags are required. The layout
        /// class name, the filter query key, the section name and the filter aspect are optional.
        /// </summary>
        Task<CsViewSection> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsViewId, CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum, Guid CsViewSectionCsConceptId, int ViewSectionOrder, bool IsActive, bool IsMultiSelectionEnabled, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Guid? CsConceptId = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default, string LayoutCsViewSectionRelationTClassName = default, string FilterCsDataManagerCsDataQueryKey = default, string ViewSectionName = default, Guid? FilterCsViewSectionCsConceptAspectId = default);

        /// <summary>
        /// Text entry point. CsViewCode comes before the persistence field here, unlike in the
        /// other managers' overloads. Each field defaults to an empty string.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsViewCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionTypeEnumAsString = "", string CsViewSectionCsConceptCodeAsString = "", string LayoutCsViewSectionRelationTClassNameAsString = "", string FilterCsViewSectionCsConceptAspectCodeAsString = "", string FilterCsDataManagerCsDataQueryKeyAsString = "", string ViewSectionNameAsString = "", string ViewSectionOrderAsString = "", string IsActiveAsString = "", string IsMultiSelectionEnabledAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed form. The view, the concepts and the filter aspect are referenced by code.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsViewCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum, string CsViewSectionCsConceptCode, string LayoutCsViewSectionRelationTClassName, string FilterCsViewSectionCsConceptAspectCode, string FilterCsDataManagerCsDataQueryKey, string ViewSectionName, int ViewSectionOrder, bool IsActive, bool IsMultiSelectionEnabled, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing model from strings, using the same field order as the string overload.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsViewCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionTypeEnumAsString = "", string CsViewSectionCsConceptCodeAsString = "", string LayoutCsViewSectionRelationTClassNameAsString = "", string FilterCsViewSectionCsConceptAspectCodeAsString = "", string FilterCsDataManagerCsDataQueryKeyAsString = "", string ViewSectionNameAsString = "", string ViewSectionOrderAsString = "", string IsActiveAsString = "", string IsMultiSelectionEnabledAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        Task<CsView> UpdateAndGetSelected_CsViewId_CsViewAsync(ICsContext csContext, ICsViewSection csModelT);

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSection csModelT);

        /// <summary>
        /// Resolves CsViewSectionCsConceptId, the concept the section displays, which is separate
        /// from the model's own CsConceptId.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsViewSectionCsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSection csModelT);

        /// <summary>
        /// Resolves the concept aspect that is used to filter this section.
        /// </summary>
        Task<CsConceptAspect> UpdateAndGetSelected_FilterCsViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsViewSection csModelT);
        #endregion IcsViewSectionManager-Methods
    }
}
