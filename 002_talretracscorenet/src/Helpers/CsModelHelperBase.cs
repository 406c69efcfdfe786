/*
 * Creates, fills in defaults for, timestamps and packages persistence models for a device-sync
 * data layer, as a shared base that concrete helpers extend. New models come from the SimpleIoc
 * container through GetNewAsync or GetNewAsCsModelAsync. These assign an id, mark the model new,
 * try to resolve its concept and then hand it to ApplyDefaultsAsync, which fills id, code,
 * database target, device, app, user, location, concept and timestamps before the model's own
 * custom defaults run last. IndicateModificationAsync stamps later edits, and the three Convert
 * methods wrap a model as JSON inside a new add, change or delete device record built through the
 * same GetNewAsync path. GetValueTyped turns imported text into typed values, while the remaining
 * methods look up concepts, reload selected models and run duplicate-check queries through data
 * managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;

using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// Backing cache for ClassName; null until first read.
        /// </summary>
        private String _ClassName;
        /// <summary>
        /// Runtime type name of the concrete subclass, not of this base, computed once and reused
        /// as the class label in GetValueTyped's warning log.
        /// </summary>
        private String ClassName
        {
            get
            {
                // An empty string is treated like null, so the name is recomputed until a
                // non-empty value is stored; a type name is never empty, so in practice this runs
                // once.
                if (String.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }
                return _ClassName;
            }
        }

        /// <summary>
        /// Creates a model by name by calling a public method on this helper named after it, for
        /// example "Widget" becomes "Widget_GetNewAsync".
        /// </summary>
        public async Task<ICsModel> GetNewCsModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string modelName)
            {
            String getNewAsyncMethodName = modelName + "_GetNewAsync";
            // GetMethod with no binding flags only sees public methods, and it throws
            // AmbiguousMatchException if more than one overload has that name.
            var method = this.GetType().GetMethod(getNewAsyncMethodName);
            if (method == null)
            {
                throw new CsBreakoutException(getNewAsyncMethodName + " could not be found!");
                }

            // The target must take exactly these five arguments, in this order, and must be
            // declared as returning Task<ICsModel>; Task<T> is not covariant, so a method
            // returning Task<Widget> fails this cast with InvalidCastException. Guid.Empty and
            // String.Empty are passed for the id and code slots.
            Task<ICsModel> task = (Task<ICsModel>)method.Invoke(this, new object[] { csContext, existingCsPersistenceConnectionWrappersContainer,
                Guid.Empty, String.Empty, null }); // NULL being the optional csModel

            ICsModel csModel = await task;
            return csModel;
            }

        /// <summary>
        /// Same flow as GetNewAsync, but the result is typed through ICsModelT&lt;T&gt;; the cast
        /// on the next line throws InvalidCastException if the resolved type does not implement it.
        /// </summary>
        public async Task<ICsModelT<T>> GetNewAsCsModelAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid? id = null, String code = null)
        {
            // GetInstanceWithoutCaching gives a fresh instance each call, so two new models never
            // share an object through the container.
            ICsModelT<T> csModel = (ICsModelT<T>)SimpleIoc.Default.GetInstanceWithoutCaching<T>();

            // A caller-supplied id is kept as given, even Guid.Empty, in which case
            // ApplyDefaultsAsync later replaces it with a new Guid.
            csModel.Id = id == null ? Guid.NewGuid() : (Guid)id;
            // Setting IsNew before ApplyDefaultsAsync is what makes its new-record branch (id,
            // code, database, device ids, creator, location, creation time) run.
            csModel.IsNew = true;

            // This lookup goes by ModelNameViaReflection; if it finds nothing, ApplyDefaultsAsync
            // tries again by the name of T and throws if that also fails.
            if (csModel.CsConceptId.Equals(Guid.Empty))
            {
                CsConcept concept = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.ModelNameViaReflection);
                if (concept != null)
                {
                    csModel.CsConceptId = concept.Id;
                }
            }

            await this.ApplyDefaultsAsync<T>(csContext, persistenceCsDatabaseEnum, csModel, existingCsPersistenceConnectionWrappersContainer, code, parentCsModel);

            return csModel;
        }

        /// <summary>
        /// Creates a model of concrete type T from the container, gives it an id, marks it new,
        /// resolves its concept and applies all defaults. The Convert methods also use it to build
        /// their device records.
        /// </summary>
        public async Task<T> GetNewAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid? Id = null, String Code = null)
        {
            T model = SimpleIoc.Default.GetInstanceWithoutCaching<T>();

            ICsModel csModel = model as ICsModel;
            // The as-cast yields null instead of throwing, so a registered type that is not an
            // ICsModel is reported with a CsBreakoutException here.
            if (csModel == null)
            {
                throw new CsBreakoutException("T does not conform to the ICsModel interface");
            }

            // A null Id means a new random Guid; any supplied value is used as is.
            csModel.Id = Id == null ? Guid.NewGuid() : (Guid)Id;
            csModel.IsNew = true;

            if (csModel.CsConceptId.Equals(Guid.Empty))
            {
                CsConcept concept = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.ModelNameViaReflection);
                if (concept != null)
                {
                    csModel.CsConceptId = concept.Id;
                }
            }

            // The ICsModel view is defaulted, but the typed object is returned; both refer to the
            // same instance, so the defaults are visible on the result.
            await this.ApplyDefaultsAsync<T>(csContext, persistenceCsDatabaseEnum, csModel, existingCsPersistenceConnectionWrappersContainer, Code, parentCsModel);

            return model;
        }

        /// <summary>
        /// Fills every default a model needs before it is first saved, and repairs a few fields on
        /// existing models. The order matters: new-record fields first, then app, user and
        /// location, then concept, then timestamps, and custom defaults last.
        /// </summary>
        public virtual async Task ApplyDefaultsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, String code = null, ICsModel parentCsModel = null)
        {
            // Id, code, database target and the two device validation ids are only written for new
            // models; an existing model keeps what it has.
            if (csModel.IsNew)
            {
                if (csModel.Id.Equals(Guid.Empty))
                {
                    csModel.Id = Guid.NewGuid();
                }

                // An explicit code always wins, even over a code the model already carries. An
                // empty-string argument is copied too, and then the next check replaces it.
                if (code != null)
                {
                    csModel.Code = code;
                }
                // With no code, the id text (Guid "D" format, 36 characters with hyphens) becomes
                // the code, so every new model ends up with a non-empty code.
                if (csModel.Code == null || csModel.Code.Length == 0)
                {
                    csModel.Code = csModel.Id.ToString();
                }

                // An existing database choice on the model is kept. Only Empty is replaced by the
                // requested target.
                if (csModel.PersistenceCsDatabaseEnum == CsEnums.CsDatabaseEnum.Empty)
                {
                    csModel.PersistenceCsDatabaseEnum = persistenceCsDatabaseEnum;
                }

                // Both creation and last-modified device ids start at the same value from the
                // context; IndicateModificationAsync later moves only the last-modified one.
                csModel.CreationCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
                csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
            }

            // IMPORTANT: CsAppModel assignments MUST be done BEFORE Custom Defaults; and CustomDefaults MUST be done BEFORE
            // CsEnum assignments; otherwise why not couple csmodel to csapp etc....
            // You MUST be able to freely UnLink the CsModel from the CsApp and use multiple CsApps that have the same CsConcepts with the CsModel
            // Its possible that in the future a DataSync feature will be the only use of the CsConcept and that CsCode strings (and CsModelGuid) will
            // be the only way to interact with CsConcepts...at which point linking against CsConcept may be removed or changed.
            ICsAppModel appModel = null;
            // Only app-scoped models get app, user and location defaults; other models skip
            // straight to the concept step.
            if (csModel is ICsAppModel)
            {
                appModel = (ICsAppModel)csModel;
            }

            if (appModel != null)
            {
                if (appModel.CsAppId.Equals(Guid.Empty))
                {
                    // An app id already set on the model is kept; only an empty one is filled from
                    // the context's selected app.
                    appModel.CsAppId = (await csContext.SelectedCsAppAsync(existingCsPersistenceConnectionWrappersContainer)).Id;
                }

                ICsUser csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);

                // A missing user, or one with an empty id, leaves CreationCsUserId unchanged
                // rather than clearing it. An existing record keeps a creator it already has.
                if (IsModelNotNullAndIdNotEmpty(csUser) && (appModel.IsNew || appModel.CreationCsUserId.Equals(Guid.Empty)))
                {
                    appModel.CreationCsUserId = csUser.Id;
                }
                // Location defaults apply only on clients, only to new models, and only when a
                // recorded location exists in the client configuration.
                if (! csContext.IsServer && appModel.IsNew && csContext != null && csContext.CsClientConfiguration != null && csContext.CsClientConfiguration.RecordedCsLocation != null)
                {
                    // setup the default location and assign it to the CsModel
                    CsLocation csLocation = csContext.CsClientConfiguration.RecordedCsLocation == null ? new CsLocation() : csContext.CsClientConfiguration.RecordedCsLocation;
                    // A coordinate of exactly 0 counts as unset and is filled, so a caller-set
                    // value other than 0 survives; the source ids below are overwritten
                    // regardless.
                    if (appModel.CreationLocationLatPosition.Equals(0))
                    {
                        appModel.CreationLocationLatPosition = csLocation.Latitude;
                    }
                    if (appModel.CreationLocationLongPosition.Equals(0))
                    {
                        appModel.CreationLocationLongPosition = csLocation.Longitude;
                    }
                    appModel.CreationCsLocationSourceId = csLocation.CsLocationSourceId;

                    if (appModel.LastModifiedLocationLatPosition.Equals(0))
                    {
                        appModel.LastModifiedLocationLatPosition = csLocation.Latitude;
                    }
                    if (appModel.LastModifiedLocationLongPosition.Equals(0))
                    {
                        appModel.LastModifiedLocationLongPosition = csLocation.Longitude;
                    }
                    appModel.LastModifiedCsLocationSourceId = csLocation.CsLocationSourceId;
                }
            }

            // When the model has no concept yet, T's own type name is used, so T must be the
            // concrete model type with a public parameterless constructor, or
            // Activator.CreateInstance throws.
            if (csModel.CsConceptId == Guid.Empty)
            {
                T instance = (T)Activator.CreateInstance(typeof(T));
                String name = instance.GetType().Name;
                // A concept model is its own concept: its CsConceptId becomes its own id, which is
                // why no lookup happens for it.
                if (name.Equals(CsCodes.CsConcept))
                {
                    csModel.CsConceptId = csModel.Id;
                }
                else
                {
                    CsConcept concept = await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, name);
                    if (concept != null)
                    {
                        csModel.CsConceptId = concept.Id;
                    }
                }
            }
            // Every model leaving this method has a concept id; if neither the preset value nor
            // the lookup supplied one, creation stops with a translated error.
            if (csModel.CsConceptId == Guid.Empty)
            {
                throw new CsBreakoutException(CsLanguageHelper.SharedInstance.Translate("CsConceptId could not be determined therefore the CsModel could not be Created!"));
            }

            if (csModel != null)
            {
                // Creation time is only set on new models still at DateTime.MinValue, so a time
                // supplied before this call is kept.
                if (csModel.IsNew && csModel.CreationDateTimeUTC.Equals(DateTime.MinValue))
                {
                    csModel.CreationDateTimeUTC = DateTime.UtcNow;
                }
            }

            if (csModel != null)
            {
                // Last-modified copies the creation time instead of reading the clock again, so a
                // new model starts with both equal. An existing model with MinValue in both stays
                // at MinValue.
                if (csModel.LastModifiedDateTimeUTC.Equals(DateTime.MinValue))
                {
                    // IMPORTANT: we must use the CreationDateTimeUTC; and NOT carpet call to DateTime.UtcNow as that would conflict with the Json AutoConstructor that is used upon deserialization of JSON etc (developer must add it manually).
                    csModel.LastModifiedDateTimeUTC = csModel.CreationDateTimeUTC;
                }
            }

            // till here; we have the base defaults completed...
            await csModel.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel); // apply model specific defaults...
                                                                                                                               // this must be done last in case the models use CsEnums etc
        }

        /// <summary>
        /// This applies LastModified fields; the same as the xAdd and xUpdate reducer syntax; but for a model that is being persisted direct from the invoking app; it does not first land in the DataAdd or DataUpdate tables;
        /// because it does not first arrive in the system through the ER API; so all these SyncableModels by definition must also implement the ICsAppModel
        /// </summary>
        public virtual async Task IndicateModificationAsync<T>(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
        {
            // Only app-scoped models get app, user and location updates; every model gets the
            // device id and time at the end.
            ICsAppModel appModel = null;
            if (csModel is ICsAppModel)
            {
                appModel = (ICsAppModel)csModel;
            }

            if (appModel != null)
            {
                if (appModel.CsAppId.Equals(Guid.Empty))
                {
                    appModel.CsAppId = (await csContext.SelectedCsAppAsync(existingCsPersistenceConnectionWrappersContainer)).Id;
                }

                ICsUser csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
                // With no logged-in user, or one with an empty id, LastModifiedCsUserId keeps its
                // previous value.
                if (IsModelNotNullAndIdNotEmpty(csUser))
                {
                    appModel.LastModifiedCsUserId = csUser.Id;
                }

                // Unlike ApplyDefaultsAsync, this runs on server and client alike and overwrites
                // the coordinates even when they are non-zero.
                if (csContext.CsClientConfiguration != null && csContext.CsClientConfiguration.RecordedCsLocation != null)
                {
                    appModel.LastModifiedLocationLatPosition = csContext.CsClientConfiguration.RecordedCsLocation.Latitude;
                    appModel.LastModifiedLocationLongPosition = csContext.CsClientConfiguration.RecordedCsLocation.Longitude;
                    appModel.LastModifiedCsLocationSourceId = csContext.CsClientConfiguration.RecordedCsLocation.CsLocationSourceId;
                }
            }

            csModel.LastModifiedCsDeviceCsValidationResultId = csContext.CsDeviceCsValidationResultId;
            // Always the current clock, so each call moves the last-modified time forward,
            // independent of the creation time.
            csModel.LastModifiedDateTimeUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Non-generic entry point that forwards with T fixed to ICsModel.
        /// </summary>
        public Task IndicateModificationAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel) => IndicateModificationAsync<ICsModel>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

        /// <summary>
        /// Wraps a model as a new add record carrying its id, concept, JSON and target database.
        /// The record is returned to the caller unsaved, so storing it is the caller's job.
        /// </summary>
        public async Task<ICsDeviceDataAdd> ConvertCsModelToCsDeviceDataAddAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
        {
            // Both null and a model with an empty id are rejected, since the record is keyed on
            // the model's id.
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }

            // The device is resolved through the context's validation result, and that result's
            // ValidatingId becomes the record's CsDeviceId.
            CsValidationResult csDeviceValidationResult = await this.CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
            // Built through GetNewAsync, so the record itself gets its own id, code, concept and
            // timestamps like any other new model.
            CsDeviceDataAdd deviceDataAdd = await this.GetNewAsync<CsDeviceDataAdd>(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

            deviceDataAdd.AddedId = csModel.Id;
            deviceDataAdd.AddedCsConceptId = csModel.CsConceptId;
            // The shared serializer settings are used so that every add, change and delete record
            // encodes models the same way.
            deviceDataAdd.AddedJSON = JsonConvert.SerializeObject(csModel, CsJsonSerializerSettings.SharedInstance);
            deviceDataAdd.TargetCsDatabaseEnum = targetCsDatabaseEnum;
            deviceDataAdd.CsDeviceId = csDeviceValidationResult.ValidatingId;

            ICsUser csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
            // The logged-in user becomes both creator and last modifier of the record; with no
            // user both stay at their defaults.
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                deviceDataAdd.CreationCsUserId = csUser.Id;
                deviceDataAdd.LastModifiedCsUserId = csUser.Id;
            }

            // Workspace-scoped models pass their workspace id on to the record as a filter value;
            // other models leave it unset.
            if (csModel is ICsWorkspaceAppModel)
            {
                deviceDataAdd.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
            }

            return deviceDataAdd; // we cannot do databaseContext add as that is platform specific in main app...
        }

        /// <summary>
        /// Same structure as the add conversion, but fills the Changed fields of a change record.
        /// </summary>
        public async Task<ICsDeviceDataChange> ConvertCsModelToCsDeviceDataChangeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
        {
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }

            CsValidationResult csDeviceValidationResult = await this.CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
            CsDeviceDataChange deviceDataChange = await this.GetNewAsync<CsDeviceDataChange>(csContext, CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

            deviceDataChange.ChangedId = csModel.Id;
            deviceDataChange.ChangedCsConceptId = csModel.CsConceptId;
            deviceDataChange.ChangedJSON = JsonConvert.SerializeObject(csModel, CsJsonSerializerSettings.SharedInstance);
            deviceDataChange.TargetCsDatabaseEnum = targetCsDatabaseEnum;
            deviceDataChange.CsDeviceId = csDeviceValidationResult.ValidatingId;

            ICsUser csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                deviceDataChange.CreationCsUserId = csUser.Id;
                deviceDataChange.LastModifiedCsUserId = csUser.Id;
            }

            if (csModel is ICsWorkspaceAppModel)
            {
                deviceDataChange.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
            }

            return deviceDataChange;
        }

        /// <summary>
        /// Same structure as the add conversion, for a delete record; isDeletePermanent is copied
        /// onto the record unchanged.
        /// </summary>
        public async Task<ICsDeviceDataDelete> ConvertCsModelToCsDeviceDataDeleteAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Boolean isDeletePermanent, ICsModel csModel)
        {
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new CsBreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }

            CsValidationResult csDeviceValidationResult = await this.CsValidationResultDataManager.GetModelByIdAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDeviceCsValidationResultId);
            CsDeviceDataDelete deviceDataDelete = await this.GetNewAsync<CsDeviceDataDelete>(csContext, CsDeviceDataDelete.StaticDefaultTargetPersistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);

            deviceDataDelete.DeletedId = csModel.Id;
            deviceDataDelete.DeletedCsConceptId = csModel.CsConceptId;
            // The full model is serialized even for a delete, so the record still holds the
            // deleted data.
            deviceDataDelete.DeletedJSON = JsonConvert.SerializeObject(csModel, CsJsonSerializerSettings.SharedInstance);
            deviceDataDelete.IsDeletePermanent = isDeletePermanent;
            deviceDataDelete.TargetCsDatabaseEnum = targetCsDatabaseEnum;
            deviceDataDelete.CsDeviceId = csDeviceValidationResult.ValidatingId;

            ICsUser csUser = await csContext.GetLoggedInCsUserAsync(existingCsPersistenceConnectionWrappersContainer);
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                deviceDataDelete.CreationCsUserId = csUser.Id;
                deviceDataDelete.LastModifiedCsUserId = csUser.Id;
            }

            if (csModel is ICsWorkspaceAppModel)
            {
                deviceDataDelete.FilterCsWorkspaceId = ((ICsWorkspaceAppModel)csModel).CsWorkspaceId;
            }

            return deviceDataDelete;
        }

        /// <summary>
        /// Resolves the model's concept: by its stored concept id when set, otherwise by its
        /// runtime type name as the concept code.
        /// </summary>
        public async Task<ICsConcept> GetCsConceptFromModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel)
        {
            ICsConcept csConcept = null;
            if (csModel.CsConceptId.Equals(Guid.Empty))
            {
                // This uses the runtime type (csModel.GetType().Name), whereas ApplyDefaultsAsync
                // uses the name of T and the creation methods use ModelNameViaReflection.
                csConcept = await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.GetType().Name);
            }
            else
            {
                csConcept = await CsConceptDataManager.GetModelByIdAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel.CsConceptId);
            }

            return csConcept;
        }

        /// <summary>
        /// Converts imported text by declared type name; names (a leading "CsEnums." aside) must
        /// match these case labels exactly. TryParse failures are ignored and the type's default
        /// is returned, such as 0, false, DateTime.MinValue or the enum value 0. Number and date
        /// parsing uses the current culture.
        /// </summary>
        public virtual Object GetValueTyped(ICsContext csContext, Boolean throwErrorOnMissingType, String fieldDataTypeAsString, String fieldValueAsString)
        {
            Object oValue = null;

            // The null-conditional makes a null type name fall to the default case. Removing
            // "CsEnums." lets "CsEnums.CsDatabaseEnum" and "CsDatabaseEnum" share one label.
            switch (fieldDataTypeAsString?.Replace("CsEnums.", string.Empty))
            {
                case "CsActionEnum":
                    // TryParse matches enum names case-sensitively and also accepts numeric text,
                    // so "3" becomes the member with value 3 even when none is defined.
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsActionEnum valueCsActionEnum);
                    oValue = valueCsActionEnum;
                    break;
                case "CsActionCustomEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsActionCustomEnum valueCsActionCustomEnum);
                    oValue = valueCsActionCustomEnum;
                    break;
                case "CsActionHorizontalPositionEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsActionHorizontalPositionEnum valueCsActionHorizontalPositionEnum);
                    oValue = valueCsActionHorizontalPositionEnum;
                    break;
                case "CsConceptAspectTypeCodeEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsConceptAspectTypeCodeEnum valueCsConceptAspectTypeCodeEnum);
                    oValue = valueCsConceptAspectTypeCodeEnum;
                    break;
                case "CsDatabaseEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsDatabaseEnum valueCsDatabaseEnum);
                    oValue = valueCsDatabaseEnum;
                    break;
                case "CsDeviceDataSyncDirectionEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsDeviceDataSyncDirectionEnum valueCsDeviceSyncDirectionEnum);
                    oValue = valueCsDeviceSyncDirectionEnum;
                    break;
                case "CsDataRegionCodeEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsDataRegionCodeEnum valueCsDataRegionCodeEnum);
                    oValue = valueCsDataRegionCodeEnum;
                    break;
                case "CsEnvironmentCodeEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsEnvironmentCodeEnum valueCsEnvironmentCodeEnum);
                    oValue = valueCsEnvironmentCodeEnum;
                    break;
                case "CsLongString":
                    // Wraps the raw text unparsed; no null or "null" handling happens here.
                    oValue = new CsLongString(fieldValueAsString);
                    break;
                case "CsViewSectionTypeEnum":
                    Enum.TryParse(fieldValueAsString, out CsEnums.CsViewSectionTypeEnum valueCsViewSectionTypeEnum);
                    oValue = valueCsViewSectionTypeEnum;
                    break;
                // Nullable names like "bool?" still give a non-null default: a failed parse
                // returns false, not null.
                case "bool":
                case "bool?":
                    Boolean.TryParse(fieldValueAsString, out Boolean valueBool);
                    oValue = valueBool;
                    break;
                case "DateTime":
                case "DateTime?":
                    // With no format given, parsing follows the current culture, so "03/04/2020"
                    // reads as March 4 or April 3 depending on the machine.
                    DateTime.TryParse(fieldValueAsString, out DateTime valueDateTime);
                    oValue = valueDateTime;
                    break;
                case "decimal":
                    Decimal.TryParse(fieldValueAsString, out Decimal valueDecimal);
                    oValue = valueDecimal;
                    break;
                case "double":
                    Double.TryParse(fieldValueAsString, out Double valueDouble);
                    oValue = valueDouble;
                    break;
                case "Guid":
                case "Guid?":
                    // Unlike the other cases this does not use TryParse: malformed text throws
                    // FormatException and null throws ArgumentNullException.
                    oValue = new Guid(fieldValueAsString);
                    break;
                case "int":
                    Int32.TryParse(fieldValueAsString, out Int32 valueInt);
                    oValue = valueInt;
                    break;
                case "float":
                    Single.TryParse(fieldValueAsString, out Single valueSingle);
                    oValue = valueSingle;
                    break;
                case "short":
                case "short?":
                    Int16.TryParse(fieldValueAsString, out Int16 valueInt16);
                    oValue = valueInt16;
                    break;
                case "string":
                    String finalValueString = fieldValueAsString;
                    // The comparison is case-insensitive, so "NULL", "Null" and "null" all become
                    // a real null.
                    if (finalValueString.ToLower().Equals("null"))
                    {
                        // make a database column actually null and not "null"
                        finalValueString = null;
                    }
                    oValue = finalValueString;
                    break;
                default:
                    String message = "Data Type " + fieldDataTypeAsString + " not supported for importing!";
                    // With throwing turned off, an unknown type name is only logged as a warning
                    // and the method returns null.
                    if (throwErrorOnMissingType)
                    {
                        throw new CsBreakoutException(message);
                    }
                    else
                    {
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, this.ClassName, "GetValueTyped", message, null);
                    }
                    break;
            }

            return oValue;
        }

        /// <summary>
        /// Returns the model whose id is value, loading it only when the given model does not
        /// already match. For example, a null model with a non-empty value creates a blank T and
        /// loads by that id; a model whose Id already equals value comes back unchanged.
        /// </summary>
        public virtual async Task<ICsModel> UpdateSelectedPropertyAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, Guid? value)
        {
            // A null value always returns csModel as given, and a null model with Guid.Empty
            // returns null. A non-null model with Guid.Empty that differs from its Id still leads
            // to a load by Guid.Empty.
            if ((csModel == null && value != null && !value.Equals(Guid.Empty)) || (csModel != null && value != null && !value.Equals(csModel.Id)))
            {
                if (csModel == null)
                {
                    // The blank T only serves to choose the matching data manager, so T needs a
                    // public parameterless constructor.
                    csModel = (ICsModel)Activator.CreateInstance(typeof(T)); // we need something that has a GetModelByIdAsync implemented
                }

                // The data manager is chosen from the model's type, so the result replaces the
                // passed model; what comes back is whatever that manager returns for the id.
                csModel = await csContext.CsDataManagerHelper.GetBasedOnModel(csContext, csModel)
                        .GetModelByIdAsCsModelAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, (Guid)value);
            }

            return csModel;
        }

        /// <summary>
        /// Returns the model's id, or Guid.Empty when the model is null or has no id.
        /// </summary>
        public Guid DetermineIdProperty(ICsModel csModel, Guid currentValue)
        {
            Guid value = Guid.Empty;

            if (IsModelNotNullAndIdNotEmpty(csModel))
            {
                value = csModel.Id;
            }

            return value;
        }

        /// <summary>
        /// True only for a non-null model with a non-empty id; this is the guard the Convert
        /// methods and the user checks rely on.
        /// </summary>
        public Boolean IsModelNotNullAndIdNotEmpty(ICsModel csModel)
        {
            if (csModel != null)
            {
                return !csModel.Id.Equals(Guid.Empty);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Utility method for checking things like 
        /// </summary>
        public async Task<Boolean> CheckIfModelViolatesUniqueConstraintsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, List<ICsDataQueryAspect> csDataQueryAspects)
        {
            // GetInstance returns the container's default instance, so repeated calls share one
            // data manager per T.
            ICsDataManagerT<T> dataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>();
            CsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, csDataQueryAspects);
            List<T> queryResults = await dataManager.GetModelsByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csDataQuery);
            // True when the select query built from the given aspects finds at least one row; a
            // null result counts as no violation.
            return (queryResults != null && queryResults.Any()) ? true : false;
        }

        /// <summary>
        /// This method sets up the tables in a specified database; it must be called every time a new table is added (i.e. an CsModel is created), therefore this is the bootstrap
        /// mechanism that avoids Entity Framework and empowers us to have full control over the persistence process.
        /// </summary>
        public async Task<Boolean> InitPersistenceTableForTargetCsDatabaseEnumAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Resolves the data manager registered for T and passes it to the overload that takes
            // it.
            ICsDataManagerT<T> dataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<T>>();
            return await InitPersistenceTableForTargetCsDatabaseEnumAsync(csContext, targetCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, dataManager);
        }
    }
}
