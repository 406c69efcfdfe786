using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /** This interface wraps the CsActionManager for an object of 
   * CsWarmer. It is needed to run multiple CsActionManagers in parallel 
   * (one for client and one for server) for the same CsWarmer 
   * while also running a third CsActionManager for the CsSortWorkspaceManager and CsExecuteCommandLineManager
   * concurrently, without any of the three impacting one another.
   * Parallel CsActionManagers for the same object type, make it necessary to 
   * get the WithT() instances.
   * calls like CsWarmer.AddOrUpdateByParametersAsync(...) translate 
   * into 
   * csWarmerCsActionManager.WithT(csActionManagerOfTheCaller)
   * .AddOrUpdateByParametersAsync(...).
   *  
   * All 3 CsActionManagers interact in parallel with same instances 
   * of the App Database DeviceContext. However, operation switch Ctx, 
   * will only be called from the above mentioned CsSortWorkspaceManager and
   * CsExecuteCommandLineManager interface and at a time where all 3 CsActionManagers 
   * are idle.*/
    public interface ICsWarmerCsActionManagerT : ICsActionManagerT<CsWarmer>
    {
        /// <summary>
        /// Returns the instance bound to the calling manager. Route each caller's warmer operations
        /// through it so that parallel managers do not affect each other.
        /// </summary>
        ICsWarmerCsActionManagerT WithT(ICsActionManager callingCsActionManager);
        #region IcsWarmerManager-Methods

        /// <summary>
        /// Creates a warmer in memory. WarmerName is the only required domain field; the remaining
        /// identifiers and timestamps are optional.
        /// </summary>
        Task<CsWarmer> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string WarmerName, CsLongString Code = default, CsLongString IntegrationCode = default, Guid? Id = default, Guid? CsConceptId = default, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, DateTime? CreationDateTimeUtc = default, DateTime? LastModifiedDateTimeUtc = default);

        /// <summary>
        /// Text entry point. All fields default to empty strings, so a partial set of fields can be
        /// supplied.
        /// </summary>
        Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string WarmerNameAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        /// <summary>
        /// Typed form. The concept is referenced by code and timestamps are passed explicitly. A
        /// null IsNew leaves newness unspecified.
        /// </summary>
        Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string WarmerName, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew, ICsModel parentCsModel, bool createCsDeviceDataRecords);

        /// <summary>
        /// Fills an existing warmer from strings, using the same field set as the string overload.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string WarmerNameAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "");

        Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsWarmer csModelT);
        #endregion IcsWarmerManager-Methods
    }
}
