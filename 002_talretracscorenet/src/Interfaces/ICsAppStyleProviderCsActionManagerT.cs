/*
 * Specializes ICsActionManagerT for CsAppStyleProvider, following the same pattern as the CsApp
 * manager: a typed With variant, GetNewTAsync from typed values, add-or-update from typed or
 * string parameters, and PopulateFromStringValuesAsync to fill an existing model. One
 * UpdateAndGetSelected member returns the CsConcept for an ICsAppStyleProvider.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsAppStyleProviderCsActionManagerT : ICsActionManagerT<CsAppStyleProvider>
{
    /// <summary>
    /// Returns this interface, so chaining keeps the style-provider members available.
    /// </summary>
    ICsAppStyleProviderCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// Class name, provider name and both flags are required; Code, IntegrationCode, identity and
    /// timestamps are optional.
    /// </summary>
    Task<CsAppStyleProvider> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string AppStyleProviderClassName, string AppStyleProviderName, bool IsActive, bool IsDefault,
        CsLongString Code = null, CsLongString IntegrationCode = null,        
        Guid? Id = null, Guid? CsConceptId = null,
        CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null);

    /// <summary>
    /// Each string defaults to "", so omitted fields arrive as empty strings rather than null.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
        ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string AppStyleProviderClassNameAsString = "", string AppStyleProviderNameAsString = "", string IsActiveAsString = "", string IsDefaultAsString = "",
        string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "");

    /// <summary>
    /// All parameters are required; only IsNew is nullable.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext,
        DateTime? utcNow, Guid Id,
        CsLongString Code, CsLongString IntegrationCode, string CsConceptCode,
        CsDatabaseEnum PersistenceCsDatabaseEnum,
        string AppStyleProviderClassName, string AppStyleProviderName, bool IsActive, bool IsDefault,
        DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel, bool createCsDeviceDataRecords);

    /// <summary>
    /// Same string set as the string-based add-or-update, but it fills the passed csModel rather
    /// than building one under a parent.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string AppStyleProviderClassNameAsString = "", string AppStyleProviderNameAsString = "", string IsActiveAsString = "", string IsDefaultAsString = "",
        string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "");

    Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsAppStyleProvider csModelT);
}
