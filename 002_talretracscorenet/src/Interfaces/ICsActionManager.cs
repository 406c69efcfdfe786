/*
 * Declares the untyped contract for a manager that adds, reads, updates, deletes and validates
 * ICsModel instances, with Before and After hooks around each action and lookups by id, code,
 * integration code or ICsDataQuery. Most data members come in pairs: one overload without a
 * CsDatabaseEnum and one that takes a persistenceCsDatabaseEnum. Every member except the three
 * flags, GetDefaultInstanceAsCsModel, GetDefaultTargetPersistenceCsDatabaseEnum and With takes an
 * ICsContext first, so callers must carry that context through each call. It extends IDisposable,
 * so whoever holds an implementation is expected to dispose it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models.Helper;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsActionManager : IDisposable
{
    /// <summary>
    /// Get-only flags: callers can read them through this contract but cannot set them.
    /// </summary>
    bool IsAddOnlyAllowedIfDoesNotExist { get; }
    bool CreateDataAddModel { get; }
    bool CreateDataChangeModel { get; }

    /// <summary>
    /// Both hooks take identical arguments, including a free-text overridedCsActionName next to the
    /// CsActionEnum; utcNow defaults to null when omitted.
    /// </summary>
    Task BeforeCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null);
    Task AfterCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null);

    Task<bool> InitAsync(ICsContext csContext);
    Task<bool> InitAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum);
    /// <summary>
    /// Takes another manager and returns an ICsActionManager, so a call can be chained; the helper
    /// and MFA interfaces receive the same kind of callingCsActionManager argument.
    /// </summary>
    ICsActionManager With(ICsActionManager callingCsActionManager);

    /// <summary>
    /// Asks about one action on one model and also takes a concept and a concept aspect, answering
    /// only with a bool.
    /// </summary>
    Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsModel csModel,
        CsActionEnum csActionEnum, string overridedCsActionName, ICsConcept csConcept, ICsConceptAspect csConceptAspect);

    /// <summary>
    /// The id is nullable and customPayload is an untyped object; the outcome comes back as a
    /// RunCsActionResult rather than a bool.
    /// </summary>
    Task<RunCsActionResult> RunCsActionAsync(ICsContext csContext,
        Guid? id, ICsModel csModel, CsActionEnum csActionEnum, string csActionCustomText, object customPayload);

    /// <summary>
    /// The options object defaults to null, so callers may omit it.
    /// </summary>
    Task<bool> AddModelAsync(ICsContext csContext, ICsModel csModel, CsAddModelOptions csAddModelOptions = null);
    Task<bool> AddModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsAddModelOptions csAddModelOptions = null);

    Task<bool> AddModelsAsync(ICsContext csContext, List<ICsModel> csModels, CsAddModelOptions csAddModelOptions = null);
    Task<bool> AddModelsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        List<ICsModel> csModels, CsAddModelOptions csAddModelOptions = null);

    /// <summary>
    /// Synchronous and context-free, unlike the GetNew members below, which take a context, a
    /// parent model and optional id, code and time.
    /// </summary>
    ICsModel GetDefaultInstanceAsCsModel();

    Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext,
        ICsModel parentCsModel, Guid? id = null, string code=null, DateTime? utcNow = null);
    Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);

    CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum();

    /// <summary>
    /// Returns a non-nullable Guid, so the return type itself cannot signal that no related record
    /// matched the code.
    /// </summary>
    Task<Guid> GetRelatedIdFromCodeAsync(ICsContext csContext,
        ICsActionManager relatedCsActionManager, string relatedCsConceptCode, string relatedCode);

    Task<string> GetUiListGroupNameAsync(ICsContext csContext, ICsModel csModel);
    Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel);
    Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsModel csModel);

    Task IndicateModificationAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow = null);
    /// <summary>
    /// Unlike most members here, there is no overload without a CsDatabaseEnum; the code, parent
    /// model and time are optional.
    /// </summary>
    Task ApplyDefaultsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null);

    /// <summary>
    /// The initSelectedAndUiProperties flag has no default here, whereas the typed GetModelTAsync
    /// defaults it to false.
    /// </summary>
    Task<ICsModel> GetModelAsync(ICsContext csContext, Guid id, bool initSelectedAndUiProperties);
    Task<ICsModel> GetModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, Guid id, bool initSelectedAndUiProperties);

    Task<ICsModel> GetModelByCodeAsync(ICsContext csContext, string code, bool initSelectedAndUiProperties);
    Task<ICsModel> GetModelByCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, string code, bool initSelectedAndUiProperties);

    Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext, string integrationCode, bool initSelectedAndUiProperties);
    Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, string integrationCode, bool initSelectedAndUiProperties);

    Task<ICsModel> GetModelByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    Task<ICsModel> GetModelByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

    Task<List<ICsModel>> GetModelsByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    Task<List<ICsModel>> GetModelsByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

    Task<bool> UpdateModelAsync(ICsContext csContext, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions = null);
    Task<bool> UpdateModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions = null);

    /// <summary>
    /// Only one overload exists, with no CsDatabaseEnum variant, unlike AddModelsAsync.
    /// </summary>
    Task<bool> UpdateModelsAsync(ICsContext csContext, List<ICsModel> csModels, CsUpdateModelOptions csUpdateModelOptions = null);

    Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery);
    Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

    /// <summary>
    /// Neither DoesExistAsync overload accepts a CsDatabaseEnum.
    /// </summary>
    Task<bool> DoesExistAsync(ICsContext csContext, Guid id);
    Task<bool> DoesExistAsync(ICsContext csContext, string code);

    Task<bool> DeleteModelAsync(ICsContext csContext, ICsModel csModel, CsDeleteModelOptions csDeleteModelOptions = null);
    Task<bool> DeleteModelAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsDeleteModelOptions csDeleteModelOptions = null);

    Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel,
        DateTime? utcNow, CsDataImportTableRow csDataImportTableRow);

    Task UpdateUiPropertiesAsync(ICsContext csContext, ICsModel csModel);
    Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel);
    

    Task OnAspectValueChangedThroughUiAsync(ICsContext csContext, ICsModel csModel, string aspectName, string aspectOldValue, string aspectNewValue);

    /// <summary>
    /// Synchronous and void, unlike the surrounding members, so it returns no Task to await.
    /// </summary>
    void ScrubSensitiveData(ICsContext csContext, ICsModel csModel);

    /// <summary>
    /// The throwExceptionWhenValidationFails flag chooses between throwing and returning the failed
    /// ICsValidationResult.
    /// </summary>
    Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel,
        CsActionEnum csActionEnum, string csActionCustomText, bool throwExceptionWhenValidationFails);
    /// <summary>
    /// Takes an existing ICsValidationResult and returns one, so a result can be passed from one
    /// validation step into the next, as DoAdditionalValidationAsync also allows.
    /// </summary>
    Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel,
        ICsValidationResult csValidationResult);
    Task<ICsValidationResult> ValidateModelAsync(ICsContext csContext, ICsModel csModel);
    Task<ICsValidationResult> DoAdditionalValidationAsync(ICsContext csContext, ICsModel csModel,
        ICsValidationResult csValidationResult);
}
