using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace talretra.cs.core.net.Interfaces
{
    /** This interface wraps the CsActionManager for an object of 
   * CsViewNavigationRequest. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsViewNavigationRequest 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsViewNavigationRequest.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csViewNavigationRequestCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsViewNavigationRequestCsActionManagerT : ICsActionManagerT<CsViewNavigationRequest>
    {
        /// <summary>
        /// Creates a navigation request for an item shown in a view. The parent request id links it
        /// into a chain of requests. The optional isInitialView flag defaults to false, so callers
        /// that omit it get a non-initial request.
        /// </summary>
        Task<CsViewNavigationRequest> CreateAsync(ICsContext csContext
            , CsEnums.CsActionEnum csActionEnum
            , string csActionCustomText
            , Guid itemCsViewId
            , Guid itemCsConceptId
            , Guid itemId
            , bool isItemNew
            , ICsModel parentCsModel
            , Guid parentCsViewNavigationRequestId
            , bool isInitialView = false
            );

        /// <summary>
        /// Resolves the model that a stored navigation request points at. The calling manager is
        /// passed in so the lookup runs on that caller's manager and not on a parallel one.
        /// </summary>
        Task<ICsModel> GetItemCsModel(
            ICsContext csContext
            , ICsActionManager callingCsActionManager
            , Guid csViewNavigationRequestId);

        /// <summary>
        /// Returns the instance bound to the given calling manager. Every call made on behalf of a
        /// caller should go through this, so that client, server and workspace managers working on
        /// the same type do not affect each other.
        /// </summary>
        ICsViewNavigationRequestCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsViewNavigationRequestManager-Methods

        /// <summary>
        /// Builds a new request in memory from typed values. Optional arguments left at default are
        /// not set by the caller. createCsDeviceDataRecords and utcNow are passed straight through,
        /// so callers decide whether device records are made and which timestamp is used.
        /// </summary>
        Task<CsViewNavigationRequest> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, CsEnums.CsActionEnum CsActionEnum, Guid ItemCsViewId, Guid ParentCsViewNavigationRequestId, Guid ItemCsConceptId, Guid ItemId, bool IsItemNew, bool IsCsActionEnumReplayable, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, Guid? CsConceptId = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default, string CsActionCustomText = default, CsEnums.CsActionEnum? FallbackCsActionEnum = default, CsEnums.CsActionEnum? FallbackCsActionCustomEnum = default);

        /// <summary>
        /// String-typed entry point, as used when records arrive as text. Every field defaults to
        /// an empty string, so a caller can supply only the fields it has.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsActionEnumAsString = "", string CsActionCustomTextAsString = "", string FallbackCsActionEnumAsString = "", string FallbackCsActionCustomEnumAsString = "", string ItemCsViewCodeAsString = "", string ParentCsViewNavigationRequestCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string IsItemNewAsString = "", string IsCsActionEnumReplayableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed counterpart of the string overload. Related records are given by their codes, not
        /// their ids, so the links can be resolved by code. IsNew is nullable, leaving room for a
        /// third state besides true and false.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, CsEnums.CsActionEnum CsActionEnum, string CsActionCustomText, CsEnums.CsActionEnum FallbackCsActionEnum, CsEnums.CsActionEnum FallbackCsActionCustomEnum, string ItemCsViewCode, string ParentCsViewNavigationRequestCode, string ItemCsConceptCode, Guid ItemId, bool IsItemNew, bool IsCsActionEnumReplayable, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Writes string values onto an existing model rather than creating one. Empty defaults let
        /// a caller fill only part of the fields.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsActionEnumAsString = "", string CsActionCustomTextAsString = "", string FallbackCsActionEnumAsString = "", string FallbackCsActionCustomEnumAsString = "", string ItemCsViewCodeAsString = "", string ParentCsViewNavigationRequestCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string IsItemNewAsString = "", string IsCsActionEnumReplayableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// The UpdateAndGetSelected methods each resolve one foreign key on the passed model and
        /// return the related record.
        /// </summary>
        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewNavigationRequest csModelT);

        Task<CsView> UpdateAndGetSelected_ItemCsViewId_CsViewAsync(ICsContext csContext, ICsViewNavigationRequest csModelT);

        /// <summary>
        /// Resolves the parent navigation request, which is the same entity type as the model
        /// passed in.
        /// </summary>
        Task<CsViewNavigationRequest> UpdateAndGetSelected_ParentCsViewNavigationRequestId_CsViewNavigationRequestAsync(ICsContext csContext, ICsViewNavigationRequest csModelT);

        Task<CsConcept> UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(ICsContext csContext, ICsViewNavigationRequest csModelT);
        #endregion IcsViewNavigationRequestManager-Methods
    }
}
