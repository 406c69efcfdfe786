/*
 * Declares the action manager contract for MFA processor models, extending the generic manager for
 * Models.CsMfaProcessor. It adds a lookup by caller concept and caller item. It also has a factory
 * that takes typed values with optional overrides, and add-or-update calls that take either typed
 * values or strings. A populate step fills a model from strings, and resolvers return the records
 * behind the three Selected_ properties.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Interfaces;

public interface ICsMfaProcessorCsActionManagerT : ICsActionManagerT<Models.CsMfaProcessor> {
    /// <summary>
    /// The lookup is keyed on the pair of caller concept id and caller item id, and the result is
    /// typed as the interface, not the concrete model.
    /// </summary>
    Task<ICsMfaProcessor> GetByCallerCsConceptIdAndCallerItemIdAsync(ICsContext csContext, Guid callerCsConceptId, Guid callerItemId);
    /// <summary>
    /// Hides the base WithT with the new modifier, so a caller chaining from another manager gets
    /// this narrower interface back without a cast.
    /// </summary>
    new ICsMfaProcessorCsActionManagerT WithT(ICsActionManager callingCsActionManager);

    /// <summary>
    /// Required values come first; every later parameter is optional and defaults to null.
    /// </summary>
    Task<Models.CsMfaProcessor> GetNewTAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        CsEnums.CsMfaTypeEnum CsMfaTypeEnum,
        Guid CallerCsConceptId,
        Guid CallerCsViewNavigationRequestId,
        Guid CallerItemId,
        CsLongString Code = null,
        CsLongString IntegrationCode = null,
        Guid? Id = null,
        Guid? CsConceptId = null,
        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        DateTime? LastModifiedDateTimeUtc = null,
        DateTime? CreationDateTimeUtc = null,
        CsLongString Result = null,
        bool? IsProcessed = null
    );

    /// <summary>
    /// String variant of add-or-update: each field arrives as text defaulting to an empty string.
    /// Related records are named by code, for example CallerCsConceptCodeAsString, while the caller
    /// item stays an id.
    /// </summary>
    Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsMfaTypeEnumAsString = "",
        string CallerCsConceptCodeAsString = "",
        string CallerCsViewNavigationRequestCodeAsString = "",
        string CallerItemIdAsString = "",
        string ResultAsString = "",
        string IsProcessedAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string CreationDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Typed counterpart of the string overload. IsNew is the only nullable boolean, and
    /// parentCsModel and createCsDeviceDataRecords come last here but first in the string overload.
    /// </summary>
    Task<ICsModel> AddOrUpdateByParametersAsync(
        ICsContext csContext,
        DateTime? utcNow,
        Guid Id,
        CsLongString Code,
        CsLongString IntegrationCode,
        string CsConceptCode,
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        CsEnums.CsMfaTypeEnum CsMfaTypeEnum,
        string CallerCsConceptCode,
        string CallerCsViewNavigationRequestCode,
        Guid CallerItemId,
        CsLongString Result,
        bool IsProcessed,
        DateTime LastModifiedDateTimeUtc,
        DateTime CreationDateTimeUtc,
        bool? IsNew,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords
    );

    /// <summary>
    /// Fills an existing model from the same string fields as the string add-or-update, with no
    /// parent model or device-data flag, and returns no value.
    /// </summary>
    Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string CsConceptCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsMfaTypeEnumAsString = "",
        string CallerCsConceptCodeAsString = "",
        string CallerCsViewNavigationRequestCodeAsString = "",
        string CallerItemIdAsString = "",
        string ResultAsString = "",
        string IsProcessedAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string CreationDateTimeUtcAsString = "",
        string IsNewAsString = ""
    );

    /// <summary>
    /// Each UpdateAndGetSelected_ method takes a model and returns the record type of the Selected_
    /// property that shares its name.
    /// </summary>
    Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsMfaProcessor csModelT);
    Task<Models.CsConcept> UpdateAndGetSelected_CallerCsConceptId_CsConceptAsync(ICsContext csContext, ICsMfaProcessor csModelT);
    Task<Models.CsViewNavigationRequest> UpdateAndGetSelected_CallerCsViewNavigationRequestId_CsViewNavigationRequestAsync(ICsContext csContext, ICsMfaProcessor csModelT);
}
