using Newtonsoft.Json;
using System.Linq.Expressions;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net
{
    public abstract class CsModelBase : ObservableObject, ICsModel
    {
        #region Constructors
        protected CsModelBase()
        {
        }
        #endregion Constructors

        #region Fields
        private Guid _Id = Guid.Empty;
        private string _Code;
        private string _IntegrationCode;
        private CsDatabaseEnum _PersistenceCsDatabaseEnum;
        private Guid _CsConceptId = Guid.Empty;
        private Guid _lastCsDeviceDataChangeId = Guid.Empty;
        private bool _IsPartOfCs;
        private bool _IsNew;
        private bool _IsDeleted;
        private bool _IsLockedForEdit;
        private bool _IsLockedForDelete;
        private bool _IsDirty;
        private Guid _CreationCsDeviceCsValidationResultId;
        private Guid _LastModifiedCsDeviceCsValidationResultId;
        private DateTime _CreationDateTimeUTC = DateTime.MinValue;
        private DateTime _LastModifiedDateTimeUTC = DateTime.MinValue;
        private DateTime _CreationDateTimeUTCLT = DateTime.MinValue;
        private DateTime _LastModifiedDateTimeUTCLT = DateTime.MinValue;
        private List<CsModelIndex> _csModelIndexs = new List<CsModelIndex>();
        private bool _defaultInstanceInited = false;
        private string _modelNameViaReflection;
        private string _uiTitle;
        private string _uiListName;
        private string _uiListGroupName;
        private string _uiListImageUrl;
        private string _uiListHeading;
        private string _uiListDescription;
        private ICsModel _defaultInstance;
        private ICsConcept _CsConcept;
        private CsValidationResult _selectedCreationDeviceValidationResult;
        private CsValidationResult _selectedLastModifiedDeviceValidationResult;
        #endregion Fields

        #region Virtual Methods
        /// <summary>
        /// Reads the fields every model has (Id, Code, IntegrationCode, CsConceptCode,
        /// PersistenceCsDatabaseEnum and the two UTC times), as CsWarmer and CsHome do. Models with
        /// further columns override it.
        /// </summary>
        public virtual async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            for (int i = 0; i < csDataImportTableRow.Fields.Length; i++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[i];
                switch (field.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }
            Guid localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        #endregion Virtual Methods

        #region Properties
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICsModel DefaultInstance
        {
            // Built once per instance through Activator, so every subclass needs a public
            // parameterless constructor. A null result is cached too, because the flag, not the
            // field, guards the creation.
            get
            {
                if (!_defaultInstanceInited)
                {
                    // The instance is created from the runtime type, so a subclass gets a default
                    // instance of its own type, not of CsModelBase.
                    _defaultInstance = (ICsModel)Activator.CreateInstance(GetType());
                    _defaultInstanceInited = true;
                }
                return _defaultInstance;
            }
        }

        /// <summary>
        /// Is's the models primary key.
        /// </summary>
        [PrimaryKey]
        [talretra.cs.shared.net.Attributes.CsPrimaryKey]
        public Guid Id
        {
            get { return _Id; }
            set { SetProperty(ref _Id, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string Id_AsString
        {
            // Uses the default Guid format, 32 hex digits in groups separated by hyphens, so
            // Guid.Empty gives all zeros.
            get { return this.Id.ToString(); }
        }
        [PrimaryCode]
        public string Code
        {
            get { return _Code; }
            set { SetProperty(ref _Code, value); }
        }

        /// <summary>
        /// Used when Cs is integrated with 3rd party stuff which is not Cs.
        /// </summary>
        public string IntegrationCode
        {
            get { return _IntegrationCode; }
            set { SetProperty(ref _IntegrationCode, value); }
        }

        /// <summary>
        /// Indicates the targeted persistence type such as Realm, Sqlite, PostgreSql, MySql etc.
        /// </summary>
        public CsDatabaseEnum PersistenceCsDatabaseEnum
        {
            get { return _PersistenceCsDatabaseEnum; }
            set { SetProperty(ref _PersistenceCsDatabaseEnum, value); }
        }

        /// <summary>
        /// CsModels associated CsConceptId which is the models emulated class.
        /// </summary>
        [ForeignKey]
        public Guid CsConceptId
        {
            get { return _CsConceptId; }
            set { SetProperty(ref _CsConceptId, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        /// <summary>
        /// Name of the models runtime type, resolved via reflection on the default instance and cached.
        /// </summary>
        public string ModelNameViaReflection {
            get
            {
                // The name is cached after the first read. It is the runtime type name, such as
                // the subclass name, and it is also the code used to look up the concept.
                if (_modelNameViaReflection.IsNullOrEmpty())
                {
                    _modelNameViaReflection = DefaultInstance.GetType().Name;
                }
                return _modelNameViaReflection;
            }
        }

        /// <summary>
        /// Used to describe the specific instance.  Default this will set to just the class name.  But on a case by case basis this gets set
        /// so that the model has a more specific title.  For example a ChargeAdjustment class instance may have a UiTitle of "Corrective Adjust"
        /// -but- a InpatientAdmission class instance will have a UiTitle set to the patients name.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiTitle
        {
            get {  return _uiTitle; }
            set {  SetProperty(ref _uiTitle, value);  }
        }

        /// <summary>
        /// List display fields, filled by the action manager's UpdateUiPropertiesAsync.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiListName
        {
            get { return _uiListName; }
            set { SetProperty(ref _uiListName, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiListGroupName
        {
            get { return _uiListGroupName; }
            set { SetProperty(ref _uiListGroupName, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiListImageUrl
        {
            get { return _uiListImageUrl; }
            set { SetProperty(ref _uiListImageUrl, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiListHeading
        {
            get { return _uiListHeading; }
            set { SetProperty(ref _uiListHeading, value); }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UiListDescription
        {
            get { return _uiListDescription; }
            set { SetProperty(ref _uiListDescription, value); }
        }

        /// <summary>
        /// If not part of _cs_ then this is false.  If doing work that so happens to use some CsModel stuff but NOT in context of being a Cs deployment then
        /// this should be false.
        /// </summary>
        public bool IsPartOfCs
        {
            get { return _IsPartOfCs; }
            set { SetProperty(ref _IsPartOfCs, value); }
        }

        /// <summary>
        /// Used to tell if the instance has been persisted.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public bool IsNew
        {
            get { return _IsNew; }
            set { SetProperty(ref _IsNew, value); }
        }

        /// <summary>
        /// True indicates the instance has been marked for deletion.
        /// </summary>
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { SetProperty(ref _IsDeleted, value); }
        }

        /// <summary>
        /// Indicates if locked against editing.
        /// </summary>
        public bool IsLockedForEdit
        {
            get { return _IsLockedForEdit; }
            set { SetProperty(ref _IsLockedForEdit, value); }
        }

        /// <summary>
        /// Indicates if locked against deleting.
        /// </summary>
        public bool IsLockedForDelete
        {
            get { return _IsLockedForDelete; }
            set { SetProperty(ref _IsLockedForDelete, value); }
        }

        /// <summary>
        /// If changes have been made flags the model as changed. Example.  For crud operations if transactional integrity must be ensured.  
        /// If the datasource/database uses this flag for best practices it will only save rows and column values that have been changed.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public bool IsDirty
        {
            get { return _IsDirty; }
            set { SetProperty(ref _IsDirty, value); }
        }

        /// <summary>
        /// Data change aspects of the model.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public List<ICsDeviceDataChangeAspect> CsDeviceDataChangeAspects { get; set; } = new List<ICsDeviceDataChangeAspect>();

        /// <summary>
        /// Data change aspects whose old and new JSON values differ.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public List<ICsDeviceDataChangeAspect> CsDeviceDataChangeAspectsFiltered
        {
            get
            {
                // Only aspects with both the old and the new JSON set and different from each
                // other are kept. Entries with a null side are dropped. A new list is built on
                // every read, so adding to it does not change CsDeviceDataChangeAspects.
                return CsDeviceDataChangeAspects.Where(ac => ac.ChangedOldJSON != null && ac.ChangedNewJSON != null && !ac.ChangedOldJSON.Equals(ac.ChangedNewJSON)).ToList();
            }
        }

        [ForeignKey]
        public Guid LastCsDeviceDataChangeId
        {
            get { return _lastCsDeviceDataChangeId; }
            set { SetProperty(ref _lastCsDeviceDataChangeId, value); }
        }

        /// <summary>
        /// Id of the device that originally created the CsModel item.
        /// </summary>
        public Guid CreationCsDeviceCsValidationResultId
        {
            get { return _CreationCsDeviceCsValidationResultId;  }
            set { SetProperty(ref _CreationCsDeviceCsValidationResultId, value); }
        }

        /// <summary>
        /// Id of the device that last modified the CsModel CsBaseModel instance item.
        /// </summary>
        public Guid LastModifiedCsDeviceCsValidationResultId
        {
            get { return _LastModifiedCsDeviceCsValidationResultId;  }
            set { SetProperty(ref _LastModifiedCsDeviceCsValidationResultId, value); }
        }
        /// <summary>
        /// Creation time.
        /// Datetime... refer to there are three representation properties. Internally via persistence and in browsers d/t s/b Utc.
        /// But we also provide a convenient manual handling datetime properties which are local to the application UI.  Hence these
        /// updated separately.
        /// NOTE: CreationDateTime is also a CsConceptAspect.  Thereby is goes through the CsDevicesModelChange aspects change log.
        /// </summary>
        public DateTime CreationDateTimeUTC
        {
            get { return _CreationDateTimeUTC; }
            // The UTC and local setters call each other. Each one only assigns when the value
            // differs, which is what ends the loop. Example with a +02:00 zone: setting 12:00 UTC
            // sets local to 14:00. The local setter converts 14:00 back to 12:00, finds it equal
            // and stops.
            set
            {
                if (!_CreationDateTimeUTC.Equals(value))
                {
                    SetProperty(ref _CreationDateTimeUTC, value);
                }
                // ToLocalTime treats a value of Unspecified kind as UTC. Values read back from
                // persistence with no kind are still shifted into local time.
                if (!CreationDateTimeUTCLT.Equals(_CreationDateTimeUTC.ToLocalTime()))
                {
                    CreationDateTimeUTCLT = _CreationDateTimeUTC.ToLocalTime();
                }
            }
        }
        /// <summary>
        /// CreationDateTimeUTC under the name the action managers use; not persisted or serialized a
        /// second time.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public DateTime CreationDateTimeUtc
        {
            get { return CreationDateTimeUTC; }
            set { CreationDateTimeUTC = value; }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        /// <summary>
        /// Creation Local Time.
        /// Datetime... refer to there are three representation properties. Internally via persistence and in browsers d/t s/b Utc.
        /// But we also provide a convenient manual handling datetime properties which are local to the application UI.  Hence these
        /// updated separately.
        /// NOTE: CreationDateTime is also a CsConceptAspect.  Thereby is goes through the CsDevicesModelChange aspects change log.
        /// </summary>
        public DateTime CreationDateTimeUTCLT
        {
            get { return _CreationDateTimeUTCLT; }
            // Both writes raise change notifications for the two properties, so bound UI sees both
            // representations change together.
            set
            {
                if (!_CreationDateTimeUTCLT.Equals(value))
                {
                    SetProperty(ref _CreationDateTimeUTCLT, value);
                }
                // ToUniversalTime treats a value of Unspecified kind as local. A local value
                // assigned without a kind is shifted into UTC.
                if (!CreationDateTimeUTC.Equals(_CreationDateTimeUTCLT.ToUniversalTime()))
                {
                    CreationDateTimeUTC = _CreationDateTimeUTCLT.ToUniversalTime();
                }
            }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public TimeSpan CreationDateTimeLTTimeSpan
        {
            get { return CreationDateTimeUTCLT.TimeOfDay; }
        }

        /// <summary>
        /// LastModifiedDateTime.
        /// Datetime... refer to there are three representation properties. Internally via persistence and in browsers d/t s/b Utc.
        /// But we also provide a convenient manual handling datetime properties which are local to the application UI.  Hence these
        /// updated separately.
        /// </summary>
        public DateTime LastModifiedDateTimeUTC
        {
            get { return _LastModifiedDateTimeUTC; }
            // Paired with LastModifiedDateTimeUTCLT in the same way as the creation pair. Each
            // setter assigns the other only when the converted value differs.
            set
            {
                if (!_LastModifiedDateTimeUTC.Equals(value))
                {
                    SetProperty(ref _LastModifiedDateTimeUTC, value);
                }
                if (!LastModifiedDateTimeUTCLT.Equals(value))
                {
                    LastModifiedDateTimeUTCLT = _LastModifiedDateTimeUTC.ToLocalTime();
                }
            }
        }

        /// <summary>
        /// LastModifiedDateTimeDescribed.
        /// Long date and long time of the local last modified date time.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string LastModifiedDateTimeUTCLTDescribed
        {
            get
            {
                // Uses the current culture's long date and long time patterns, so the text differs
                // by device locale.
                return $"{LastModifiedDateTimeUTCLT.ToLongDateString()} {LastModifiedDateTimeUTCLT.ToLongTimeString()}";
            }
        }

        /// <summary>
        /// Label shown before the described last modified date time.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public string LastModifiedDateTimeLTDescribedPlaceholder
        {
            get
            {
                return "Date Time :"; 
            }
        }

        /// <summary>
        /// LastModifiedDateTimeUTC under the name the action managers use; not persisted or serialized a
        /// second time.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public DateTime LastModifiedDateTimeUtc
        {
            get { return LastModifiedDateTimeUTC; }
            set { LastModifiedDateTimeUTC = value; }
        }
        /// <summary>
        /// LastModifiedDateTimeLT.
        /// Datetime... refer to there are three representation properties. Internally via persistence and in browsers d/t s/b Utc.
        /// But we also provide a convenient manual handling datetime properties which are local to the application UI.  Hence these
        /// updated separately.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public DateTime LastModifiedDateTimeUTCLT
        {
            get { return _LastModifiedDateTimeUTCLT; }
            // Converts back to UTC only on a real difference, so a round trip from the UTC setter
            // ends here.
            set
            {
                if (!_LastModifiedDateTimeUTCLT.Equals(value))
                {
                    SetProperty(ref _LastModifiedDateTimeUTCLT, value);
                }
                if (!LastModifiedDateTimeUTC.Equals(_LastModifiedDateTimeUTCLT.ToUniversalTime()))
                {
                    LastModifiedDateTimeUTC = _LastModifiedDateTimeUTCLT.ToUniversalTime();
                }
            }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public TimeSpan LastModifiedDateTimeUTCLTTimeSpan
        {
            get { return LastModifiedDateTimeUTCLT.TimeOfDay; }
        }
        #endregion Properties

        #region Methods
        public virtual async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            //blank by default
        }
        public override string ToString()
        {
            // Uses the shared serializer settings. Properties marked JsonIgnore, such as IsNew,
            // IsDirty, the local times and the UI helpers, are left out of the text.
            return JsonConvert.SerializeObject(this, CsJsonSerializerSettings.SharedInstance);
        }
        /// <summary>
        /// Subclasses that are persisted must override this. The base always throws, so code that
        /// asks an unpersisted model for its target database fails rather than guessing one.
        /// </summary>
        public virtual CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCsDatabaseEnum)}() because this model is not persistable!");
        }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public CsConcept Selected_CsConceptId_CsConcept { get => _CsConcept as CsConcept; set => _CsConcept = value; }

        /// <summary>
        /// Response to UI events to populate selected cs concept.
        /// </summary>
        /// <returns></returns>
        public async Task<ICsConcept> SelectedCsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(_CsConcept))
            {
                if (CsConceptId == Guid.Empty)
                {
                    CsConcept csConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ModelNameViaReflection);
                    if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csConcept))
                    {
                        // The concept lookup found nothing for this type name, so there is no
                        // fallback. Callers, including every IsCsActionAllowedAsync check, get a
                        // CsBreakoutException instead of a null concept.
                        throw new CsBreakoutException("CsModel could not be determined!");
                    }
                    // The Id is set before the object is cached so the UpdateSelectedPropertyAsync
                    // call below sees a matching pair of object and Id.
                    CsConceptId = csConcept.Id;
                    _CsConcept = csConcept;
                }
                ICsModel selectedCsConcept = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _CsConcept, CsConceptId);
                _CsConcept = (CsConcept)selectedCsConcept;
            }
            return _CsConcept;
        }
        /// <summary>
        /// Response to UI events to populate selected CsValidationResult.
        /// </summary>
        /// <returns></returns>
        public async Task<ICsValidationResult> SelectedCreationCsDeviceCsValidationResultAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The cached result is passed in so the helper can reuse it or reload it when
            // CreationCsDeviceCsValidationResultId points elsewhere. Whatever it returns replaces
            // the cache.
            ICsModel csValidationResult = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsValidationResult>(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedCreationDeviceValidationResult, CreationCsDeviceCsValidationResultId);
            _selectedCreationDeviceValidationResult = (CsValidationResult)csValidationResult;
            return _selectedCreationDeviceValidationResult;
        }
        /// <summary>
        /// Response to UI events to populate selected CsValidationResult.
        /// </summary>
        /// <returns></returns>
        public async Task<ICsValidationResult> SelectedLastModifiedCsDeviceCsValidationResultAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Kept separate from the creation result so that the two device results can differ and
            // are cached independently.
            ICsModel csValidationResult = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsValidationResult>(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _selectedLastModifiedDeviceValidationResult, LastModifiedCsDeviceCsValidationResultId);
            _selectedLastModifiedDeviceValidationResult = (CsValidationResult)csValidationResult;
            return _selectedLastModifiedDeviceValidationResult;
        }
        /// <summary>
        /// The order of Add calls is the order the buttons are returned in.
        /// currentCsActionContainer must not be null when Print, Share, Refresh or Edit is allowed,
        /// because those checks read it without a null guard. Each permission check reloads the
        /// concept through SelectedCsConceptAsync.
        /// </summary>
        public virtual async Task<List<CsActionContainer>> GetCsActionContainersAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionContainer currentCsActionContainer, bool isCurrentHistory, bool addHomeIfNoBack)
        {
            List<CsActionContainer> csActionEnums = new List<CsActionContainer>();
            // Back and Home are exclusive. Back is added when there is history to return to. Home
            // is only offered when there is no history, the caller asked for it, and View is
            // allowed.
            if (isCurrentHistory)
            {
                csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Back, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopLeft, Parameter = new CsActionContainerParameter() { CallerModel = this }, GoBackAfter = false });
            }
            else if (addHomeIfNoBack && await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.View, string.Empty, null))
            {
                csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.View, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopLeft, Parameter = new CsActionContainerParameter() { CallerModel = this, Model = new CsHome() }, GoBackAfter = false });
            }
            if (await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Print, string.Empty, null))
            {
                // Print, Share, Refresh and Edit are hidden while the screen is in Add or Edit
                // mode, so only Save is offered there.
                if ((currentCsActionContainer.CsActionEnum != CsActionEnum.Add) && (currentCsActionContainer.CsActionEnum != CsActionEnum.Edit))
                {
                    csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Print, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopRight, Parameter = new CsActionContainerParameter() { CallerModel = this, Model = this }, GoBackAfter = false });
                }
            }
            if (await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Share, string.Empty, null))
            {
                if ((currentCsActionContainer.CsActionEnum != CsActionEnum.Add) && (currentCsActionContainer.CsActionEnum != CsActionEnum.Edit))
                {
                    csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Share, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopRight, Parameter = new CsActionContainerParameter() { CallerModel = this, Model = this }, GoBackAfter = false });
                }
            }
            if (await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Refresh, string.Empty, null))
            {
                if ((currentCsActionContainer.CsActionEnum != CsActionEnum.Add) && (currentCsActionContainer.CsActionEnum != CsActionEnum.Edit))
                {
                   // Refresh and Edit pass on the caller of the current screen, not this model, so
                   // returning from them goes back to the same origin.
                   csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Refresh, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopRight, Parameter = new CsActionContainerParameter() { CallerModel = currentCsActionContainer.Parameter.CallerModel, Model = this }, GoBackAfter = false });
                }
            }
            if (await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Edit, string.Empty, null))
            {
                if ((currentCsActionContainer.CsActionEnum != CsActionEnum.Add) && (currentCsActionContainer.CsActionEnum != CsActionEnum.Edit))
                {
                    csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Edit, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopRight, Parameter = new CsActionContainerParameter() { CallerModel = currentCsActionContainer.Parameter.CallerModel, Model = this }, GoBackAfter = false });
                }
            }
            // Save needs both Edit and Save to be allowed. Edit is in turn false when
            // IsLockedForEdit is set, so a locked model never gets a Save button.
            if (await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Edit, string.Empty, null) && await IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, CsActionEnum.Save, string.Empty, null))
            {
                // Save is the mirror of the checks above: it appears only in Add or Edit mode.
                if (currentCsActionContainer?.CsActionEnum == CsActionEnum.Edit || currentCsActionContainer?.CsActionEnum == CsActionEnum.Add)
                {
                    csActionEnums.Add(new CsActionContainer() { CsActionEnum = CsActionEnum.Save, CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum.PageTopRight, Parameter = new CsActionContainerParameter() { CallerModel = currentCsActionContainer.Parameter.CallerModel, Model = this }, GoBackAfter = false });
                }
            }
            return csActionEnums;
        }

        /// <summary>
        /// Get's the index configuration of the CsModel.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            List<CsModelIndex> csModelIndexs = new List<CsModelIndex>();
            string coxyId = "CsI";
            List<CsConceptAspectIndex> csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "Id", IsAscending = true });
            // Index 1, on Id ascending, is the only one built with the second argument true.
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), true, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}1", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            // IsDeleted is the leading column of every other index and is descending, so it is the
            // first column queries filtering on it can use.
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}2", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "CsConceptId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}3", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "Id", IsAscending = true });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "CsConceptId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}4", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "Code", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}5", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "CreationCsDeviceCsValidationResultId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}6", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "LastModifiedCsDeviceCsValidationResultId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}7", "ix"));
            csConceptAspectIndices = new List<CsConceptAspectIndex>();
            // Index 8 has the same columns and directions as the IsDeleted and Id prefix of index
            // 4, but under a different name.
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndices.Add(new CsConceptAspectIndex() { AspectName = "Id", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(Guid.NewGuid(), false, csConceptAspectIndices, false, null, $"{ModelNameViaReflection}_{coxyId}8", "ix"));
            return csModelIndexs;
        }

        /// <summary>
        /// Get new CsDeviceDataAdd instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        public virtual async Task<ICsDeviceDataAdd> GetNewCsDeviceDataAddAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum)
        {
            using ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsPersistenceConnectionWrappersContainer>();
            return await csContext.CsModelHelper.GetNewAsync<CsDeviceDataAdd>(csContext, persistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);
        }
        /// <summary>
        /// Get new CsDeviceDataChangeAspect instance.
        /// </summary>
        /// <param name="csContext"></param>
        /// <returns></returns>
        public virtual async Task<ICsDeviceDataChangeAspect> GetNewCsDeviceDataChangeAspectAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum)
        {
            ICsDeviceDataChangeAspect csDeviceDataAdd = null;
            // The same pattern as GetNewCsDeviceDataAddAsync. The container lives only for the one
            // GetNewAsync call, and the new aspect is returned after disposal.
            using (ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstanceWithoutCaching<ICsPersistenceConnectionWrappersContainer>())
            {
                csDeviceDataAdd = await csContext.CsModelHelper.GetNewAsync<CsDeviceDataChangeAspect>(csContext, persistenceCsDatabaseEnum, null, existingCsPersistenceConnectionWrappersContainer);
            }
            return csDeviceDataAdd;
        }
        /// <summary>
        /// Indicates the list item name for data based models.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"></param>
        /// <returns></returns>
        public virtual async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Null means no specific list name. Subclasses override this to supply list text.
            return null;
        }
        /// <summary>
        /// Indicates the list item description for data based models.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"></param>
        /// <returns></returns>
        public virtual async Task<string> GetUiListDescriptionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return null;
        }
        /// <summary>
        /// Indicates if CsAction is allowed.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"></param>
        /// <param name="csAction"></param>
        /// <returns></returns>
        public virtual async Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionEnum csActionEnum, string overridedCsActionName, ICsConceptAspect csConceptAspect)
        {
            bool result = false;
            bool ok = await CsRoleHelper.SharedInstance.HasCsRolePermissionAsync(csContext, existingCsPersistenceConnectionWrappersContainer, await SelectedCsConceptAsync(csContext, existingCsPersistenceConnectionWrappersContainer), csConceptAspect, csActionEnum, overridedCsActionName);
            bool isLockedForEditTest = !IsLockedForEdit;
            bool isLockedForDeleteTest = !IsLockedForDelete;
            switch (csActionEnum)
            {
                case CsActionEnum.Add:
                case CsActionEnum.View:
                case CsActionEnum.Save:
                    {
                        result = ok;
                        break;
                    }
                case CsActionEnum.Back:
                    {
                        // Back is always allowed, whatever the role or lock state, so a user can
                        // never be left without a way out of a screen.
                        result = true; //and don't change this
                        break;
                    }
                case CsActionEnum.Edit:
                    {
                        // The lock only restricts its own action. IsLockedForEdit blocks Edit, and
                        // IsLockedForDelete blocks Delete. Add, View and Save ignore both locks.
                        result = isLockedForEditTest && ok;
                        break;
                    }
                case CsActionEnum.Delete:
                    {
                        result = isLockedForDeleteTest && ok;
                        break;
                    }
                case CsActionEnum.Custom:
                    {
                        // "Home" is matched exactly and case-sensitively. Any other custom name
                        // falls back to the role permission.
                        if (overridedCsActionName == "Home")
                        {
                            result = true; //this is for those classes which are not model stored in persistence.
                        }
                        else
                        {
                            result = ok;
                        }
                        break;
                    }
                default:
                    {
                        result = ok;
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Handles events when values are changed via Ui input events.
        /// </summary>
        /// <returns></returns>
        public virtual async Task OnAspectValueChangedThroughUiAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string aspectName, string aspectOldValue, string aspectNewValue)
        {
            //This is for UI events being switchboarded.
        }
        public void UpdatePropertyIfNeeded<T>(ref T oldValue, T newValue, string selectedPropertyName)
        {
            // Compares with Equals on the old value, so the old value has to be non-null.
            if (!oldValue.Equals(newValue))
            {
                SetProperty(ref oldValue, newValue);
                // SetProperty raises a notification for the name it infers from this method. The
                // explicit call raises it for the bound property name the caller passes in.
                OnPropertyChanged(selectedPropertyName);
            }
        }
        /// <summary>
        /// Response to UI events to populate selected models CsPropertyValidationResults if there are any.
        /// The CsValidationResult (container of CsPropertyValidationResults) is used to track
        /// the results of CsModel validation.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ICsValidationResult> ValidateBeforeActionAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionEnum csActionEnum)
        {
            // The base has no rules: the result is marked completed and holds no property results.
            // Overrides decide what blocks the action.
            CsValidationResult csValidationResult = new CsValidationResult();
            csValidationResult.IsCompleted = true;
            return csValidationResult;
        }
        /// <summary>
        /// Response to UI events to populate selected models CsPropertyValidationResults if there are any.
        /// The CsValidationResult (container of CsPropertyValidationResults) is used to track
        /// the results of CsModel validation.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<ICsValidationResult> ValidateAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel modelToCompare)
        {
            // The same empty, completed result as ValidateBeforeActionAsync. modelToCompare is not
            // used in the base.
            CsValidationResult csValidationResult = new CsValidationResult();
            csValidationResult.IsCompleted = true;
            return csValidationResult;
        }
        public virtual void ScrubSensitiveData(ICsContext csContext)
        {
        }
        #endregion Methods
    }
}
