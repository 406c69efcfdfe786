/*
 * Supplies the shared behaviour behind an action manager: default UI texts, permission checks,
 * default field stamping, modification stamping, validation and integration-code lookup, each as a
 * virtual hook a derived manager may override. Work is delegated to a wrapped ICsActionManager and
 * to short-lived helper managers (concept, app, user, role, workspace context) obtained from
 * csContext.CsModelHelper and disposed after each use. ApplyDefaultsAsync fills ids, code,
 * concept, workspace and timestamps on a model, and IndicateModificationAsync later restamps the
 * modifier and time. Permission checks resolve the model's concept and ask IsCsActionAllowedAsync,
 * throwing CsBreakoutException on denial. Disposing this object disposes the wrapped manager.
 */
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Abstract; a derived class must supply GetDefaultInstanceAsCsModel, whose model name drives
    /// concept lookup in ApplyDefaultsAsync.
    /// </summary>
    public abstract class CsActionManagerSharedBase : ICsActionManagerShared
    {
        private string _ClassName;
        /// <summary>
        /// Lazily caches the runtime type name, so log entries written from IsCsActionAllowedAsync
        /// carry the derived class's name rather than this base's.
        /// </summary>
        protected string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }
                return _ClassName;
            }
        }
        #region Interface Method
        /// <summary>
        /// The wrapped manager receives the delegated calls (permission, aspect validation, data
        /// queries) and is handed to every helper manager created here; DoCustomDispose disposes it
        /// and sets it to null, after which those delegations cannot run.
        /// </summary>
        public ICsActionManager CsActionManager { get; private set; }
        #endregion Interface Method

        protected CsActionManagerSharedBase(ICsActionManager csActionManager)
        {
            CsActionManager = csActionManager;
        }

        public abstract ICsModel GetDefaultInstanceAsCsModel();
        /// <summary>
        /// The UI list group name, name and description default to empty strings; an override
        /// supplies real texts.
        /// </summary>
        public virtual Task<string> GetUiListGroupNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(string.Empty);
        }
        public virtual Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(string.Empty);
        }
        public virtual Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult("");
        }
        /// <summary>
        /// No-op by default; an override may add post-action work.
        /// </summary>
        public virtual Task AfterCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = default(DateTime?))
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Permission gate run before an action. It is skipped entirely while
        /// csContext.IsCsSetupRunning is true; otherwise it needs the model's concept and throws
        /// CsBreakoutException when the wrapped manager denies the action, with underscores in the
        /// enum name turned to spaces, e.g. Special_Permission appears as "Special Permission".
        /// </summary>
        public virtual async Task BeforeCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = default(DateTime?))
        {
            if (!csContext.IsCsSetupRunning)
            {
                //Check Actions
                ICsConcept csConcept = null;
                // The Guid.Empty guard matters: a model with both Id and CsConceptId still empty
                // would otherwise count as its own concept. A concept model stores its own Id as
                // CsConceptId (see ApplyDefaultsAsync), so it can serve as csConcept directly.
                if (csModel.Id != Guid.Empty)
                {
                    if (csModel.Id == csModel.CsConceptId)
                    {
                        // The as cast gives null when the model is not an ICsConcept, which sends
                        // control to the lookup below.
                        csConcept = csModel as ICsConcept;
                    }
                }
                if (csConcept == null)
                {
                    //WE NEED THE csConcept!
                    using (ICsConceptCsActionManagerT oCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CsActionManager))
                    {
                        csConcept = await oCsConceptCsActionManagerT.GetModelTAsync(csContext, csModel.CsConceptId);
                    }
                }
                // This calls the wrapped manager's overload, not this class's own one below;
                // whatever it does with csConcept decides the outcome.
                if (!await CsActionManager.IsCsActionAllowedAsync(csContext, csModel, csActionEnum, overridedCsActionName, csConcept, null))
                {
                    throw new CsBreakoutException($"For {csConcept.ConceptName} you do not have permission to {csActionEnum.ToString().Replace('_', ' ')}");
                }
            }
        }
        /// <summary>
        /// Acts only when the logged-in workspace is the data region's default; maps each CRUD
        /// action to its regional special-permission name and checks it as
        /// CsActionEnum.Special_Permission. Edit and Save share one permission; any other action,
        /// such as Back or Custom, passes without a check.
        /// </summary>
        public virtual async Task CheckCrudSpecialPermissionsInRegionalCsWorkspacesCsActionsAsync(ICsContext csContext, CsActionEnum csActionEnum, ICsModel csModel, DateTime? utcNow = default(DateTime?))
        {
            if (csContext.LoggedInCsWksIsDefaultForDataRegion)
            {
                switch (csActionEnum)
                {
                    case CsActionEnum.Add:
                        await CheckPermissionIfRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Add_In_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.Edit:
                    case CsActionEnum.Save:
                        await CheckPermissionIfRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Edit_In_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.View:
                        await CheckPermissionIfRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.View_In_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.Delete:
                        await CheckPermissionIfRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Delete_In_Regional_Workspaces.ToString());
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Mirror of the regional check for workspaces that are not the data region's default,
        /// using the Non_Regional permission names; since the two guards are opposite, invoking
        /// both checks only the one matching the context.
        /// </summary>
        public virtual async Task CheckCrudSpecialPermissionsInNonRegionalCsWorkspacesCsActionsAsync(ICsContext csContext, CsActionEnum csActionEnum, ICsModel csModel, DateTime? utcNow = default(DateTime?))
        {
            if (!csContext.LoggedInCsWksIsDefaultForDataRegion)
            {
                switch (csActionEnum)
                {
                    case CsActionEnum.Add:
                        await CheckPermissionIfNonRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Add_In_Non_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.Edit:
                    case CsActionEnum.Save:
                        await CheckPermissionIfNonRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Edit_In_Non_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.View:
                        await CheckPermissionIfNonRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.View_In_Non_Regional_Workspaces.ToString());
                        break;
                    case CsActionEnum.Delete:
                        await CheckPermissionIfNonRegionalCsWorkspace(csContext, csModel, CsActionEnum.Special_Permission, CsActionCustomEnum.Delete_In_Non_Regional_Workspaces.ToString());
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Stamps defaults on a model before it is stored. The order matters: Id is assigned before
        /// Code so Code can fall back to the Id text, and CsConceptId is resolved after Id so a
        /// concept model can point at itself. Throws CsBreakoutException when csContext is null,
        /// when no creator user can be found for an ICsAppModel, or when no concept id can be
        /// resolved.
        /// </summary>
        public virtual async Task ApplyDefaultsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = default(DateTime?))
        {
            if (csContext == null)
            {
                throw new CsBreakoutException($"csContext is null");
            }
            // A missing or DateTime.MinValue utcNow is replaced by the current UTC time, so later
            // steps always have a real timestamp.
            if (!utcNow.HasValue || utcNow == DateTime.MinValue)
            {
                utcNow = DateTime.UtcNow;
            }
            // Example for a new model with empty Id, code null and empty Code: Id becomes a fresh
            // Guid and Code becomes that Guid's string form. A non-null code argument, even an
            // empty one, is copied first; an empty value then still falls back to the Id text.
            if (csModel.IsNew)
            {
                if (csModel.Id == Guid.Empty)
                {
                    csModel.Id = Guid.NewGuid();
                }
                if (code != null)
                {
                    csModel.Code = code;
                }
                if (string.IsNullOrEmpty(csModel.Code))
                {
                    csModel.Code = csModel.Id.ToString();
                }
                // An explicit persistence database on the model wins; the argument is used only
                // when the model still holds CsDatabaseEnum.Empty.
                if (csModel.PersistenceCsDatabaseEnum == CsDatabaseEnum.Empty)
                {
                    csModel.PersistenceCsDatabaseEnum = persistenceCsDatabaseEnum;
                }
                // The same device validation result id is stamped as both creator and last
                // modifier of a new record.
                csModel.CreationCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
                csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
            }
            ICsAppModel csAppModel = null;
            if (csModel is ICsAppModel)
            {
                csAppModel = (ICsAppModel)csModel;
            }
            if (csAppModel != null)
            {
                // An app id already on the model is kept; only an empty one is filled from the app
                // the context resolves to.
                if (csAppModel.CsAppId == Guid.Empty)
                {
                    using (ICsAppCsActionManagerT csAppCsActionManagerT = csContext.CsModelHelper.GetNewCsAppCsActionManagerT(CsActionManager))
                    {
                        ICsApp csApp = await csAppCsActionManagerT.GetModelTByCsContextAsync(csContext, false);
                        csAppModel.CsAppId = csApp.Id;
                    }
                }
                Guid creationCsUserId = Guid.Empty;
                // The logged-in user is preferred; when it is absent or has an empty id, the
                // logged-out user is tried, and if neither yields an id the model cannot be
                // created.
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CsActionManager))
                {
                    CsUser loggedInCsUser = await csUserCsActionManagerT.GetLoggedInCsUserAsync(csContext, false);
                    if (loggedInCsUser?.IsIdNotEmpty() == true)
                    {
                        creationCsUserId = loggedInCsUser.Id;
                    }
                    else
                    {
                        CsUser loggedOutCsUser = await csUserCsActionManagerT.GetLoggedOutCsUserAsync(csContext, false);
                        if (loggedOutCsUser?.IsIdNotEmpty() == true)
                        {
                            creationCsUserId = loggedOutCsUser.Id;
                        }
                    }
                    if (creationCsUserId.Equals(Guid.Empty))
                    {
                        throw new CsBreakoutException("creationCsUserId could not be determined therefore the CsModel could not be Created!");
                    }
                    // Creator and last modifier start equal on new records; an existing record
                    // keeps its stored creator.
                    if (csModel.IsNew || csAppModel.CreationCsUserId.Equals(Guid.Empty))
                    {
                        csAppModel.CreationCsUserId = creationCsUserId;
                    }
                    // The last modifier is overwritten on every call, for new and existing records
                    // alike.
                    csAppModel.LastModifiedCsUserId = creationCsUserId;
                }
            }
            // Only an empty concept id is resolved. The default instance's model name serves as
            // the concept code: when it equals the concept code itself, the model is a concept and
            // refers to its own Id; otherwise the concept with that code is fetched, and a missing
            // one leaves the id empty so the check below throws.
            if (csModel.CsConceptId == Guid.Empty)
            {
                string conceptCode = this.GetDefaultInstanceAsCsModel().ModelNameViaReflection;
                if (conceptCode.Equals(CsCodes.CsConcept))
                {
                    //Ultimate break CS Concept Case
                    csModel.CsConceptId = csModel.Id;
                }
                else
                {
                    using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CsActionManager))
                    {
                        CsConcept concept = await csConceptCsActionManagerT.GetModelTByCodeAsync(csContext, conceptCode);
                        if(concept != null)
                        {
                            csModel.CsConceptId = concept.Id;
                        }                        
                    }                   
                }
            }
            if (csModel.CsConceptId == Guid.Empty)
            {
                throw new CsBreakoutException(CsLanguageHelper.SharedInstance.Translate($"CsConceptId could not be determined therefore the CsModel could not be Created!"));
            }
            // Workspace assignment applies to ICsWksAppModel instances whose Id is set. Sources in
            // priority order: the parent's CsWksId when the parent is itself a workspace-app
            // model, the parent's own Id when the parent is a CsWks, else the workspace of the
            // user's current workspace context when the context carries one. With none of these
            // the CsWksId stays as it was.
            ICsWksAppModel csWksAppModel = csModel as ICsWksAppModel;
            if (csWksAppModel?.IsIdNotEmpty() == true)
            {
                if (parentCsModel is ICsWksAppModel parentCsWksAppModel && parentCsWksAppModel.IsIdNotEmpty())
                {
                    csWksAppModel.CsWksId = parentCsWksAppModel.CsWksId;
                }
                else if ((parentCsModel is CsWks parentCsWks) && parentCsWks.IsIdNotEmpty())
                {
                    csWksAppModel.CsWksId = parentCsWks.Id;
                }
                else
                {
                    if (csContext.CsWorkspaceCsUserContextId != Guid.Empty)
                    {
                        using (ICsWksCsUserContextCsActionManagerT csWksCsUserContextCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsUserContextCsActionManagerT(CsActionManager))
                        {
                            ICsWksCsUserContext csWksCsUserContext = await csWksCsUserContextCsActionManagerT.GetModelTByCsContextAsync(csContext, false);
                            if ((csWksCsUserContext != null) && csWksCsUserContext.IsIdNotEmpty())
                            {
                                csWksAppModel.CsWksId = csWksCsUserContext.CsWksId;
                            }
                        }
                    }
                }
            }
            // Creation time is set only for new models that lack one, so a preset
            // CreationDateTimeUtc survives.
            if (csModel?.IsNew == true)
            {
                if (csModel.CreationDateTimeUtc == DateTime.MinValue)
                {
                    csModel.CreationDateTimeUtc = utcNow ?? DateTime.UtcNow;
                }
            }
            // An existing record whose last-modified time was never set takes its stored creation
            // time here.
            if (csModel?.LastModifiedDateTimeUtc == DateTime.MinValue)
            {
                //On First Create we want Creation and Last Modified to be the same
                csModel.LastModifiedDateTimeUtc = csModel.CreationDateTimeUtc;
            }
        }
        /// <summary>
        /// Restamps a model after a change: device id and LastModifiedDateTimeUtc always, and for
        /// an ICsAppModel also the app id and last modifier user, resolved as in
        /// ApplyDefaultsAsync. Unlike ApplyDefaultsAsync, a found app overwrites CsAppId even when
        /// one is set, CreationCsUserId is left alone, and a DateTime.MinValue utcNow is written as
        /// given while a missing one means the current UTC time.
        /// </summary>
        public virtual async Task IndicateModificationAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow = default(DateTime?))
        {
            ICsAppModel csAppModel = null;
            if (csModel is ICsAppModel)
            {
                csAppModel = (ICsAppModel)csModel;
            }
            if (csAppModel != null)
            {
                using (ICsAppCsActionManagerT csAppCsActionManagerT = csContext.CsModelHelper.GetNewCsAppCsActionManagerT(CsActionManager))
                {
                    ICsApp csApp = await csAppCsActionManagerT.GetModelTByCsContextAsync(csContext, false);
                    if (csApp != null && csApp.IsIdNotEmpty())
                    {
                        csAppModel.CsAppId = csApp.Id;
                    }
                    Guid lastModifiedCsUserId = Guid.Empty;
                    using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CsActionManager))
                    {
                        CsUser loggedInCsUser = await csUserCsActionManagerT.GetLoggedInCsUserAsync(csContext, false);
                        if (loggedInCsUser?.IsIdNotEmpty() == true)
                        {
                            lastModifiedCsUserId = loggedInCsUser.Id;
                        }
                        else
                        {
                            CsUser loggedOutCsUser = await csUserCsActionManagerT.GetLoggedOutCsUserAsync(csContext, false);
                            if (loggedOutCsUser?.IsIdNotEmpty() == true)
                            {
                                lastModifiedCsUserId = loggedOutCsUser.Id;
                            }
                        }
                        if (lastModifiedCsUserId.Equals(Guid.Empty))
                        {
                            throw new CsBreakoutException("lastModifiedCsUserId could not be determined therefore the CsModel could not be Modified!");
                        }
                        csAppModel.LastModifiedCsUserId = lastModifiedCsUserId;
                    }
                }
            }
            csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
            csModel.LastModifiedDateTimeUtc = utcNow ?? DateTime.UtcNow;
        }
        /// <summary>
        /// Decides one action for one concept and optional aspect. The role helper reports whether
        /// the user's roles grant the action; the lock flags then narrow Edit and Delete. Each step
        /// is logged at WARNING level with csContext.IsDebugging passed along, and any exception,
        /// including the one for a null overridedCsActionName, is logged as ERROR and rethrown.
        /// </summary>
        public virtual async Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string overridedCsActionName, ICsConcept csConcept, ICsConceptAspect csConceptAspect)
        {
            bool result;
            try
            {
                CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", "ENTERED");
                if (overridedCsActionName == null)
                {
                    throw new CsBreakoutException("overridedCsActionName CANNOT be null!");
                }
                using (ICsRoleCsActionManagerT CsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CsActionManager))
                {
                    bool hasRolePermission = await CsRoleCsActionManagerT.HasPermissionAsync(csContext, csConcept, csConceptAspect, csActionEnum, overridedCsActionName);
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", $"hasRolePermission: {hasRolePermission}");
                    bool notLockedForEdit = !csModel.IsLockedForEdit;
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", $"notLockedForEdit: {notLockedForEdit}");
                    bool notLockedForDelete = !csModel.IsLockedForDelete;
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", $"notLockedForDelete: {notLockedForDelete}");
                    // Decision table: Add, View, Save and all other actions follow the role
                    // permission; Back and the Dashboard custom action are always allowed; Edit
                    // and Delete also need the matching lock clear. Example: Delete on a model
                    // locked for delete with role permission true gives false, while Edit on that
                    // model can still be true.
                    switch (csActionEnum)
                    {
                        case CsActionEnum.Add:
                        case CsActionEnum.View:
                        case CsActionEnum.Save:
                            result = hasRolePermission;
                            break;
                        case CsActionEnum.Back:
                            result = true;
                            break;
                        case CsActionEnum.Edit:
                            result = notLockedForEdit && hasRolePermission;
                            break;
                        case CsActionEnum.Delete:
                            result = notLockedForDelete && hasRolePermission;
                            break;
                        case CsActionEnum.Custom:
                            if (overridedCsActionName == CsActionCustomEnum.Dashboard.ToString())
                            {
                                result = true;
                            }
                            else
                            {
                                result = hasRolePermission;
                            }
                            break;                        
                        default:
                            result = hasRolePermission;
                            break;
                    }
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", $"result: {result}");
                    CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", $"SUCCESSFUL");

                    return result;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "IsCsActionAllowedAsync", "EXITED");
            }
        }
        /// <summary>
        /// Checks one named special permission when the logged-in workspace is the data region's
        /// default; it loads the concept by the model's CsConceptId and calls this class's own,
        /// overridable IsCsActionAllowedAsync rather than the wrapped manager's. On denial the
        /// message uses the action name with underscores turned to spaces, e.g.
        /// Add_In_Regional_Workspaces becomes "Add In Regional Workspaces", or the enum name when
        /// the name is blank.
        /// </summary>
        public async Task CheckPermissionIfRegionalCsWorkspace(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string overridedCsActionName)
        {
            if (csContext.LoggedInCsWksIsDefaultForDataRegion)
            {
                using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CsActionManager))
                {
                    CsConcept csConcept = await csConceptCsActionManagerT.GetModelTAsync(csContext, csModel.CsConceptId);
                    if (!await IsCsActionAllowedAsync(csContext, csModel, csActionEnum, overridedCsActionName, csConcept, null))
                    {
                        string actionHumanReadable = string.IsNullOrWhiteSpace(overridedCsActionName) ? csActionEnum.ToString() : overridedCsActionName.Replace('_', ' ');
                        throw new CsBreakoutException($"For {csConcept.ConceptName} you do not have permission to {actionHumanReadable}");
                    }
                }
            }
        }
        /// <summary>
        /// Same check for the opposite case, a workspace that is not the region's default.
        /// </summary>
        public async Task CheckPermissionIfNonRegionalCsWorkspace(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string overridedCsActionName)
        {
            if (!csContext.LoggedInCsWksIsDefaultForDataRegion)
            {
                using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CsActionManager))
                {
                    CsConcept csConcept = await csConceptCsActionManagerT.GetModelTAsync(csContext, csModel.CsConceptId);
                    if (!await IsCsActionAllowedAsync(csContext, csModel, csActionEnum, overridedCsActionName, csConcept, null))
                    {
                        string actionHumanReadable = string.IsNullOrWhiteSpace(overridedCsActionName) ? csActionEnum.ToString() : overridedCsActionName.Replace('_', ' ');
                        throw new CsBreakoutException($"For {csConcept.ConceptName} you do not have permission to {actionHumanReadable}");
                    }
                }
            }
        }
        /// <summary>
        /// Hook for extra validation; the default returns the given result unchanged.
        /// </summary>
        public virtual Task<ICsValidationResult> DoAdditionalValidationAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            return Task.FromResult(csValidationResult);
        }
        /// <summary>
        /// Builds a select-all query on currentModel filtered by IntegrationCode equal to the given
        /// literal and lets the wrapped manager run it against the chosen database; what comes back
        /// when several or no rows match depends on that manager.
        /// </summary>
        public virtual async Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, string integrationCode, bool initSelectedAndUiProperties)
        {
            ICsDataQuery csDataQuery = new CsDataQuery(CsDataQueryTypeEnum.Select, initSelectedAndUiProperties)
            .AddCsDataQueryAspect(new CsDataQueryAspect(CsDataQueryAspectTypeEnum.Select, "currentModel", "*", CsDataQueryAspectNameTypeEnum.QueryField, CsDataQueryAspectComparisonOperatorEnum.Equals))
            .AddCsDataQueryAspect(new CsDataQueryAspect(CsDataQueryAspectTypeEnum.Where, "currentModel", nameof(ICsModel.IntegrationCode), CsDataQueryAspectNameTypeEnum.QueryField, CsDataQueryAspectComparisonOperatorEnum.Equals, CsDataQueryAspectValueTypeEnum.LiteralValue, null, integrationCode));
            return await CsActionManager.GetModelByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, csDataQuery);
        }
        /// <summary>
        /// Adds checks only to a result that is still successful and only for models whose Id is
        /// set. For an ICsAppModel missing both user ids, the LastModifiedCsUserId message replaces
        /// the CreationCsUserId one, and the workspace check is then skipped because the result has
        /// already failed.
        /// </summary>
        public virtual Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            ICsAppModel csAppModel = csModel as ICsAppModel;
            if (csAppModel != null)
            {
                if (csAppModel.IsIdNotEmpty() && csValidationResult.ResultIsSuccessful)
                {
                    if (csAppModel.CreationCsUserId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = $"CreationCsUserId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                    }
                    if (csAppModel.LastModifiedCsUserId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = $"LastModifiedCsUserId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                    }
                }
            }
            if (csModel is ICsWksAppModel csWksAppModel)
            {
                if (csWksAppModel.IsIdNotEmpty() && csValidationResult.ResultIsSuccessful)
                {
                    if (csWksAppModel.CsWksId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = $"CsWksId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                    }
                }
            }
            return Task.FromResult(csValidationResult);
        }
        /// <summary>
        /// Starts from a successful result and runs aspect validation through the wrapped manager
        /// only for Save on models other than CsValidationResult; any other action returns the
        /// initial success. With throwExceptionWhenValidationFails set, a failed result becomes a
        /// CsBreakoutException carrying its message.
        /// </summary>
        public virtual async Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string csActionCustomText, bool throwExceptionWhenValidationFails)
        {
            ICsValidationResult csValidationResult = new CsValidationResult()
            {
                ResultIsSuccessful = true,
                IsCompleted = true,
                IsNew = true,
                ResultMessage = "Successful"
            };
            if (!csModel.ModelNameViaReflection.Equals("CsValidationResult") && csActionEnum == CsActionEnum.Save)
            {
                csValidationResult = await CsActionManager.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            }
            if (throwExceptionWhenValidationFails && !csValidationResult.ResultIsSuccessful)
            {
                throw new CsBreakoutException(csValidationResult.ResultMessage);
            }
            return csValidationResult;
        }
        #region IDisposable Support
        /// <summary>
        /// Set by Dispose(bool) so repeated Dispose calls run DoCustomDispose once; the finalizer
        /// calls DoCustomDispose directly and does not consult it.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Disposes and releases the wrapped manager; the null check makes a second call harmless.
        /// An override that skips the base call leaves the wrapped manager undisposed.
        /// </summary>
        public virtual void DoCustomDispose(bool disposing)
        {
            if (CsActionManager != null)
            {
                CsActionManager.Dispose();
                CsActionManager = null;
            }
        }
        ~CsActionManagerSharedBase()
        {
            this.DoCustomDispose(disposing: false);
        }
        protected void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                DoCustomDispose(disposing);
                this.disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

    }
}
