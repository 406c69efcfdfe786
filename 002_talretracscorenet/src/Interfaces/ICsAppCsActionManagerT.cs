/*
 * Specializes ICsActionManagerT for CsApp with a context-based lookup, a typed With variant and
 * three ways to build or save an app: GetNewTAsync from typed values, AddOrUpdateByParametersAsync
 * from typed values plus identity and timestamps, and AddOrUpdateByStringParametersAsync from
 * strings. PopulateFromStringValuesAsync takes the same string set to fill an existing ICsModel.
 * Two UpdateAndGetSelected members return the CsConcept and the CsLanguage for an ICsApp.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsAppCsActionManagerT : ICsActionManagerT<CsApp>
{
    /// <summary>
    /// Takes no id or code, only the context and the flag, and returns ICsApp rather than CsApp.
    /// </summary>
    Task<ICsApp> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties);

    /// <summary>
    /// Returns this interface rather than ICsActionManager, so a chained call keeps the
    /// CsApp-specific members.
    /// </summary>
    ICsAppCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// Takes the base language as a Guid, whereas both AddOrUpdate members take it as a
    /// BaseCsLanguageCode string; Code, IntegrationCode, identity and timestamps are optional.
    /// </summary>
    Task<CsApp> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string AppName, Guid BaseCsLanguageId, string VersionName, decimal VersionNumber,
        bool IsAppOfflineModeAllowed,
        bool IsAppActive,
        CsLongString Code = null,
        CsLongString IntegrationCode = null,
        Guid? Id = null, Guid? CsConceptId = null,
        CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null);

    /// <summary>
    /// Every string defaults to "", so callers name only the fields they have; IsNewAsString is the
    /// string form of the nullable IsNew in the typed overload.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
        ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string AppNameAsString = "", string BaseCsLanguageCodeAsString = "", string VersionNameAsString = "", string VersionNumberAsString = "",
        string IsAppOfflineModeAllowedAsString = "", string IsAppActiveAsString = "", 
        string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "");

    /// <summary>
    /// All parameters are required, with IsNew as a nullable bool and CsConceptCode as a string
    /// rather than an id.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext,
        DateTime? utcNow, Guid Id,
        CsLongString Code, CsLongString IntegrationCode, string CsConceptCode,
        CsDatabaseEnum PersistenceCsDatabaseEnum,
        string AppName, string BaseCsLanguageCode, string VersionName, decimal VersionNumber,
        bool IsAppOfflineModeAllowed,
        bool IsAppActive,
        DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel, bool createCsDeviceDataRecords);

    /// <summary>
    /// Same string fields as AddOrUpdateByStringParametersAsync, but fills a given csModel instead
    /// of taking a parent model and the device-record flag.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string AppNameAsString = "", string BaseCsLanguageCodeAsString = "", string VersionNameAsString = "", string VersionNumberAsString = "",
        string IsAppOfflineModeAllowedAsString = "", string IsAppActiveAsString = "",
        string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "");

    Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsApp csModelT);

    /// <summary>
    /// Takes the app as ICsApp and returns the concrete CsLanguage.
    /// </summary>
    Task<CsLanguage> UpdateAndGetSelected_BaseCsLanguageId_CsLanguageAsync(ICsContext csContext, ICsApp csModelT);
}
