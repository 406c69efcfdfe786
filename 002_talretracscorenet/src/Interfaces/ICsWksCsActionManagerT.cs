using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /** This interface wraps the CsActionManager for an object of 
   * CsWks. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsWks 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsWks.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csWksCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsWksCsActionManagerT : ICsActionManagerT<CsWks>
    {
        /// <summary>
        /// Looks up a single workspace by data region and default flag. Passing true asks for the
        /// region's default workspace.
        /// </summary>
        Task<ICsWks> GetModelTByCsDataRegionIdAndIsDefaultForDataRegionAsync(ICsContext csContext
            , Guid csDataRegionId
            , bool isDefaultForDataRegion
            , bool initSelectedAndUiProperties);

        /// <summary>
        /// Binds to the calling manager, so work on workspaces from parallel managers stays
        /// independent.
        /// </summary>
        ICsWksCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsWksManager-Methods

        /// <summary>
        /// Creates a workspace in memory within a data region. IsPartOfCs is optional and nullable,
        /// so omitting it leaves the value unset.
        /// </summary>
        Task<CsWks> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsDataRegionId, string WorkspaceName, bool IsDefaultForDataRegion, bool IsActive, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, Guid? CsConceptId = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default, bool? IsPartOfCs = default);

        /// <summary>
        /// Text entry point. The data region is given by its code, and each field defaults to
        /// empty.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string WorkspaceNameAsString = "", string IsDefaultForDataRegionAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsPartOfCsAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed form. Unlike GetNewTAsync, IsPartOfCs is a required, non-nullable bool here.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string WorkspaceName, bool IsDefaultForDataRegion, bool IsActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool IsPartOfCs, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing workspace from strings, using the same field set as the string
        /// overload.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string WorkspaceNameAsString = "", string IsDefaultForDataRegionAsString = "", string IsActiveAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsPartOfCsAsString = "", string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsWks csModelT);

        /// <summary>
        /// Resolves the data region that the workspace's CsDataRegionId refers to.
        /// </summary>
        Task<CsDataRegion> UpdateAndGetSelected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsWks csModelT);
        #endregion IcsWksManager-Methods
    }
}
