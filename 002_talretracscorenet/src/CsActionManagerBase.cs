/*
 * Provides the common base for action managers. Every public entry point without a database
 * argument looks up the subclass's default target database and forwards to an abstract or virtual
 * overload that does the real persistence work. RunCsActionAsync maps UI-level actions onto those
 * load and save methods and wraps some of them in the Before and After hooks.
 * IsCsActionAllowedAsync combines a role manager's answer with the model's lock flags. Lifecycle
 * hooks, defaults, modification marking and aspect validation go to the Shared helper, which
 * disposal clears, so those calls work only before Dispose, while the Convert methods snapshot a
 * model as JSON into device add, change or delete records tagged with the current device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json;

using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Exceptions;
using talretra.cs.shared.net.Attributes;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net
{
    /// <summary>
    /// Subclasses provide persistence by implementing the abstract overloads that take a
    /// CsDatabaseEnum, plus GetDefaultTargetPersistenceCsDatabaseEnum and the Shared helper; the
    /// overloads here without a database parameter all route through that default.
    /// </summary>
    public abstract class CsActionManagerBase : ICsActionManager, IDisposable
    {
        /// <summary>
        /// Lazily filled cache behind ClassName; it stays null until the property is first read.
        /// </summary>
        private string _ClassName;

        #region IDisposable
        /// <summary>
        /// Set once Dispose(bool) has run, so a second explicit Dispose call does nothing.
        /// </summary>
        private bool disposedValue;
        /// <summary>
        /// The finalizer calls DoCustomDispose directly rather than through Dispose(bool), so it
        /// does not consult disposedValue and can still run after an explicit Dispose; overrides of
        /// DoCustomDispose must tolerate a second call with disposing false.
        /// </summary>
        ~CsActionManagerBase()
        {
            DoCustomDispose(false);
        }

        /// <summary>
        /// The flag is set only after DoCustomDispose returns, so if the cleanup throws, a later
        /// Dispose call will attempt it again.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                DoCustomDispose(disposing);
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Passes true so overrides of DoCustomDispose know the call came from explicit
            // disposal rather than from the finalizer.
            Dispose(disposing: true);
        }
        #endregion IDisposable

        #nullable disable

        /// <summary>
        /// Runtime name of the concrete derived type, not of this base class, computed on first
        /// read and reused afterwards; it is the source label in every log call here. JsonIgnore
        /// makes Newtonsoft skip it, and the two persistence attributes mark it for exclusion from
        /// persistence as well.
        /// </summary>
        [CsClientIgnoreForPersistence]
        [CsServerIgnoreForPersistence]
        [JsonIgnore]
        protected string ClassName
        {
            get
            {
                if (String.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }

                return _ClassName;
            }
        }

        /// <summary>
        /// Helper that the Before and After hooks, ApplyDefaultsAsync, IndicateModificationAsync
        /// and ValidateAspectsAsync forward to; DoCustomDispose sets it to null, after which those
        /// forwarding methods would throw NullReferenceException.
        /// </summary>
        protected abstract ICsActionManagerShared Shared { get; set; }

        /// <summary>
        /// These option flags default to false; a derived manager overrides one to switch the
        /// corresponding behaviour on.
        /// </summary>
        public virtual bool IsAddOnlyAllowedIfDoesNotExist => false;

        public virtual bool CreateDataAddModel => false;

        public virtual bool CreateDataChangeModel => false;

        /// <summary>
        /// Forwards unchanged to Shared; RunCsActionAsync calls it only after a New, View or Edit
        /// has succeeded.
        /// </summary>
        public virtual async Task AfterCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null)
        {
            await this.Shared.AfterCsActionAsync(csContext, csActionEnum, overridedCsActionName, csModel, utcNow);
        }

        /// <summary>
        /// Forwards to Shared; RunCsActionAsync calls it before success is known, so it can receive
        /// a null model when creation or lookup has failed.
        /// </summary>
        public virtual async Task BeforeCsActionAsync(ICsContext csContext, CsActionEnum csActionEnum, string overridedCsActionName, ICsModel csModel, DateTime? utcNow = null)
        {
            await this.Shared.BeforeCsActionAsync(csContext, csActionEnum, overridedCsActionName, csModel, utcNow);
        }

        public abstract Task<bool> InitAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum);

        public abstract ICsActionManager With(ICsActionManager callingCsActionManager);

        /// <summary>
        /// Initializes against the subclass's default database by delegating to the abstract
        /// overload.
        /// </summary>
        public virtual async Task<bool> InitAsync(ICsContext csContext)
        {
            return await this.InitAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum()
            );
        }

        /// <summary>
        /// Decides whether csActionEnum may run on csModel: the role permission is always fetched
        /// first and then combined, per action, with the model's lock flags. csModel must be
        /// non-null for every action, Back included, because both lock flags are read before the
        /// switch. Any exception is logged at ERROR and rethrown unchanged, and EXITED is logged on
        /// both paths.
        /// </summary>
        public virtual async Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsModel csModel, CsEnums.CsActionEnum csActionEnum, string overridedCsActionName, ICsConcept csConcept, ICsConceptAspect csConceptAspect)
        {
            try
            {
                // Each trace message passes csContext.IsDebugging along to CsLogHelper together
                // with the class name and method label.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", "ENTERED");

                // Null is rejected even for built-in actions, so callers must also pass a name
                // (possibly empty) for those.
                if (overridedCsActionName == null)
                {
                    throw new CsBreakoutException("overridedCsActionName CANNOT be null!");
                }

                // A concept whose id is Guid.Empty counts as missing, just as null does.
                if (csConcept == null || csConcept.Id.Equals(Guid.Empty))
                {
                    throw new CsBreakoutException("csConcept CANNOT be NULL or EMPTY!");
                }

                // The role manager is created with this manager as caller, and the using block
                // disposes it even when HasPermissionAsync throws.
                using (ICsRoleCsActionManagerT csRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(this))
                {
                    bool hasRolePermission = await csRoleCsActionManagerT.HasPermissionAsync(
                        csContext,
                        csConcept,
                        csConceptAspect,
                        csActionEnum,
                        overridedCsActionName
                    );

                    CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", $"hasRolePermission: {hasRolePermission}");

                    bool notLockedForEdit = !csModel.IsLockedForEdit;

                    CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", $"notLockedForEdit: {notLockedForEdit}");

                    bool notLockedForDelete = !csModel.IsLockedForDelete;

                    CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", $"notLockedForDelete: {notLockedForDelete}");

                    bool result;
                    // Example: Edit on a model with IsLockedForEdit true gives false even with
                    // role permission, whereas Delete checks only the delete lock, so an
                    // edit-locked model can still be deleted when the role allows it.
                    switch (csActionEnum)
                    {
                        case CsActionEnum.Add:
                        case CsActionEnum.View:
                        case CsActionEnum.Save:
                            result = hasRolePermission;
                            break;
                        // Back is allowed whatever the permission and lock state, although the
                        // permission lookup above has already run.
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
                            // Only the exact, case-sensitive name Dashboard bypasses the role
                            // check; every other custom name needs role permission.
                            if (overridedCsActionName == "Dashboard")
                            {
                                result = true;
                            }
                            else
                            {
                                result = hasRolePermission;
                            }
                            break;
                        // Actions not listed, such as New, depend on the role permission alone.
                        default:
                            result = hasRolePermission;
                            break;
                    }

                    CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", $"result: {result}");

                    CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", "SUCCESSFUL");

                    return result;
                }
            }
            catch (Exception err)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", null, err);
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "IsCsActionAllowedAsync", "EXITED");
            }
        }

        /// <summary>
        /// Forwards to Shared; code, parentCsModel and utcNow are optional and passed through as
        /// given, so null values are not replaced here.
        /// </summary>
        public virtual async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, String code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            await this.Shared.ApplyDefaultsAsync(
                csContext,
                persistenceCsDatabaseEnum,
                csModel,
                code,
                parentCsModel,
                utcNow
            );
        }

        /// <summary>
        /// Forwards to Shared; a null utcNow is passed on rather than replaced with the current
        /// time here.
        /// </summary>
        public virtual async Task IndicateModificationAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow = null)
        {
            await this.Shared.IndicateModificationAsync(
                csContext,
                csModel,
                utcNow
            );
        }

        /// <summary>
        /// Resolves a related model's id from its code through the related manager's default
        /// database. A blank or whitespace code returns Guid.Empty without any lookup; for example,
        /// relatedCode "  " gives Guid.Empty. A non-blank code that finds nothing, or finds a model
        /// with an empty id, throws CsBreakoutException naming relatedCsConceptCode and the code.
        /// </summary>
        public async Task<Guid> GetRelatedIdFromCodeAsync(ICsContext csContext, ICsActionManager relatedCsActionManager, string relatedCsConceptCode, string relatedCode)
        {
            Guid retval = Guid.Empty;

            if (!String.IsNullOrWhiteSpace(relatedCode))
            {
                // false is initSelectedAndUiProperties, so the related model is loaded without
                // initializing selected and UI properties.
                ICsModel relatedCsModel = await relatedCsActionManager.GetModelByCodeAsync(
                    csContext,
                    relatedCode,
                    false
                );

                if (relatedCsModel != null
                    && relatedCsModel.IsIdNotEmpty())
                {
                    retval = relatedCsModel.Id;
                }
                else
                {
                    throw new CsBreakoutException($"'{relatedCsConceptCode}' with code '{relatedCode}' NOT found!");
                }
            }

            return retval;
        }

        public abstract ICsModel GetDefaultInstanceAsCsModel();

        /// <summary>
        /// Every overload in this class that lacks a database argument calls this, so it decides
        /// where those operations go.
        /// </summary>
        public abstract CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum();

        /// <summary>
        /// Snapshots csModel as a device add record. The model id is checked first; then the
        /// validation result named by csContext.CsDeviceCsValidationResultId is loaded and must
        /// exist with a non-empty id, and its ValidatingId becomes the record's device id.
        /// </summary>
        public async Task<ICsDeviceDataAdd> ConvertCsModelToCsDeviceDataAddAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsModel csModel, CsAddModelOptions csAddModelOptions = null)
        {
            // A null model gives null from the conditional call, and null != true holds, so a
            // missing model and an empty id both reach the throw.
            if (csModel?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("Cannot call ConvertCsModelToCsDeviceDataAddAsync with null csModel");
            }

            using ICsValidationResultCsActionManagerT csValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(this);

            // Loaded without initializing selected and UI properties; both managers come from
            // csContext.CsModelHelper with this manager as caller.
            CsValidationResult csDeviceValidationResult = await csValidationResultCsActionManagerT.GetModelTAsync(
                csContext,
                csContext.CsDeviceCsValidationResultId,
                false
            );

            if (csDeviceValidationResult?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csDeviceValidationResult is null!");
            }

            using ICsDeviceDataAddCsActionManagerT csDeviceDataAddCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataAddCsActionManagerT(this);

            // Positional arguments follow GetNewTAsync's parameter order: model id, concept id,
            // the JSON snapshot built with the shared serializer settings, then the target
            // database and device id, with null in the other positions. The timestamp is null when
            // no options are passed, and the await finishes before the using declarations dispose
            // both managers at method end.
            return await csDeviceDataAddCsActionManagerT.GetNewTAsync(
                csContext,
                null, //parentCsModel
                false,
                csAddModelOptions?.UtcNow,
                csModel.Id,
                csModel.CsConceptId,
                new CsLongString(JsonConvert.SerializeObject(csModel, Models.Helper.CsJsonSerializerSettings.SharedInstance)),
                null,
                null,
                null,
                null,
                null,
                targetCsDatabaseEnum, //targetCsDatabaseEnum
                csDeviceValidationResult.ValidatingId, //CsDeviceId
                null,
                null,
                null,
                null,
                null
            );
        }

        /// <summary>
        /// Follows the same steps as the add conversion but produces a device change record; the
        /// timestamp comes from csUpdateModelOptions, or is null when no options are passed.
        /// </summary>
        public async Task<ICsDeviceDataChange> ConvertCsModelToCsDeviceDataChangeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions = null)
        {
            if (csModel?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("Cannot call ConvertCsModelToCsDeviceDataChangeAsync with null csModel");
            }

            using ICsValidationResultCsActionManagerT csValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(this);

            CsValidationResult csDeviceValidationResult = await csValidationResultCsActionManagerT.GetModelTAsync(
                csContext,
                csContext.CsDeviceCsValidationResultId,
                false
            );

            // Both the null case and a result with an empty id stop here, before the change
            // manager is created.
            if (csDeviceValidationResult?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csDeviceValidationResult is null!");
            }

            using ICsDeviceDataChangeCsActionManagerT csDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(this);

            // Same argument layout as in the add conversion, with the snapshot wrapped in
            // CsLongString.
            return await csDeviceDataChangeCsActionManagerT.GetNewTAsync(
                csContext,
                null, //parentCsModel
                false,
                csUpdateModelOptions?.UtcNow,
                csModel.Id,
                csModel.CsConceptId,
                new CsLongString(JsonConvert.SerializeObject(csModel, Models.Helper.CsJsonSerializerSettings.SharedInstance)),
                null,
                null,
                null,
                null,
                null,
                targetCsDatabaseEnum, //targetCsDatabaseEnum
                csDeviceValidationResult.ValidatingId, //CsDeviceId
                null,
                null,
                null,
                null,
                null
            );
        }

        /// <summary>
        /// Unlike add and change, this creates a delete record first and then assigns its fields
        /// afterwards, including isDeletePermanent, which the other two conversions do not have.
        /// </summary>
        public async Task<ICsDeviceDataDelete> ConvertCsModelToCsDeviceDataDeleteAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, bool isDeletePermanent, ICsModel csModel)
        {
            if (csModel?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("Cannot call ConvertCsModelToCsDeviceDataDeleteAsync with null csModel");
            }

            using ICsValidationResultCsActionManagerT csValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(this);

            CsValidationResult csDeviceValidationResult = await csValidationResultCsActionManagerT.GetModelTAsync(
                csContext,
                csContext.CsDeviceCsValidationResultId,
                false
            );

            if (csDeviceValidationResult?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csDeviceValidationResult is null!");
            }

            using ICsDeviceDataDeleteCsActionManagerT csDeviceDataDeleteCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataDeleteCsActionManagerT(this);

            // Created without required aspects for the target database, with no parent model.
            CsDeviceDataDelete csDeviceDataDelete = await csDeviceDataDeleteCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                targetCsDatabaseEnum,
                null
            );

            csDeviceDataDelete.DeletedId = csModel.Id;
            csDeviceDataDelete.DeletedCsConceptId = csModel.CsConceptId;
            // Here the snapshot is stored as a plain string, whereas the add and change records
            // wrap it in CsLongString.
            csDeviceDataDelete.DeletedJSON = JsonConvert.SerializeObject(csModel, Models.Helper.CsJsonSerializerSettings.SharedInstance);
            csDeviceDataDelete.IsDeletePermanent = isDeletePermanent;
            // Assigns the same target database that was already passed when the record was
            // created.
            csDeviceDataDelete.TargetCsDatabaseEnum = targetCsDatabaseEnum;
            csDeviceDataDelete.CsDeviceId = csDeviceValidationResult.ValidatingId;

            return csDeviceDataDelete;
        }

        /// <summary>
        /// Maps an action to load or save calls and returns a success flag plus, for New, View and
        /// Edit, the model. Only New, View and Edit run the Before and After hooks here; Add and
        /// Save do not. Back, Delete and any other unlisted action throw NotSupportedException.
        /// </summary>
        public virtual async Task<RunCsActionResult> RunCsActionAsync(ICsContext csContext, Guid? id, ICsModel csModel, CsActionEnum csActionEnum, String csActionCustomText, Object customPayload)
        {
            RunCsActionResult result = new RunCsActionResult();

            switch (csActionEnum)
            {
                case CsActionEnum.New:
                    // Nullable Equals compares the contained value, so an id holding Guid.Empty
                    // becomes null and a null id stays null; a real id is reused as the new
                    // model's code text, while a null id gives a null code.
                    id = id.Equals(Guid.Empty) ? null : id;
                    String action = id?.ToString();

                    ICsModel newCsModel = await this.GetNewWithoutRequiredAspectsAsCsModelAsync(
                        csContext,
                        this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                        null,
                        id,
                        action
                    );

                    await this.BeforeCsActionAsync(
                        csContext,
                        csActionEnum,
                        csActionCustomText,
                        newCsModel
                    );

                    // Success means a non-null model with a non-empty id; unlike View and Edit,
                    // Result holds the model even when creation failed.
                    result.IsSuccessful = newCsModel?.IsIdNotEmpty() == true;
                    result.Result = newCsModel;

                    if (result.IsSuccessful)
                    {
                        await this.AfterCsActionAsync(
                            csContext,
                            csActionEnum,
                            csActionCustomText,
                            newCsModel
                        );
                    }

                    break;
                case CsActionEnum.Add:
                    // Add always uses the default database and ignores the model's IsNew flag.
                    if (csModel == null)
                    {
                        throw new CsBreakoutException("Can't Add if csModel is NULL !");
                    }

                    result.IsSuccessful = await this.AddModelAsync(
                        csContext,
                        this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                        csModel
                    );

                    break;
                case CsActionEnum.Save:
                    if (csModel == null)
                    {
                        throw new CsBreakoutException("Can't Add if csModel is NULL !");
                    }
                    // IsNew chooses between insert and update, and both paths use the
                    // default-database overloads.
                    if (csModel.IsNew)
                    {
                        result.IsSuccessful = await this.AddModelAsync(
                            csContext,
                            csModel
                        );
                    }
                    else
                    {
                        result.IsSuccessful = await this.UpdateModelAsync(
                            csContext,
                            csModel
                        );
                    }

                    break;
                case CsActionEnum.View:
                case CsActionEnum.Edit:
                    // View and Edit both need an id; the model is loaded from the default database
                    // without initializing selected and UI properties.
                    if (!id.HasValue)
                    {
                        throw new CsBreakoutException("Cannot edit or view a model without an id!");
                    }

                    ICsModel getCsModel = await this.GetModelAsync(
                        csContext,
                        id.Value,
                        false
                    );

                    await this.BeforeCsActionAsync(
                        csContext,
                        csActionEnum,
                        csActionCustomText,
                        getCsModel
                    );

                    result.IsSuccessful = getCsModel?.IsIdNotEmpty() == true;

                    if (result.IsSuccessful)
                    {
                        await this.AfterCsActionAsync(
                            csContext,
                            csActionEnum,
                            csActionCustomText,
                            getCsModel
                        );

                        // Result stays null when the model is not found or has an empty id.
                        result.Result = getCsModel;
                    }

                    break;
                case CsActionEnum.Custom:
                case CsActionEnum.AspectCsActionButton:
                    // Reported as successful without loading, saving or running any hook.
                    result.IsSuccessful = true;
                    break;
                default:
                    throw new NotSupportedException("CsActionEnum not supported");
            }

            return result;
        }

        /// <summary>
        /// Virtual default-database route for a single add; RunCsActionAsync's Save case goes
        /// through this overload.
        /// </summary>
        public virtual async Task<bool> AddModelAsync(ICsContext csContext, ICsModel csModel, CsAddModelOptions csAddModelOptions = null)
        {
            return await this.AddModelAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csModel,
                csAddModelOptions
            );
        }

        /// <summary>
        /// Non-virtual shortcut that forwards to the virtual overload taking the database.
        /// </summary>
        public async Task<bool> AddModelsAsync(ICsContext csContext, List<ICsModel> csModels, CsAddModelOptions csAddModelOptions = null)
        {
            return await this.AddModelsAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csModels,
                csAddModelOptions
            );
        }

        /// <summary>
        /// Adds models one at a time in list order, awaiting each before starting the next. Each
        /// AddModelAsync result is ignored, so the method returns true whenever no exception
        /// escapes, and an empty list also returns true. The first exception stops the loop and is
        /// logged at ERROR and rethrown; models added before it are not undone here, and a null
        /// list fails inside the try when Count is read.
        /// </summary>
        public virtual async Task<bool> AddModelsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            List<ICsModel> csModels,
            CsAddModelOptions csAddModelOptions = null
        )
        {
            try
            {
                CsLogHelper.Log(
                    CsEnums.CsLogTypeEnum.INFO,
                    csContext.IsDebugging,
                    this.ClassName,
                    "AddModelsAsync",
                    "ENTERED"
                );

                // Count is read once, before the first add.
                int max = csModels.Count;
                for (int i = 0; i < max; i++)
                {
                    ICsModel csModel = csModels[i];

                    await this.AddModelAsync(
                       csContext,
                       persistenceCsDatabaseEnum,
                       csModel,
                       csAddModelOptions
                   );
                }

                CsLogHelper.Log(
                    CsEnums.CsLogTypeEnum.INFO,
                    csContext.IsDebugging,
                    this.ClassName,
                    "AddModelsAsync",
                    "SUCCESSFUL"
                );

                return true;
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(
                    CsEnums.CsLogTypeEnum.ERROR,
                    csContext.IsDebugging,
                    this.ClassName,
                    "AddModelsAsync",
                    ex.Message,
                    ex
                );
                throw;
            }
            finally
            {
                CsLogHelper.Log(
                    CsEnums.CsLogTypeEnum.INFO,
                    csContext.IsDebugging,
                    this.ClassName,
                    "AddModelsAsync",
                    "EXITED"
                );
            }
        }

        /// <summary>
        /// Non-virtual default-database shortcut; lookups are changed by overriding the abstract
        /// overload that takes the database.
        /// </summary>
        public Task<ICsModel> GetModelAsync(ICsContext csContext, Guid id, bool initSelectedAndUiProperties)
        {
            return this.GetModelAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                id,
                initSelectedAndUiProperties
            );
        }

        /// <summary>
        /// Shortcut used by GetRelatedIdFromCodeAsync when it is called on a related manager.
        /// </summary>
        public Task<ICsModel> GetModelByCodeAsync(ICsContext csContext, string code, bool initSelectedAndUiProperties)
        {
            return this.GetModelByCodeAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                code,
                initSelectedAndUiProperties
            );
        }

        public Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext, string integrationCode, bool initSelectedAndUiProperties)
        {
            return this.GetModelByIntegrationCodeAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                integrationCode,
                initSelectedAndUiProperties
            );
        }

        public async Task<ICsModel> GetModelByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery)
        {
            return await this.GetModelByCsDataQueryAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csDataQuery
            );
        }

        /// <summary>
        /// Returns the first model in the query results, or null when nothing matches; a null list
        /// from GetModelsByCsDataQueryAsync would make FirstOrDefault throw ArgumentNullException.
        /// </summary>
        public virtual async Task<ICsModel> GetModelByCsDataQueryAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsDataQuery csDataQuery
        )
        {
            return (await this.GetModelsByCsDataQueryAsync(
                csContext,
                persistenceCsDatabaseEnum,
                csDataQuery
            )).FirstOrDefault();
        }

        public async Task<List<ICsModel>> GetModelsByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery)
        {
            return await this.GetModelsByCsDataQueryAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csDataQuery
            );
        }

        public abstract Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);

        /// <summary>
        /// RunCsActionAsync's New case calls this overload with the default database and no parent.
        /// </summary>
        public abstract Task<ICsModel> GetNewWithoutRequiredAspectsAsCsModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, Guid? id = null, string code = null, DateTime? utcNow = null);

        public abstract Task<bool> AddModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsAddModelOptions csAddModelOptions = null);

        public abstract Task<ICsModel> GetModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid id, bool initSelectedAndUiProperties);

        public abstract Task<ICsModel> GetModelByIntegrationCodeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string integrationCode, bool initSelectedAndUiProperties);

        public abstract Task<ICsModel> GetModelByCodeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string code, bool initSelectedAndUiProperties);

        public abstract Task<List<ICsModel>> GetModelsByCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

        /// <summary>
        /// Virtual default-database route for a single update, used by RunCsActionAsync's Save case
        /// for models that are not new.
        /// </summary>
        public virtual async Task<bool> UpdateModelAsync(ICsContext csContext, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions = null)
        {
            return await this.UpdateModelAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csModel,
                csUpdateModelOptions
            );
        }

        public virtual async Task<bool> UpdateModelsAsync(
            ICsContext csContext,
            List<ICsModel> csModels,
            CsUpdateModelOptions csUpdateModelOptions = null
        )
        {
            return await this.UpdateModelsAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csModels,
                csUpdateModelOptions
            );
        }

        public async Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, ICsDataQuery csDataQuery)
        {
            return await this.UpdateModelsByCsDataQueryAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csDataQuery
            );
        }

        public abstract Task<bool> UpdateModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions = null);

        public abstract Task<bool> UpdateModelsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            List<ICsModel> csModels,
            CsUpdateModelOptions csUpdateModelOptions = null
        );

        public abstract Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery);

        public abstract Task<bool> DoesExistAsync(ICsContext csContext, Guid id);

        public abstract Task<bool> DoesExistAsync(ICsContext csContext, string code);

        public async Task<bool> DeleteModelAsync(ICsContext csContext, ICsModel csModel, CsDeleteModelOptions csDeleteModelOptions = null)
        {
            return await this.DeleteModelAsync(
                csContext,
                this.GetDefaultTargetPersistenceCsDatabaseEnum(),
                csModel,
                csDeleteModelOptions
            );
        }

        public abstract Task<bool> DeleteModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsDeleteModelOptions csDeleteModelOptions = null);

        /// <summary>
        /// No-op by default; since nothing is returned, overrides act on csModel in place.
        /// </summary>
        public virtual void ScrubSensitiveData(ICsContext csContext, ICsModel csModel)
        {

        }

        public abstract Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow);

        /// <summary>
        /// Shared fills in the passed validation result, and the same instance is returned so
        /// callers can keep using it.
        /// </summary>
        public virtual async Task<ICsValidationResult> ValidateAspectsAsync(
            ICsContext csContext,
            ICsModel csModel,
            ICsValidationResult csValidationResult
        )
        {
            await this.Shared.ValidateAspectsAsync(
                csContext,
                csModel,
                csValidationResult
            );

            return csValidationResult;
        }

        public abstract Task<ICsValidationResult> ValidateModelBeforeActionAsync(
            ICsContext csContext,
            ICsModel csModel,
            CsEnums.CsActionEnum csActionEnum,
            String csActionCustomText,
            bool throwExceptionWhenValidationFails
        );

        public abstract Task<ICsValidationResult> ValidateModelAsync(
            ICsContext csContext,
            ICsModel csModel
        );

        /// <summary>
        /// By default adds nothing and returns the same result instance as an already completed
        /// task.
        /// </summary>
        public virtual Task<ICsValidationResult> DoAdditionalValidationAsync(
            ICsContext csContext,
            ICsModel csModel,
            ICsValidationResult csValidationResult
        )
        {
            return Task.FromResult(csValidationResult);
        }

        public abstract Task<String> GetUiListNameAsync(
            ICsContext csContext,
            ICsModel csModel
        );

        /// <summary>
        /// The group name defaults to an empty string, whereas the image URL and description
        /// default to null.
        /// </summary>
        public virtual Task<String> GetUiListGroupNameAsync(
            ICsContext csContext,
            ICsModel csModel
        )
        {
            return Task.FromResult(string.Empty);
        }

        public virtual Task<String> GetUiListImageUrlAsync(
            ICsContext csContext,
            ICsModel csModel
        )
        {
            return Task.FromResult<String>(null);
        }

        /// <summary>
        /// The heading defaults to the list name, so a manager that overrides only
        /// GetUiListNameAsync gets matching name and heading.
        /// </summary>
        public virtual async Task<String> GetUiListHeadingAsync(
            ICsContext csContext,
            ICsModel csModel
        )
        {
            return await this.GetUiListNameAsync(csContext, csModel);
        }

        public virtual Task<String> GetUiListDescriptionAsync(
            ICsContext csContext,
            ICsModel csModel
        )
        {
            return Task.FromResult<String>(null);
        }

        /// <summary>
        /// Drops the Shared reference whatever the value of disposing; overrides should call this
        /// base so Shared is released, after which any method that forwards to Shared fails.
        /// </summary>
        protected virtual void DoCustomDispose(bool disposing)
        {
            if (this.Shared != null)
            {
                this.Shared = null;
            }
        }

        /// <summary>
        /// No-op default that returns an already completed task.
        /// </summary>
        public virtual Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Fills the five UI list properties one after another, awaiting each getter before the
        /// next; with the default heading, GetUiListNameAsync runs twice. csModel must be non-null,
        /// since its properties are assigned directly.
        /// </summary>
        public virtual async Task UpdateUiPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            csModel.UiListName = await this.GetUiListNameAsync(csContext, csModel);
            csModel.UiListGroupName = await this.GetUiListGroupNameAsync(csContext, csModel);
            csModel.UiListImageUrl = await this.GetUiListImageUrlAsync(csContext, csModel);
            csModel.UiListHeading = await this.GetUiListHeadingAsync(csContext, csModel);
            csModel.UiListDescription = await this.GetUiListDescriptionAsync(csContext, csModel);
        }

        /// <summary>
        /// No-op default; overrides receive the aspect name and its old and new values as strings.
        /// </summary>
        public virtual Task OnAspectValueChangedThroughUiAsync(ICsContext csContext, ICsModel csModel, String aspectName, String aspectOldValue, String aspectNewValue)
        {
            return Task.CompletedTask;
        }
    }
}
