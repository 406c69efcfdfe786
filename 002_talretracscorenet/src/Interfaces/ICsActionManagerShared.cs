/*
 * Declares a contract that exposes an ICsActionManager property plus hooks, defaults, validation
 * and lookups whose signatures repeat those of ICsActionManager, together with permission checks
 * split between regional and non-regional workspaces. GetModelByIntegrationCodeAsync appears only
 * in its overload that takes a CsDatabaseEnum, and the four Check members have no counterpart in
 * ICsActionManager. Like that interface it extends IDisposable.
 */
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsActionManagerShared: IDisposable
{
    /// <summary>
    /// Read-only: the manager exposed here cannot be replaced through this contract.
    /// </summary>
    ICsActionManager CsActionManager { get; }

    Task AfterCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null);
    Task BeforeCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null);

    Task ApplyDefaultsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, string code= null, ICsModel parentCsModel = null, DateTime? utcNow = null);

    /// <summary>
    /// Returns a plain Task rather than Task&lt;bool&gt;, so the outcome of the check is not
    /// carried in a return value; the name lacks the Async suffix despite being awaitable.
    /// </summary>
    Task CheckPermissionIfRegionalCsWorkspace(ICsContext csContext, ICsModel csModel,
        CsActionEnum csActionEnum, string overridedCsActionName);
    Task CheckPermissionIfNonRegionalCsWorkspace(ICsContext csContext,
        ICsModel csModel, CsActionEnum csActionEnum, string overridedCsActionName);

    /// <summary>
    /// These CRUD checks also return a plain Task and take an optional utcNow defaulting to null.
    /// </summary>
    Task CheckCrudSpecialPermissionsInRegionalCsWorkspacesCsActionsAsync(ICsContext csContext, CsActionEnum csActionEnum, ICsModel csModel, DateTime? utcNow = null);
    Task CheckCrudSpecialPermissionsInNonRegionalCsWorkspacesCsActionsAsync(ICsContext csContext, CsActionEnum csActionEnum, ICsModel csModel, DateTime? utcNow = null);

    /// <summary>
    /// Same shape as ICsActionManager.DoAdditionalValidationAsync: an incoming ICsValidationResult
    /// goes in and a result comes back.
    /// </summary>
    Task<ICsValidationResult> DoAdditionalValidationAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult);

    ICsModel GetDefaultInstanceAsCsModel();
    Task<string> GetUiListGroupNameAsync(ICsContext csContext, ICsModel csModel);
    Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel);
    Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsModel csModel);

    Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext,
        CsDatabaseEnum persistenceCsDatabaseEnum, string integrationCode, bool initSelectedAndUiProperties);

    Task IndicateModificationAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow = null);

    Task<bool> IsCsActionAllowedAsync(ICsContext csContext,
        ICsModel csModel, CsActionEnum csActionEnum, string overridedCsActionName,
        ICsConcept csConcept, ICsConceptAspect csConceptAspect);

    Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel,
        CsActionEnum csActionEnum, string csActionCustomText, bool throwExceptionWhenValidationFails);
    Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel,
        ICsValidationResult csValidationResult);
}
