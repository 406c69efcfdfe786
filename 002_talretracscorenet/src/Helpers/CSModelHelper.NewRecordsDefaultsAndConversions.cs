/*
 * Creates and stamps model records and turns them into sync records. GetNewAsModel and GetNew get
 * a fresh instance from the SimpleIoc container, give it an Id, mark it new, call Init, and then
 * hand it to ApplyDefaults. ApplyDefaults fills in code, persistence target, device, app, user,
 * location, concept and timestamp values, and then runs the model's own ApplyCustomDefaults.
 * IndicateModification restamps the modification values on later edits. The three Convert methods
 * wrap a model's JSON snapshot into add, change or delete records, which are themselves built
 * through GetNew. The last helpers resolve concepts, swap selected models by id, test unique
 * constraints with a query, create models by name through reflection, and create each persistence
 * table once per model and database pair, tracked in a static list.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Models.View;
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper : ICSModelHelper
    {
        #region -- Properties (Public)

        /// <summary>
        /// Typed data manager slots, one per model class, each parameterised by the model type it
        /// serves.
        /// </summary>
        private ICSDataManagerT<CSConcept> _CSConceptDataManager;
        private ICSDataManagerT<CSAction> _CSActionDataManager;
        private ICSDataManagerT<CSConceptAspectType> _CSConceptAspectTypeDataManager;
        private ICSDataManagerT<CSPlatformType> _CSPlatformTypeDataManager;
        private ICSDataManagerT<CSDataRegion> _CSDataRegionDataManager;
        private ICSDataManagerT<CSVersionMigration> _CSVersionMigrationDataManager;
        private ICSDataManagerT<CSPlatform> _CSPlatformDataManager;
        private ICSDataManagerT<CSConceptAspect> _CSConceptAspectDataManager;
        private ICSDataManagerT<CSLocationSource> _CSLocationSourceDataManager;
        private ICSDataManagerT<CSDevice> _CSDeviceDataManager;

        private ICSDataManagerT<CSValidationResult> _CSValidationResultDataManager;

        private ICSDataManagerT<CSLanguage> _CSLanguageDataManager;
        private ICSDataManagerT<CSUserType> _CSUserTypeDataManager;
        private ICSDataManagerT<CSUser> _CSUserDataManager;
        private ICSDataManagerT<CSUserDevice> _CSUserDeviceDataManager;
        private ICSDataManagerT<CSApp> _CSAppDataManager;
        private ICSDataManagerT<CSUserLoginRequest> _CSUserLoginRequestDataManager;
        private ICSDataManagerT<CSUserRegistrationRequest> _CSUserRegistrationRequestDataManager;
        private ICSDataManagerT<CSAppStyleProvider> _CSAppStyleProviderDataManager;
        private ICSDataManagerT<CSUserLoginResponse> _CSUserLoginResponseDataManager;
        private ICSDataManagerT<CSUserRegistrationResponse> _CSUserRegistrationResponseDataManager;
        private ICSDataManagerT<CSView> _CSViewDataManager;
        private ICSDataManagerT<CSViewSection> _CSViewSectionDataManager;
        private ICSDataManagerT<CSViewSectionCSAction> _CSViewSectionCSActionDataManager;
        private ICSDataManagerT<CSViewSectionAspect> _CSViewSectionAspectDataManager;
        private ICSDataManagerT<CSWorkspace> _CSWorkspaceDataManager;
        private ICSDataManagerT<CSWorkspaceCSUser> _CSWorkspaceCSUserDataManager;
        private ICSDataManagerT<CSWorkspaceCSUserContext> _CSWorkspaceCSUserContextDataManager;
        private ICSDataManagerT<CSDeviceDataAdd> _CSDeviceDataAddDataManager;
        private ICSDataManagerT<CSDeviceDataChange> _CSDeviceDataChangeDataManager;
        private ICSDataManagerT<CSDeviceDataChangeAspect> _CSDeviceDataChangeAspectDataManager;
        private ICSDataManagerT<CSDeviceDataDelete> _CSDeviceDataDeleteDataManager;
        private ICSDataManagerT<CSDeviceDataSyncRequest> _CSDeviceDataSyncRequestDataManager;
        private ICSDataManagerT<CSDeviceDataSyncResponse> _CSDeviceDataSyncResponseDataManager;
        private ICSDataManagerT<CSDeviceDataSyncResponseItem> _CSDeviceDataSyncResponseItemDataManager;
        private ICSDataManagerT<CSHome> _CSHomeDataManager;
        private ICSDataManagerT<CSLicence> _CSLicenceDataManager;
        private ICSDataManagerT<CSWarmer> _CSWarmerDataManager;
        private ICSDataManagerT<CSDataSourceProviderType> _CSDataSourceProviderTypeDataManager;
        private ICSDataManagerT<CSDataSourceProvider> _CSDataSourceProviderDataManager;
        private ICSDataManagerT<CSRoleType> _CSRoleTypeDataManager;
        private ICSDataManagerT<CSRole> _CSRoleDataManager;
        private ICSDataManagerT<CSRoleMember> _CSRoleMemberDataManager;
        private ICSDataManagerT<CSRoleCSConceptCSAction> _CSRoleCSConceptCSActionDataManager;

        /// <summary>
        /// Keys of the tables already created in this process. Each key is a model name followed
        /// directly by the target database enum name, with no separator. The list is static, so
        /// every helper instance shares it.
        /// </summary>
        private static List<string> InitPersistenceTableForTargetCSDatabaseEnumList
        {
            get
            {
                return _InitPersistenceTableForTargetCSDatabaseEnumList;
            }
            set
            {
                _InitPersistenceTableForTargetCSDatabaseEnumList = value;
            }
        }
        
        #endregion -- Properties (Public)


        #region -- Methods (Public)


        /// <summary>
        /// Returns the new record as ICSModelT&lt;T&gt;; the cast throws if T does not implement
        /// that interface. IsNew is set before Init and ApplyDefaults because ApplyDefaults fills
        /// the base properties only for new models. Unlike GetNew, this method does no concept
        /// lookup of its own, so ApplyDefaults is the only place the concept is resolved, and it
        /// throws if none is found.
        /// </summary>
        public ICSModelT<T> GetNewAsModel<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel parentCSModel, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid? id = null, string code = null)
        {
            // GetInstanceWithoutCaching builds a new instance on each call instead of handing back
            // the container's shared one, so T must be registered with SimpleIoc.
            ICSModelT<T> result = (ICSModelT<T>)SimpleIoc.Default.GetInstanceWithoutCaching(typeof(T));
            result.Id = id ?? Guid.NewGuid();
            result.IsNew = true;
            result.Init(csContext);
            ApplyDefaults<T>(csContext, persistenceCSDatabaseEnum, result, existingCSPersistenceConnectionWrappersContainer, code, parentCSModel);

            return result;
        }
        
        /// <summary>
        /// Returns the new record typed as T. The 'as ICSModel' cast gives null when T does not
        /// implement ICSModel, and the first property set on the next line then throws a
        /// NullReferenceException.
        /// </summary>
        public T GetNew<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel parentCSModel, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid? id = null, string code = null)
        {
            T result = (T)SimpleIoc.Default.GetInstanceWithoutCaching(typeof(T));
            ICSModel csModel = result as ICSModel;
            
            // A caller-supplied id is kept; otherwise a fresh Guid is generated, so ApplyDefaults
            // will not find an empty Id on this path.
            csModel.Id = id ?? Guid.NewGuid();
            csModel.IsNew = true;
            csModel.Init(csContext);

            // Looks the concept up early by ModelNameViaReflection. If nothing matches,
            // CSConceptId stays empty and ApplyDefaults tries again by typeof(T).Name, throwing if
            // that also fails.
            if (csModel.CSConceptId.Equals(Guid.Empty))
            {
                CSConcept csConcept = this.CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel.ModelNameViaReflection);

                if (csConcept != null)
                {
                    csModel.CSConceptId = csConcept.Id;
                }
            }

            this.ApplyDefaults<T>(csContext, persistenceCSDatabaseEnum, csModel, existingCSPersistenceConnectionWrappersContainer, code,parentCSModel);

            return result;
        }


        #region -- Methods (Apply Defaults)

        /// <summary>
        /// Fills the defaults in a fixed order: base properties, then app, user and location, then
        /// concept id, then timestamps, and last the model's own custom defaults. The concept check
        /// throws partway through, so a model without a concept never reaches the timestamps or the
        /// custom defaults.
        /// </summary>
        public virtual void ApplyDefaults<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel csModel, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string code = null, ICSModel parentCSModel = null)
        {
            #region -- ICSModel (Base Properties)

            // Only new models get base values; an existing model keeps its Id, Code and
            // persistence target unchanged.
            if(csModel.IsNew)
            {
                if (csModel.Id.Equals(Guid.Empty))
                {
                    csModel.Id = Guid.NewGuid();
                }

                // A non-null code argument always wins. An empty string is still assigned, but the
                // next check then replaces it with the Id text.
                if (code != null)
                {
                    csModel.Code = code;
                }

                // A missing code falls back to Guid.ToString() of the Id, the 36-character
                // hyphenated form, so each new record gets a code that is unique to it.
                if (csModel.Code == null || csModel.Code.Length == 0)
                {
                    csModel.Code = csModel.Id.ToString();
                }

                // A persistence target that is already set on the model is kept; only _Undefined
                // takes the argument.
                if (csModel.PersistenceCSDatabaseEnum == CSDatabaseEnum._Undefined)
                {
                    csModel.PersistenceCSDatabaseEnum = persistenceCSDatabaseEnum;
                }

                // At creation, the creation and last-modified device validation result ids both
                // take the same context value.
                csModel.CreationCSDeviceCSValidationResultId = csContext.CSDeviceCSValidationResultId;
                csModel.LastModifiedCSDeviceCSValidationResultId = csContext.CSDeviceCSValidationResultId;
            }
            #endregion -- ICSModel (Base Properties)

            #region -- ICSAppModel
            
            // csAppModel stays null for models that do not implement ICSAppModel, and the whole
            // app block is then skipped.
            ICSAppModel csAppModel = null;
            if (csModel is ICSAppModel)
            {
                csAppModel = csModel as ICSAppModel;
            }

            if (csAppModel != null)
            {
                #region -- Set CSApp?

                // csContext.CSApp must be non-null here; an app id already set on the model is
                // kept.
                if (csAppModel.CSAppId.Equals(Guid.Empty))
                {
                    csAppModel.CSAppId = csContext.CSApp.Id;
                }

                #endregion -- Set CSApp?
                
                #region -- Set Creation Properties

                // The creation user is set only when a logged-in user with a non-empty Id exists;
                // otherwise CreationCSUserId keeps its current value.
                ICSUser csUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
                if(IsModelNotNullAndIdNotEmpty(csUser))
                {
                    csAppModel.CreationCSUserId = csUser.Id;
                }
                
                // Location defaults apply only on clients, only to new models, and only when a
                // recorded location exists. A coordinate of exactly 0.0 counts as unset and is
                // replaced, so coordinates set earlier survive. The location source ids are
                // overwritten every time this block runs.
                if (!csContext.IsServer)
                {
                    if (csAppModel.IsNew)
                    {
                        if(csContext != null)
                        {
                            if(csContext.CSClientConfiguration != null)
                            {
                                if(csContext.CSClientConfiguration.RecordedCSLocation != null)
                                {
                                    CSLocation csLocation = csContext.CSClientConfiguration.RecordedCSLocation != null ? csContext.CSClientConfiguration.RecordedCSLocation : new CSLocation();
                                    
                                    if (csAppModel.CreationLocationLatPosition.Equals(0.0))
                                    {
                                        csAppModel.CreationLocationLatPosition = csLocation.Latitude;
                                    }

                                    if (csAppModel.CreationLocationLongPosition.Equals(0.0))
                                    {
                                        csAppModel.CreationLocationLongPosition = csLocation.Longitude;
                                    }
                                    
                                    csAppModel.CreationCSLocationSourceId = csLocation.CSLocationSourceId;

                                    if (csAppModel.LastModifiedLocationLatPosition.Equals(0.0))
                                    {
                                        csAppModel.LastModifiedLocationLatPosition = csLocation.Latitude;
                                    }

                                    if (csAppModel.LastModifiedLocationLongPosition.Equals(0.0))
                                    {
                                        csAppModel.LastModifiedLocationLongPosition = csLocation.Longitude;
                                    }

                                    csAppModel.LastModifiedCSLocationSourceId = csLocation.CSLocationSourceId;

                                }
                            }
                        }
                
                    }
                }

                #endregion -- Set Creation Properties
            }


            #endregion -- ICSAppModel

            #region -- Set CSConceptId?

            // The concept id is resolved only when neither the caller nor GetNew has set it.
            if(csModel.CSConceptId == Guid.Empty)
            {

                // A throwaway T is built only to read its runtime type name;
                // Activator.CreateInstance needs a public parameterless constructor on T.
                T temp = (T)Activator.CreateInstance(typeof(T));

                string type = temp.GetType().Name;
                // A concept record cannot look itself up by name before it exists, so it refers to
                // itself through its own Id. Every other type is looked up by its class name, for
                // example a T named CSUser looks up the concept with code "CSUser".
                if (type.Equals(CSCodes.CSConcept))
                {
                    csModel.CSConceptId = csModel.Id;
                }
                else
                {
                    var csConcept = this.CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, type);
                    if (csConcept != null)
                    {
                        csModel.CSConceptId = csConcept.Id;
                    }
                }
            }

            // Throws a plain Exception with a translated message, and the remaining defaults are
            // not applied.
            if (csModel.CSConceptId == Guid.Empty)
            {
                throw new Exception(CSLanguageHelper.SharedInstance.Translate("CSConceptId could not be determined therefore the CSModel could not be Created!"));
            }

            #endregion -- Set CSConceptId?

            #region -- Set Last Modified Properties

            if (csModel != null)
            {
                if (csModel.IsNew)
                {
                    // The creation time is stamped only on new models still holding
                    // DateTime.MinValue, which is the default for an unset DateTime.
                    if (csModel.CreationDateTimeUTC.Equals(DateTime.MinValue))
                    {
                        csModel.CreationDateTimeUTC = DateTime.UtcNow;
                    }
                }
            }

            if (csModel != null)
            {
                // An unset last-modified time copies the creation time, so a new record starts
                // with both equal. An existing model whose creation time is also MinValue stays at
                // MinValue.
                if (csModel.LastModifiedDateTimeUTC.Equals(DateTime.MinValue))
                {
                    csModel.LastModifiedDateTimeUTC = csModel.CreationDateTimeUTC;
                }
            }

            #endregion -- Set Last Modified Properties

            #region -- Apply Custom Defaults

            // The model's own hook runs last, so it sees every value set above and can override
            // any of them; it also receives the parent model.
            csModel.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            #endregion -- Apply Custom Defaults
        }
        

        
        /// <summary>
        /// Stamps a model on each edit. Unlike ApplyDefaults, it runs on servers and clients alike,
        /// overwrites the location whenever one is recorded instead of filling only zeros, and
        /// always sets the time to now.
        /// </summary>
        public virtual void IndicateModification<T>(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel)
        {
            #region -- ICSAppModel
            
            ICSAppModel csAppModel = null;
            if (csModel is ICSAppModel)
            {
                csAppModel = csModel as ICSAppModel;
            }

            if (csAppModel != null)
            {
                #region -- Set CSApp?

                if (csAppModel.CSAppId.Equals(Guid.Empty))
                {
                    csAppModel.CSAppId = csContext.CSApp.Id;
                }

                #endregion -- Set CSApp?

                
                #region -- Set Modification Properties

                ICSUser csUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
                if(IsModelNotNullAndIdNotEmpty(csUser))
                {
                    // The last modifier is set only for a logged-in user with a non-empty Id;
                    // otherwise the previous value stays.
                    csAppModel.LastModifiedCSUserId = csUser.Id;
                }
                
                if(csContext.CSClientConfiguration != null)
                {
                    if(csContext.CSClientConfiguration.RecordedCSLocation != null)
                    {
                        csAppModel.LastModifiedLocationLatPosition = csContext.CSClientConfiguration.RecordedCSLocation.Latitude;
                        csAppModel.LastModifiedLocationLongPosition = csContext.CSClientConfiguration.RecordedCSLocation.Longitude;
                        csAppModel.LastModifiedCSLocationSourceId = csContext.CSClientConfiguration.RecordedCSLocation.CSLocationSourceId;
                    }
                }

                #endregion -- Set Modification Properties
            }

            #endregion -- ICSAppModel

            // These two values are stamped on every model, whether or not it implements
            // ICSAppModel.
            csModel.LastModifiedCSDeviceCSValidationResultId = csContext.CSDeviceCSValidationResultId;

            csModel.LastModifiedDateTimeUTC = DateTime.UtcNow;
        }
        
        #endregion -- Methods (Apply Defaults)

        #region -- Methods (Sync Helpers)

        /// <summary>
        /// Builds the sync record for a newly added model. The model must be non-null with a
        /// non-empty Id, otherwise a BreakoutException is thrown. The record itself goes through
        /// GetNew, so it gets its own Id, concept and defaults before the added model's details are
        /// copied in.
        /// </summary>
        public ICSDeviceDataAdd ConvertCSModelToCSDeviceDataAdd(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel)
        {
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new BreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }
            
            // The validation result for the context's device is loaded so that its ValidatingId
            // can be stored as the device id. If the lookup returns null, reading ValidatingId
            // below throws.
            CSValidationResult userCSValidationResult = this.CSValidationResultDataManager.GetModelById(csContext, CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csContext.CSDeviceCSValidationResultId);

            CSDeviceDataAdd result = this.GetNew<CSDeviceDataAdd>(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, null, existingCSPersistenceConnectionWrappersContainer);
            result.AddedId = csModel.Id;
            result.AddedCSConceptId = csModel.CSConceptId;
            // The whole model is stored as JSON using CSJsonSerializerSettings, so the record
            // carries a full snapshot of the model at this moment.
            result.AddedJSON = JsonConvert.SerializeObject(csModel, new CSJsonSerializerSettings());
            result.TargetCSDatabaseEnum = targetCSDatabaseEnum;
            result.CSDeviceId = userCSValidationResult.ValidatingId;
        
            // The record's creation and last-modified user are both set to the logged-in user,
            // when there is one with a non-empty Id.
            ICSUser csUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                result.CreationCSUserId = csUser.Id;
                result.LastModifiedCSUserId = csUser.Id;
            }
            
            // Workspace-scoped models pass their workspace on as a filter; for other models
            // FilterCSWorkspaceId keeps its default.
            ICSWorkspaceAppModel csWorkspaceAppModel = csModel as ICSWorkspaceAppModel;
            
            if (csWorkspaceAppModel != null)
            {
                result.FilterCSWorkspaceId = csWorkspaceAppModel.CSWorkspaceId;
            }
            return result;
        }
        

        /// <summary>
        /// Builds the change record the same way as the add record, filling the Changed fields with
        /// the model's current state serialized as JSON.
        /// </summary>
        public ICSDeviceDataChange ConvertCSModelToCSDeviceDataChange(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel)
        {
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new BreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }
            
            CSValidationResult userCSValidationResult = this.CSValidationResultDataManager.GetModelById(csContext, CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csContext.CSDeviceCSValidationResultId);

            CSDeviceDataChange result = this.GetNew<CSDeviceDataChange>(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, null, existingCSPersistenceConnectionWrappersContainer);
            result.ChangedId = csModel.Id;
            result.ChangedCSConceptId = csModel.CSConceptId;
            result.ChangedJSON = JsonConvert.SerializeObject(csModel, new CSJsonSerializerSettings());
            result.TargetCSDatabaseEnum = targetCSDatabaseEnum;
            result.CSDeviceId = userCSValidationResult.ValidatingId;
            
            ICSUser csUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                result.CreationCSUserId = csUser.Id;
                result.LastModifiedCSUserId = csUser.Id;
            }
            
            ICSWorkspaceAppModel csWorkspaceAppModel = csModel as ICSWorkspaceAppModel;
            if (csWorkspaceAppModel != null)
            {
                result.FilterCSWorkspaceId = csWorkspaceAppModel.CSWorkspaceId;
            }
            return result;
        }

        /// <summary>
        /// Builds the delete record the same way, with a snapshot of the model as it is at
        /// deletion, plus the flag that says whether the delete is permanent.
        /// </summary>
        public ICSDeviceDataDelete ConvertCSModelToCSDeviceDataDelete(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, bool isDeletePermanent, ICSModel csModel)
        {
            if (!IsModelNotNullAndIdNotEmpty(csModel))
            {
                throw new BreakoutException("Cannot call ConvertSyncableModelToDataAdd with null syncableModelBase");
            }
            
            CSValidationResult userCSValidationResult = this.CSValidationResultDataManager.GetModelById(csContext, CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csContext.CSDeviceCSValidationResultId);

            CSDeviceDataDelete result = this.GetNew<CSDeviceDataDelete>(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, null, existingCSPersistenceConnectionWrappersContainer);
            result.DeletedId = csModel.Id;
            result.DeletedCSConceptId = csModel.CSConceptId;
            result.DeletedJSON = JsonConvert.SerializeObject(csModel, new CSJsonSerializerSettings());
            result.IsDeletePermanent = isDeletePermanent;
            result.TargetCSDatabaseEnum = targetCSDatabaseEnum;
            result.CSDeviceId = userCSValidationResult.ValidatingId;
            
            ICSUser csUser = csContext.GetLoggedInCSUser(existingCSPersistenceConnectionWrappersContainer);
            if (IsModelNotNullAndIdNotEmpty(csUser))
            {
                result.CreationCSUserId = csUser.Id;
                result.LastModifiedCSUserId = csUser.Id;
            }
            
            ICSWorkspaceAppModel csWorkspaceAppModel = csModel as ICSWorkspaceAppModel;
            if (csWorkspaceAppModel != null)
            {
                result.FilterCSWorkspaceId = csWorkspaceAppModel.CSWorkspaceId;
            }
            return result;
        }

        #endregion -- Methods (Sync Helpers)


        #region -- Methods (Types)

        /// <summary>
        /// With no concept id set, the concept is looked up by the runtime class name from
        /// GetType().Name, not by ModelNameViaReflection; otherwise it is loaded by id. Either
        /// lookup may return null, and the result is passed back unchecked.
        /// </summary>
        public ICSConcept GetCSConceptFromModel(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel)
        {
            ICSConcept result = null;
            if(csModel.CSConceptId.Equals(Guid.Empty))
            {
                result = this.CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel.GetType().Name);
            }
            else
            {
                result = this.CSConceptDataManager.GetModelById(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel.CSConceptId);
            }

            return result;
        }

        #endregion -- Methods (Types)
        
        #region -- Methods (Update Selected Property)

        /// <summary>
        /// Reloads the selected model when the value points at a different record. The cases are: a
        /// null model with a non-empty value loads that value; a model whose Id differs from the
        /// value, for example Id A and value B, is replaced by the record loaded for B; a null
        /// value, or a value equal to the current Id, returns the model unchanged.
        /// </summary>
        public virtual ICSModel UpdateSelectedProperty<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, Nullable<Guid> value)
        {
            if ((csModel == null && value.HasValue && !value.Equals(Guid.Empty))
                ||
                (csModel != null && value.HasValue && !value.Equals(csModel.Id)))
            {
                if (csModel == null)
                {
                    // With no current model, a blank T is created only so that GetBasedOnModel can
                    // pick the data manager that matches its type.
                    csModel = (ICSModel)Activator.CreateInstance(typeof(T));
                }

                // The returned model comes from the data manager lookup and may be null if no
                // record has that id.
                csModel = csContext.CSDataManagerHelper.GetBasedOnModel(csContext, csModel).GetModelByIdAsModelBase(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, value.Value);
            }
            
            return csModel;
        }

        /// <summary>
        /// Returns the model's Id, or Guid.Empty when the model is null or has an empty Id.
        /// </summary>
        public Guid DetermineIdProperty(ICSModel csModel, Guid currentValue)
        {
            Guid result = Guid.Empty;
            if(this.IsModelNotNullAndIdNotEmpty(csModel))
            {
                result = csModel.Id;
            }

            return result;
        }

        #endregion -- Methods (Update Selected Property)

        #region -- Methods (IsModelNotNullAndIdNotEmpty)
        
        /// <summary>
        /// A null model or an empty Id both give false, so callers can treat an Id-less model as
        /// missing.
        /// </summary>
        public bool IsModelNotNullAndIdNotEmpty(ICSModel csModel)
        {
            if (csModel != null)
            {
                return !csModel.Id.Equals(Guid.Empty);
            }
            return false;
        }

        #endregion -- Methods (IsModelNotNullAndIdNotEmpty)
        
        #region -- Methods (Unique Constraints)

        /// <summary>
        /// Resolves T's data manager from SimpleIoc and runs a Select query built only from the
        /// supplied aspects. Any matching row counts as a violation, and no row is excluded beyond
        /// what the aspects specify.
        /// </summary>
        public bool CheckIfModelViolatesUniqueConstraints<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, List<ICSDataQueryAspect> csDataQueryAspects)
        {
            ICSDataManagerT<T> csDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<T>>();

            CSDataQuery csDataQuery = new CSDataQuery(CSDataQueryTypeEnum.Select, csDataQueryAspects, null, null);
            List<T> results = csDataManager.GetModelsByCSDataQuery(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csDataQuery);

            // A null result or an empty list gives false; one or more rows give true.
            bool result = results != null && results.Count() > 0 && true;
            
            return result;
        }

        #endregion -- Methods (Unique Constraints)

        #region -- Methods (CRUD)

        /// <summary>
        /// Finds a public method named after the model by reflection, for example "CSUser" finds
        /// "CSUser_GetNew", and invokes it with the context, the container, Guid.Empty, an empty
        /// string and null. If no such method exists, GetMethod returns null and the Invoke call
        /// throws.
        /// </summary>
        public ICSModel GetNewCSModel(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string modelName)
        {
            ICSModel result = (ICSModel)GetType().GetMethod(String.Format("{0}_GetNew", modelName)).Invoke(this, new object[] { csContext, existingCSPersistenceConnectionWrappersContainer, Guid.Empty, String.Empty, null });
            // Init runs again on the instance that the generated method returned.
            result.Init(csContext);
            return result;
        }
        #endregion -- Methods (CRUD)
        
        #region -- Methods (Persistence)

        /// <summary>
        /// Resolves T's typed manager from SimpleIoc and casts it to the untyped ICSDataManager
        /// that the overload below needs.
        /// </summary>
        public bool InitPersistenceTableForTargetCSDatabaseEnum<T>(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer)
        {
            ICSDataManagerT<T> csDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<T>>();
            
            return InitPersistenceTableForTargetCSDatabaseEnum(csContext, targetCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, (ICSDataManager)csDataManager);


        }

        /// <summary>
        /// Creates a table at most once per model and database pair in this process, and always
        /// returns true. The key comes from a default instance's model name plus the enum name.
        /// </summary>
        public bool InitPersistenceTableForTargetCSDatabaseEnum(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataManager csDataManager)
        {
            bool alreadyDone = false;
            string key = csDataManager.GetDefaultInstanceAsCSModel(csContext).ModelNameViaReflection + targetCSDatabaseEnum.ToString();

            // An empty list simply skips the Contains call; the result is the same either way.
            if (InitPersistenceTableForTargetCSDatabaseEnumList.Count > 0)
            {
                alreadyDone = InitPersistenceTableForTargetCSDatabaseEnumList.Contains(key);
            }

            if (alreadyDone == false)
            {
                // The key is added only after the create call returns, so a create that throws
                // leaves the pair unrecorded and the next call tries again.
                csDataManager.CSPersistenceManager.CSPersistenceHelper.CreateTableIfItDoesntExist(csContext, targetCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
                InitPersistenceTableForTargetCSDatabaseEnumList.Add(key);
            }

            return true;
        }

        #endregion -- Methods (Persistence)

        #endregion -- Methods (Public)

    }
}
