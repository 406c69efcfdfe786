/*
 * Base class for CS models. It holds the identity and code keys and the state flags. It keeps
 * creation and last-modified timestamps as UTC and local-time pairs that update each other. It
 * looks up the related concept and the device validation results on demand, builds a default set
 * of index definitions, and assembles the default page action buttons after permission checks. The
 * lookups and the permission test read SelectedCSConcept, which requires Init to have set a
 * context first; ValidateIsInitialized throws otherwise. Each lookup gets a new persistence
 * connection container from SimpleIoc and disposes it when the lookup ends. The base versions of
 * the virtual hooks return nothing, null or a completed validation result.
 */
using talretra.cs.core.net.Attributes;
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.core.net
{
    /// <summary>
    /// The class is abstract, so only subclasses are created. DefaultInstance builds copies with
    /// Activator.CreateInstance on the runtime type, which needs that subclass to have a public
    /// parameterless constructor.
    /// </summary>
    public abstract class CSModelBase : Models.Helper.ObservableObject, Interfaces.ICSModel
    {
        private string _Code;  //a user defined unique string (id)

        /// <summary>
        /// Plain string key with no attributes, so it is persisted and serialized like Code, but no
        /// index in GetCSModelIndexs covers it.
        /// </summary>
        private string _IntegrationCode;

        private CSDatabaseEnum _PersistenceCSDatabaseEnum;  //This tells BOM what CSPersistenceConnection to instantiate


        //StateManagement
        private bool _IsPartOfCS;   //if false this object will not be handled by CS 
        /// <summary>
        /// Its property is marked to be ignored for persistence on both sides and for JSON, so the
        /// flag lives only in the in-memory instance.
        /// </summary>
        private bool _IsNew;
        private bool _IsDeleted;
        /// <summary>
        /// IsCSActionAllowed reads this inverted: Edit, and therefore the Save button in
        /// GetCSActionContainers, is granted only while this is false and the role allows it.
        /// </summary>
        private bool _IsLockedForEdit;
        /// <summary>
        /// Read inverted by IsCSActionAllowed: Delete is granted only while this is false and the
        /// role allows it.
        /// </summary>
        private bool _IsLockedForDelete;
        /// <summary>
        /// Like IsNew, its property is excluded from persistence and JSON, so a reloaded or
        /// deserialized model starts with this flag false.
        /// </summary>
        private bool _IsDirty;

        // CSDeviceCSValidationResults.
        // Can find actual CSDeviceCSValidationResult in LastModifiedCSDeviceCSValidationResult and CreationCSDeviceCSValidationResult properties
        // LastModifiedCSDeviceCSValidationResult == CSValidationResult created when LastModifiedDeviceCSValidationResultId was saved from this device.
        // CreationCSDeviceCSValidationResult == CSValidationResult created when CreationCSDeviceCSValidationResultId was saved from this device.
        private Guid _CreationCSDeviceCSValidationResultId;

        // CSDeviceCSValidationResults.
        // Can find actual CSDeviceCSValidationResult in LastModifiedCSDeviceCSValidationResult and CreationCSDeviceCSValidationResult properties
        // LastModifiedCSDeviceCSValidationResult == CSValidationResult created when LastModifiedDeviceCSValidationResultId was saved from this device.
        // CreationCSDeviceCSValidationResult == CSValidationResult created when CreationCSDeviceCSValidationResultId was saved from this device.
        private Guid _LastModifiedCSDeviceCSValidationResultId;

        /// <summary>
        /// Set once DefaultInstance has built its copy, so the copy is created at most once per
        /// instance and then reused.
        /// </summary>
        private bool _defaultInstanceInited;

        /// <summary>
        /// Cache for the runtime type name. ModelNameViaReflection fills it on its first read.
        /// </summary>
        private string _modelNameViaReflection;

        private string _uiTitle;

        private string _uiSelectionDisplayName;

        /// <summary>
        /// Lazily built copy of this model's runtime type. The copy has its own unbuilt cache, so
        /// reading its DefaultInstance would create yet another object.
        /// </summary>
        private ICSModel _defaultInstance;

        /// <summary>
        /// Cache behind SelectedCSConcept. Once it holds a concept with a non-empty Id, no further
        /// lookups happen for this instance.
        /// </summary>
        private ICSConcept _CSConcept;

        /// <summary>
        /// Previous result of the creation validation lookup. It is handed back to
        /// UpdateSelectedProperty on every read of SelectedCreationCSDeviceCSValidationResult.
        /// </summary>
        private CSValidationResult _selectedCreationDeviceValidationResult;

        /// <summary>
        /// Previous result of the last-modified validation lookup. It is handed back to
        /// UpdateSelectedProperty on every read of SelectedLastModifiedCSDeviceCSValidationResult.
        /// </summary>
        private CSValidationResult _selectedLastModifiedDeviceValidationResult;



        // Id.
        [PrimaryKey]
        public Guid Id
        {
            get { return _Id; }

            set
            {
                // The backing field starts as Guid.Empty, so a model has an empty primary key
                // until something assigns one.
                SetProperty(ref _Id, value);
            }
        }

        // Id_AsString.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string Id_AsString { get { return Id.ToString(); } } // Do not change name. String name used in UI.

        // Code.
        [PrimaryCode]
        public string Code
        {
            get { return _Code; }

            set
            {
                // Marked as the primary code. Index CSI5 in GetCSModelIndexs pairs it with
                // IsDeleted.
                SetProperty(ref _Code, value);
            }
        }

        // IntegrationCode.
        public string IntegrationCode
        {
            get { return _IntegrationCode; }

            set
            {
                SetProperty(ref _IntegrationCode, value);
            }
        }

        // PersistenceCSDatabaseEnum.
        public CSDatabaseEnum PersistenceCSDatabaseEnum
        {
            get { return _PersistenceCSDatabaseEnum; }

            set
            {
                SetProperty(ref _PersistenceCSDatabaseEnum, value);
            }
        }

        // CSConceptId.
        [ForeignKey]
        public Guid CSConceptId
        {
            get { return _CSConceptId; }

            set
            {
                // SelectedCSConcept assigns this key itself when it is still empty, so reading
                // that property can change this value.
                SetProperty(ref _CSConceptId, value);
            }
        }

        // SelectedCSConcept.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public Interfaces.ICSConcept SelectedCSConcept
        {
            // Read-through lookup that throws BreakoutException before Init. It contacts
            // persistence only while the cached concept is null or has an empty Id.
            get
            {
                // Init test.
                ValidateIsInitialized();

                // Only need to read when not already set.
                if (!CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(_CSConcept))
                {
                    // A new container is created for this read, and the using block disposes it,
                    // so no connection outlives the getter.
                    using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                        SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                    {
                        // If this is a new CSModel it will not have a CSConceptId so we need to look at the ModelNameByReflection to get the correct CSConceptId to be used.
                        if (CSConceptId == Guid.Empty)
                        {
                            // When a model has no concept key yet, the concept is found by the
                            // runtime type name used as a code. For example, a subclass named
                            // Invoice searches for the concept whose code is Invoice.
                            CSConcept csConceptToUse =
                                CSContext.CSModelHelper.CSConceptDataManager.GetModelByCode(
                                    CSContext,
                                    CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                                    existingCSPersistenceConnectionWrappersContainer,
                                    ModelNameViaReflection);

                            // If no concept matches the type name, this throws, and both the key
                            // and the cache stay unset, so the next read tries again.
                            if (!CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(csConceptToUse))
                            {
                                throw new Exception("CSModel could not be determined!");
                            }

                            // The key is stored first so that the UpdateSelectedProperty call
                            // below receives a non-empty id along with the concept just found.
                            CSConceptId = csConceptToUse.Id;
                            _CSConcept = csConceptToUse;
                        }

                        // Runs in both branches. It passes the current cache and CSConceptId to
                        // UpdateSelectedProperty, and its result replaces the cache.
                        _CSConcept = (CSConcept)CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
                            CSContext,
                            CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                            existingCSPersistenceConnectionWrappersContainer,
                            _CSConcept,
                            CSConceptId);
                    }
                }

                // Once cached, the concept is returned as is on later reads, even if CSConceptId
                // is assigned a different value afterwards, because only the cache is checked.
                return _CSConcept;
            }
        }

        // UIListName.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UIListName
        {
            // The base GetUIListName returns null, so UIListName and UILine1 are null unless a
            // subclass overrides it.
            get { return GetUIListName(); }
        }

        // ModelNameViaReflection.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string ModelNameViaReflection
        {
            get
            {
                // Filled on first read. That read creates DefaultInstance as a side effect, and
                // its type name equals this instance's runtime type name; for example, a subclass
                // Customer yields Customer.
                if (_modelNameViaReflection.IsNullOrEmpty())
                {
                    // The name is also used as the prefix of every index name in GetCSModelIndexs,
                    // for example Customer_CSI1.
                    _modelNameViaReflection = DefaultInstance.GetType().Name;
                }

                return _modelNameViaReflection;
            }
        }

        /// <summary>
        /// Useful for returning a default instance of this model. DefaultInstance will always have default properties set based on the model definition you need.
        /// Useful for ie calling UpdatePropertyIfNeeded with the newValue paramter when you want to set it back to a default state.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSModel DefaultInstance
        {
            get
            {
                // The first read constructs a new object of the same runtime type. Later reads
                // return that same object, so any change made to it is seen by every later caller.
                if (!_defaultInstanceInited)
                {
                    _defaultInstance =
                        (ICSModel)Activator.CreateInstance(this.GetType());
                    _defaultInstanceInited = true;
                }

                return _defaultInstance;
            }
        }

        // UILine1.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual string UILine1 // Do not change name. String name used in UI.
        {
            // Mirrors UIListName, which is null in the base class.
            get { return UIListName; }
        }

        // UILine2.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual string UILine2 // Do not change name. String name used in UI.
        {
            // The base returns an empty string, so the second UI line stays blank unless it is
            // overridden.
            get { return string.Empty; }
        }

        // UIStatus.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual string UIStatus
        {
            // An empty status by default. It pairs with UIStatusIsVisible, which is false by
            // default.
            get { return string.Empty; }
        }

        // UIStatusPlaceholder.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UIStatusPlaceholder
        {
            get { return "Status :"; }
        }

        // UIStatusIsVisible.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual bool UIStatusIsVisible
        {
            // Status is hidden by default, so UIStatusPlaceholder is shown only where an override
            // turns this on.
            get { return false; }
        }

        // UIStatusReason.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual string UIStatusReason
        {
            // An empty reason by default, which makes UIStatusReasonPlaceholder empty as well.
            get { return string.Empty; }
        }

        // UIStatusReasonPlaceholder.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UIStatusReasonPlaceholder
        {
            get
            {
                // A null or empty reason gives an empty label, and any reason with at least one
                // character gives the label. With the base empty reason, the result is empty.
                return UIStatusReason?.Length > 0 ? "Status Reason :" : string.Empty;
            }
        }

        // UITitle.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string UITitle
        {
            get { return _uiTitle; }

            // A UI-only title, excluded from persistence and JSON, so it is never restored on
            // reload.
            set { SetProperty(ref _uiTitle, value); }
        }

        // UISelectionDisplayName.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public virtual string UISelectionDisplayName
        {
            get { return _uiSelectionDisplayName; }

            set
            {
                // ToString returns this value, so ToString yields null until someone assigns it.
                SetProperty(ref _uiSelectionDisplayName, value);
            }
        }

        // IsPartOfCS.
        public bool IsPartOfCS
        {
            get { return _IsPartOfCS; }

            set
            {
                SetProperty(ref _IsPartOfCS, value);
            }
        }

        // IsNew.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public bool IsNew
        {
            get
            {
                return _IsNew;
            }
            set
            {
                // Excluded from persistence and JSON, so a deserialized model reports false here
                // whatever it was before.
                SetProperty(ref _IsNew, value);
            }
        }

        // IsDeleted.
        public bool IsDeleted
        {
            get { return _IsDeleted; }

            set
            {
                // Every index built by GetCSModelIndexs except the first starts with this column
                // in descending order.
                SetProperty(ref _IsDeleted, value);
            }
        }

        // IsLockedForEdit.
        public bool IsLockedForEdit
        {
            get { return _IsLockedForEdit; }

            set
            {
                SetProperty(ref _IsLockedForEdit, value);
            }
        }

        // IsLockedForDelete.
        public bool IsLockedForDelete
        {
            get { return _IsLockedForDelete; }

            set
            {
                SetProperty(ref _IsLockedForDelete, value);
            }
        }

        // Dirty flag.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public bool IsDirty
        {
            get
            {
                return _IsDirty;
            }
            set
            {
                // Excluded from persistence and JSON, so the flag does not survive a save and
                // reload.
                SetProperty(ref _IsDirty, value);
            }
        }

        // CSDeviceDataChangeAspects.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public List<ICSDeviceDataChangeAspect> CSDeviceDataChangeAspects { get; set; } =
            new List<ICSDeviceDataChangeAspect>();

        // CSDeviceDataChangeAspectsFiltered. Only aspects whose JSON actually changed.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public List<ICSDeviceDataChangeAspect> CSDeviceDataChangeAspectsFiltered
        {
            get
            {
                // Builds a new list on each read, so changes to the returned list do not affect
                // CSDeviceDataChangeAspects.
                return CSDeviceDataChangeAspects.Where(
                    delegate (ICSDeviceDataChangeAspect ac)
                    {
                        // An aspect is kept only when both its old and new JSON are non-null and
                        // not Equal. An aspect with either side null is left out.
                        return ac.ChangedOldJSON != null
                            && ac.ChangedNewJSON != null
                            && !ac.ChangedOldJSON.Equals(ac.ChangedNewJSON);
                    }).ToList();
            }
        }

        // LastCSDeviceDataChangeId.
        [ForeignKey]
        public Guid LastCSDeviceDataChangeId
        {
            get { return _lastCSDeviceDataChangeId; }

            set
            {
                // Foreign key that stays Guid.Empty until it is assigned.
                SetProperty(ref _lastCSDeviceDataChangeId, value);
            }
        }


        // CreationCSDeviceCSValidationResult.
        public Guid CreationCSDeviceCSValidationResultId
        {
            get { return _CreationCSDeviceCSValidationResultId; }

            set
            {
                // Index CSI6 pairs this id with IsDeleted.
                SetProperty(ref _CreationCSDeviceCSValidationResultId, value);
            }
        }

        // SelectedCreationCSDeviceCSValidationResult.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSValidationResult SelectedCreationCSDeviceCSValidationResult
        {
            // Unlike SelectedCSConcept, there is no early return. Every read opens a container and
            // calls UpdateSelectedProperty, passing the previous result and the current id.
            get
            {
                // Init test.
                ValidateIsInitialized();

                using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                    SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Whatever the helper returns replaces the cached result, including a
                    // different record if CreationCSDeviceCSValidationResultId has changed since
                    // the last read.
                    _selectedCreationDeviceValidationResult = (CSValidationResult)CSContext.CSModelHelper.UpdateSelectedProperty<CSValidationResult>(
                        CSContext,
                        CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum,
                        existingCSPersistenceConnectionWrappersContainer,
                        _selectedCreationDeviceValidationResult,
                        CreationCSDeviceCSValidationResultId);
                }

                return _selectedCreationDeviceValidationResult;
            }
        }

        // LastModifiedCSDeviceCSValidationResult.
        public Guid LastModifiedCSDeviceCSValidationResultId
        {
            get { return _LastModifiedCSDeviceCSValidationResultId; }

            set
            {
                // Index CSI7 pairs this id with IsDeleted.
                SetProperty(ref _LastModifiedCSDeviceCSValidationResultId, value);
            }
        }

        // SelectedLastModifiedCSDeviceCSValidationResult.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSValidationResult SelectedLastModifiedCSDeviceCSValidationResult
        {
            get
            {
                // Init test.
                ValidateIsInitialized();

                using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                    SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // As with the creation result, each read refreshes through
                    // UpdateSelectedProperty, using the current
                    // LastModifiedCSDeviceCSValidationResultId and the previous result.
                    _selectedLastModifiedDeviceValidationResult = (CSValidationResult)CSContext.CSModelHelper.UpdateSelectedProperty<CSValidationResult>(
                        CSContext,
                        CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum,
                        existingCSPersistenceConnectionWrappersContainer,
                        _selectedLastModifiedDeviceValidationResult,
                        LastModifiedCSDeviceCSValidationResultId);
                }

                return _selectedLastModifiedDeviceValidationResult;
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a creation time that has not been set.
        /// </summary>
        private DateTime _CreationDateTimeUTC = DateTime.MinValue;

        // CreationDateTimeUTC.
        public DateTime CreationDateTimeUTC
        {
            get { return _CreationDateTimeUTC; }

            set
            {
                // SetProperty runs only on a real change. The local copy below is synced either
                // way, so the pair also realigns when only the local side was out of step.
                if (!(_CreationDateTimeUTC.Equals(value)))
                {
                    SetProperty(ref _CreationDateTimeUTC, value);
                }

                // Worked example: on a machine at UTC+2, setting 12:00 UTC sets the local copy to
                // 14:00. The local setter then converts 14:00 back to 12:00, finds it equal and
                // stops, so the two setters do not loop.
                if (!(CreationDateTimeUTCLT.Equals(_CreationDateTimeUTC.ToLocalTime())))
                {
                    // Goes through the public setter so the local value is also raised through
                    // SetProperty and its own back-check runs.
                    CreationDateTimeUTCLT = _CreationDateTimeUTC.ToLocalTime();
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a local creation time that has not been set.
        /// </summary>
        private DateTime _CreationDateTimeUTCLT = DateTime.MinValue;

        // CreationDateTimeUTCLT.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public DateTime CreationDateTimeUTCLT
        {
            get { return _CreationDateTimeUTCLT; }

            set
            {
                // SetProperty runs only on a real change to the local value.
                if (!(_CreationDateTimeUTCLT.Equals(value)))
                {
                    SetProperty(ref _CreationDateTimeUTCLT, value);
                }

                // Converts the local value back to UTC and writes it only when it differs. Because
                // of this check, the mutual updates between the two setters end after one round
                // trip.
                if (!(CreationDateTimeUTC.Equals(_CreationDateTimeUTCLT.ToUniversalTime())))
                {
                    CreationDateTimeUTC = _CreationDateTimeUTCLT.ToUniversalTime();
                }
            }
        }

        // CreationDateTimeLTTimeSpan.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public TimeSpan CreationDateTimeLTTimeSpan
        {
            // Time-of-day part of the local creation time. For example, 14:30 local gives a
            // TimeSpan of 14 hours 30 minutes.
            get { return CreationDateTimeUTCLT.TimeOfDay; }
        }

        private DateTime _LastModifiedDateTimeUTC = DateTime.MinValue;

        // LastModifiedDateTimeUTC.
        public DateTime LastModifiedDateTimeUTC
        {
            get { return _LastModifiedDateTimeUTC; }

            set
            {
                // SetProperty runs only when the incoming UTC value differs from the stored one.
                if (!(_LastModifiedDateTimeUTC.Equals(value)))
                {
                    SetProperty(ref _LastModifiedDateTimeUTC, value);
                }

                // When this check finds a difference, the local copy is rewritten from the stored
                // UTC value. The local setter then converts back and stops once the UTC side
                // matches.
                if (!(LastModifiedDateTimeUTCLT.Equals(value)))
                {
                    LastModifiedDateTimeUTCLT = _LastModifiedDateTimeUTC.ToLocalTime();
                }
            }
        }

        // LastModifiedDateTimeUTCLTDescribed.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string LastModifiedDateTimeUTCLTDescribed
        {
            // Joins the long date pattern and the long time pattern of the current culture with a
            // single space, so the text depends on the thread's culture settings.
            get { return LastModifiedDateTimeUTCLT.ToLongDateString() + " " + LastModifiedDateTimeUTCLT.ToLongTimeString(); } // Do not change name. String name used in UI.
        }

        // LastModifiedDateTimeLTDescribedPlaceholder.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public string LastModifiedDateTimeLTDescribedPlaceholder
        {
            // Fixed label shown next to LastModifiedDateTimeUTCLTDescribed.
            get { return "Date Time :"; }
        }

        /// <summary>
        /// DateTime.MinValue marks a local last-modified time that has not been set.
        /// </summary>
        private DateTime _LastModifiedDateTimeUTCLT = DateTime.MinValue;

        // LastModifiedDateTimeUTCLT.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public DateTime LastModifiedDateTimeUTCLT
        {
            get { return _LastModifiedDateTimeUTCLT; }

            set
            {
                // SetProperty runs only on a real change to the local value.
                if (!(_LastModifiedDateTimeUTCLT.Equals(value)))
                {
                    SetProperty(ref _LastModifiedDateTimeUTCLT, value);
                }

                // Converts back to UTC and assigns it only when it differs, which ends the round
                // trip with the UTC setter.
                if (!(LastModifiedDateTimeUTC.Equals(_LastModifiedDateTimeUTCLT.ToUniversalTime())))
                {
                    // Goes through the UTC setter, which raises the UTC change and re-checks the
                    // local side.
                    LastModifiedDateTimeUTC = _LastModifiedDateTimeUTCLT.ToUniversalTime();
                }
            }
        }

        // LastModifiedDateTimeUTCLTTimeSpan.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public TimeSpan LastModifiedDateTimeUTCLTTimeSpan
        {
            // Time-of-day part of the local last-modified time.
            get { return LastModifiedDateTimeUTCLT.TimeOfDay; }
        }

        // CSModelIndexs.
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public List<CSModelIndex> CSModelIndexs
        {
            get
            {
                // An empty list triggers a rebuild. If an override of GetCSModelIndexs returns an
                // empty list, every read rebuilds it, and each rebuild gives the indexes new
                // Guids.
                if (_csModelIndexs.Count() == 0)
                {
                    // The list built here is kept, so later reads return the same objects with the
                    // same ids.
                    _csModelIndexs = GetCSModelIndexs();
                }

                return _csModelIndexs;
            }
        }

        /// <summary>
        /// Empty until assigned. SelectedCSConcept and the lookups compare against Guid.Empty
        /// rather than null.
        /// </summary>
        private Guid _Id = Guid.Empty;

        // CSConceptId column
        private Guid _CSConceptId = Guid.Empty;

        /// <summary>
        /// Empty until a device data change id is assigned.
        /// </summary>
        private Guid _lastCSDeviceDataChangeId = Guid.Empty;

        /// <summary>
        /// Starts empty, so the first read of CSModelIndexs always calls GetCSModelIndexs.
        /// </summary>
        private List<CSModelIndex> _csModelIndexs = new List<CSModelIndex>();

        /// <summary>
        /// Indicates if CSModelBase.Init() was called on this instance.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Assigned only by Init. Until then it is null, and the lookups stop at
        /// ValidateIsInitialized before using it.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSContext CSContext { get; private set; }

        /// <summary>
        /// Called after UI (or whatever) has set this object and any extra stuff this object requires to combine
        /// with whatever the CSContext.ExecutionWorkflow and less so the CSContext.ExecutionPersona and set as the default
        /// for this object. You should populate all these defaults now. Especially relationship lookups should be applied against
        /// defaults combined with CSContext.ExecutionWorkflow etc.
        /// </summary>
        /// <param name="csContext"></param>
        public virtual void ApplyCustomDefaults(
            Interfaces.ICSContext csContext,
            Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Interfaces.ICSModel parentCSModel = null)
        {
            // No default code in this method. Override this method to put default code in.
        }

        /// <summary>
        /// Returns UISelectionDisplayName, which is null until set, so ToString can return null for
        /// a base-configured model.
        /// </summary>
        public override string ToString()
        {
            return UISelectionDisplayName;
        }

        /// <summary>
        /// ONLY implemented in Persitable models.
        /// </summary>
        /// <returns></returns>
        public virtual CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // The base always throws, so only models that override this method can be asked for a
            // default target database.
            throw new BreakoutException(
                "Can't GetDefaultTargetPersistenceCSDatabaseEnum() because this model is not persistable!");
        }

        /// <summary>
        /// Needs to be overridden in any CSModel that wants to add custom CSActionContainers.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCSPersistenceConnectionWrappersContainer"></param>
        /// <param name="currentCSActionContainer">The combination explaining the current Mode (CRUD) eg Edit or Add so that err on the side of not re-recommending that CSAction.</param>
        /// <param name="isCurrentHistory">True if the curren mode is because we're at the end of the Previous button. Means we add the back button and change the order of other buttons. </param>
        /// <param name="addHomeIfNoBack"></param>
        /// <returns></returns>
        public virtual List<CSActionContainer> GetCSActionContainers(
            Interfaces.ICSContext csContext,
            Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            CSActionContainer currentCSActionContainer,
            bool isCurrentHistory,
            bool addHomeIfNoBack)
        {
            // Buttons are added in a fixed order: Back or Home at the top left first, then Print,
            // Share, Refresh, Edit and Save at the top right, each included only if its test
            // passes.
            List<CSActionContainer> tempCSActionContainers = new List<CSActionContainer>();

            // Always return back.
            if (isCurrentHistory)
            {
                // In history mode the Back button is always added, and the Home button below is
                // never added.
                tempCSActionContainers.Add(new CSActionContainer()
                {
                    CSActionEnum = CSActionEnum.Back,
                    CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopLeft,
                    Parameter = new CSActionContainerParameter()
                    {
                        CallerModel = this
                    },
                    GoBackAfter = false
                });
            }
            // By default original/first in history.
            else if (addHomeIfNoBack)
            {
                // Home is modelled as a View action whose target is a new CSHome, so it needs View
                // permission on this model rather than the Custom "Home" rule in
                // IsCSActionAllowed.
                if (this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.View,
                    string.Empty,
                    null))
                {
                    // Caller is this model and target is a fresh CSHome, with GoBackAfter false
                    // like every button built here.
                    tempCSActionContainers.Add(new CSActionContainer()
                    {
                        CSActionEnum = CSActionEnum.View,
                        CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopLeft,
                        Parameter = new CSActionContainerParameter()
                        {
                            CallerModel = this,
                            Model = new CSHome()
                        },
                        GoBackAfter = false
                    });
                }
            }

            // Always return Print
            if (this.IsCSActionAllowed(
                csContext,
                CSActionEnum.Print,
                string.Empty,
                null) &&
                (currentCSActionContainer.CSActionEnum != CSActionEnum.Add &&
                currentCSActionContainer.CSActionEnum != CSActionEnum.Edit)
                )
            {
                // Print is hidden while adding or editing. Both the caller and the target are this
                // model.
                tempCSActionContainers.Add(new CSActionContainer()
                {
                    CSActionEnum = CSActionEnum.Print,
                    CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopRight,
                    Parameter = new CSActionContainerParameter()
                    {
                        CallerModel = this,
                        Model = this
                    },
                    GoBackAfter = false
                });
            }

            // Always return Share
            if (
                this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.Share,
                    string.Empty,
                    null) &&
                (currentCSActionContainer.CSActionEnum != CSActionEnum.Add &&
                currentCSActionContainer.CSActionEnum != CSActionEnum.Edit)
                )
            {
                // Share follows the same rule as Print: it needs Share permission and a current
                // mode other than Add or Edit.
                tempCSActionContainers.Add(new CSActionContainer()
                {
                    CSActionEnum = CSActionEnum.Share,
                    CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopRight,
                    Parameter = new CSActionContainerParameter()
                    {
                        CallerModel = this,
                        Model = this
                    },
                    GoBackAfter = false
                });
            }

            // Always return Refresh
            if (
                this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.Refresh,
                    string.Empty,
                    null) &&
                (currentCSActionContainer.CSActionEnum != CSActionEnum.Add &&
                currentCSActionContainer.CSActionEnum != CSActionEnum.Edit)
                )
            {
                // The caller is taken from the current container rather than this model, so a
                // refresh keeps whoever opened the page. This dereferences
                // currentCSActionContainer.Parameter.
                tempCSActionContainers.Add(new CSActionContainer()
                {
                    CSActionEnum = CSActionEnum.Refresh,
                    CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopRight,
                    Parameter = new CSActionContainerParameter()
                    {
                        CallerModel = currentCSActionContainer.Parameter.CallerModel,
                        Model = this
                    },
                    GoBackAfter = false
                });
            }

            // Return Edit unless we're already in Edit.
            if (this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.Edit,
                    string.Empty,
                    null) &&
                (currentCSActionContainer.CSActionEnum != CSActionEnum.Add &&
                currentCSActionContainer.CSActionEnum != CSActionEnum.Edit)
                )
            {
                // Edit is offered only outside Add and Edit modes. IsCSActionAllowed also refuses
                // it while IsLockedForEdit is true.
                tempCSActionContainers.Add(new CSActionContainer()
                {
                    CSActionEnum = CSActionEnum.Edit,
                    CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopRight,
                    Parameter = new CSActionContainerParameter()
                    {
                        CallerModel = currentCSActionContainer.Parameter.CallerModel,
                        Model = this
                    },
                    GoBackAfter = false
                });
            }

            // Return Save if we're already in edit/add mode and Edit/Save are allowed right now (eg not because we're pivoted on a previous mode).
            if (this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.Edit,
                    string.Empty,
                    null) &&
                this.IsCSActionAllowed(
                    csContext,
                    CSActionEnum.Save,
                    string.Empty,
                    null))
            {
                // Save needs both Edit and Save permission and a current mode of Add or Edit.
                // Since the Edit test includes the edit lock, a model locked for edit gets no Save
                // button even while being added.
                if (currentCSActionContainer?.CSActionEnum == CSActionEnum.Edit ||
                    currentCSActionContainer?.CSActionEnum == CSActionEnum.Add)
                {
                    tempCSActionContainers.Add(new CSActionContainer()
                    {
                        CSActionEnum = CSActionEnum.Save,
                        CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum.PageTopRight,
                        Parameter = new CSActionContainerParameter()
                        {
                            CallerModel = currentCSActionContainer.Parameter.CallerModel,
                            Model = this
                        },
                        GoBackAfter = false
                    });
                }
            }

            // A new list on every call, so callers may change it freely.
            return tempCSActionContainers;
        }

        /// <summary>
        /// Returns a list of CSModelIndexs for this type of CSModel. Use CSModelIndexHelper
        /// SharedInstance GetCSModelIndex method to populate these indexes if you can.
        /// </summary>
        /// <returns></returns>
        public virtual List<CSModelIndex> GetCSModelIndexs()
        {
            // Builds eight index definitions named from the type name, CSI, and a number from 1 to
            // 8. For example, a model type Customer yields Customer_CSI1 through Customer_CSI8,
            // each with the suffix argument "ix".
            List<CSModelIndex> csModelIndexs = new List<CSModelIndex>();
            // Shared middle part of every index name, placed between the model name and the
            // sequence number.
            string prefix = "CSI";

            List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(
                new CSConceptAspectIndex()
                {
                    AspectName = "Id",
                    IsAscending = true
                });

            // Index 1 is on Id ascending alone, and it is the only one passed true in the second
            // argument. Guid.NewGuid means each call of this method produces new ids.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), true, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "1", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(
                new CSConceptAspectIndex()
                {
                    AspectName = "IsDeleted",
                    IsAscending = false
                });
            // Index 2 is on IsDeleted descending alone.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "2", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "CSConceptId",
                IsAscending = true
            });
            // Index 3 is on IsDeleted descending, then CSConceptId ascending.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "3", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "Id",
                IsAscending = true
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "CSConceptId",
                IsAscending = true
            });
            // Index 4 is on IsDeleted descending, Id ascending, then CSConceptId ascending.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "4", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "Code",
                IsAscending = true
            });
            // Index 5 is on IsDeleted descending, then Code ascending.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "5", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "CreationCSDeviceCSValidationResultId",
                IsAscending = true
            });
            // Index 6 is on IsDeleted descending, then the creation validation result id
            // ascending.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "6", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "LastModifiedCSDeviceCSValidationResultId",
                IsAscending = true
            });
            // Index 7 is on IsDeleted descending, then the last-modified validation result id
            // ascending.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "7", "ix"));

            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "IsDeleted",
                IsAscending = false
            });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex()
            {
                AspectName = "Id",
                IsAscending = true
            });
            // Index 8 is on IsDeleted descending, then Id ascending, the same columns as the first
            // two of index 4.
            csModelIndexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(
                Guid.NewGuid(), false, csConceptAspectIndexs, false, null, ModelNameViaReflection + "_" + prefix + "8", "ix"));

            // CSModelIndexs caches this list, so this method normally runs once per instance.
            return csModelIndexs;
        }

        public virtual ICSDeviceDataAdd GetNewCSDeviceDataAdd(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum)
        {
            // Requires Init even though the helper is reached through the csContext argument
            // rather than the stored CSContext.
            ValidateIsInitialized();
            using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
            {
                // The container is disposed right after GetNew returns, so the new object must not
                // rely on it staying open.
                return csContext.CSModelHelper.GetNew<CSDeviceDataAdd>(
                    csContext,
                    persistenceCSDatabaseEnum,
                    null,
                    existingCSPersistenceConnectionWrappersContainer,
                    null,
                    null);
            }
        }

        public virtual ICSDeviceDataChangeAspect GetNewCSDeviceDataChangeAspect(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum)
        {
            // Stays null only if GetNew returns null. ValidateIsInitialized throws before it is
            // ever assigned.
            ICSDeviceDataChangeAspect csDeviceDataChangeAspect = null;

            // Init test.
            ValidateIsInitialized();

            using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
            {
                // Same pattern as GetNewCSDeviceDataAdd: a short-lived container and the csContext
                // argument, with no parent or extra values passed.
                csDeviceDataChangeAspect = csContext.CSModelHelper.GetNew<CSDeviceDataChangeAspect>(
                    csContext,
                    persistenceCSDatabaseEnum,
                    null,
                    existingCSPersistenceConnectionWrappersContainer,
                    null,
                    null);
            }

            // Returned after the using block ends, so the container is already disposed.
            return csDeviceDataChangeAspect;
        }

        public virtual string GetUIListName()
        {
            // Base value for UIListName and UILine1. Null means nothing is shown unless
            // overridden.
            return null;
        }

        public virtual string GetUIListDescription()
        {
            // Base description is null.
            return null;
        }

        /// <summary>
        /// By default CSStatus is abstracted away from CSModelBase and the
        /// decision is delegated to the role permissions, combined with the lock flags
        /// for Edit and Delete.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csActionEnum"></param>
        /// <param name="overridedCSActionName">Also search for a combination of csActionEnum AND overridedCSActionName so that you can overload an Add / Custom CSAction eg Button Create.</param>
        /// <param name="csConceptAspect"></param>
        /// <returns></returns>
        public virtual bool IsCSActionAllowed(
            Interfaces.ICSContext csContext,
            CSActionEnum csActionEnum,
            string overridedCSActionName,
            Interfaces.ICSConceptAspect csConceptAspect)
        {
            // Every branch of the switch below assigns this value, so the false default is never
            // returned as is.
            bool isCSActionAllowed = false;

            // This container goes to the role check. Reading SelectedCSConcept may open its own
            // separate container as well.
            using (ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer =
                SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
            {
                // Delegate test to CSRoleHelper.
                bool csActionAllowed = CSRoleHelper.SharedInstance.HasCSRolePermission(
                    csContext,
                    existingCSPersistenceConnectionWrappersContainer,
                    SelectedCSConcept,
                    csConceptAspect,
                    csActionEnum,
                    overridedCSActionName);

                // The following tests for CSModelBase only.
                bool isLockedForEdit = !IsLockedForEdit;
                // Both values hold the negation of the lock flags: true here means the model is
                // not locked. Reading SelectedCSConcept above means even Back needs Init.
                bool isLockedForDelete = !IsLockedForDelete;

                // The role result decides Add, View, Save and unlisted actions. Edit and Delete
                // also need the matching lock to be off. Worked example: role allows Edit and
                // IsLockedForEdit is true gives false.
                switch (csActionEnum)
                {
                    case CSActionEnum.Add:
                    case CSActionEnum.View:
                    case CSActionEnum.Save:
                        {
                            isCSActionAllowed = csActionAllowed;
                            break;
                        }
                    // Back is always allowed, whatever the role check returned.
                    case CSActionEnum.Back:
                        {
                            isCSActionAllowed = true;
                            break;
                        }
                    // Allowed only when not locked for edit and the role permits Edit.
                    case CSActionEnum.Edit:
                        {
                            isCSActionAllowed = isLockedForEdit && csActionAllowed;
                            break;
                        }
                    // Allowed only when not locked for delete and the role permits Delete.
                    case CSActionEnum.Delete:
                        {
                            isCSActionAllowed = isLockedForDelete && csActionAllowed;
                            break;
                        }
                    case CSActionEnum.Custom:
                        {
                            switch (overridedCSActionName)
                            {
                                // The exact, case-sensitive name "Home" on a Custom action is
                                // always allowed. Any other name falls back to the role result.
                                case "Home":
                                    {
                                        // We always allow the Home button.
                                        isCSActionAllowed = true;
                                        break;
                                    }
                                default:
                                    {
                                        isCSActionAllowed = csActionAllowed;
                                        break;
                                    }
                            }

                            break;
                        }
                    // Print, Share, Refresh and any other action not listed use the role result
                    // alone.
                    default:
                        {
                            isCSActionAllowed = csActionAllowed;
                            break;
                        }
                }
            }

            return isCSActionAllowed;
        }

        /// <summary>
        /// Test in CSView.CSModelContainerPropertyInspector with property PropertyDisplayName == CSTreeView 
        /// </summary>
        /// <param name="aspectName"></param>
        /// <param name="aspectOldValue"></param>
        /// <param name="aspectNewValue"></param>
        public virtual void OnAspectValueChangedThroughUI(string aspectName, string aspectOldValue, string aspectNewValue)
        {
            // No op in base so don't call logger here.
        }

        // UpdatePropertyIfNeeded.
        public void UpdatePropertyIfNeeded<T>(ref T oldValue, T newValue, string selectedPropertyName)
        {
            // Uses the old value's Equals, so nothing happens when the values are equal. For
            // reference types a null old value cannot reach Equals without throwing.
            if (!(oldValue.Equals(newValue)))
            {
                // The ref points at the caller's field. SetProperty updates it, and then
                // OnPropertyChanged is called with the supplied name, so the event can name the
                // public property instead of the field.
                SetProperty(ref oldValue, newValue);

                OnPropertyChanged(selectedPropertyName);
            }
        }

        /// <summary>
        /// Can be called again to swap the context. The cached concept and validation results keep
        /// whatever the earlier context loaded.
        /// </summary>
        public void Init(Interfaces.ICSContext csContext)
        {
            CSContext = csContext;
            IsInitialized = true;
        }

        public void ValidateIsInitialized()
        {
            // Guard used by the lookup properties and the GetNew methods. IsInitialized becomes
            // true only through Init.
            if (!IsInitialized)
            {
                throw new BreakoutException("You cannot call this property without calling the Init method on this object first!");
            }
        }

        /// <summary>
        /// Basic integrity test that checks ie foreign keys are not empty and that they do have a corresponding value in the database based on persistenceCSDatabaseEnum.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="existingCSPersistenceConnectionWrappersContainer"></param>
        /// <param name="csActionEnum"></param>
        /// <returns></returns>
        public virtual Interfaces.ICSValidationResult ValidateBeforeAction(
            Interfaces.ICSContext csContext,
            CSDatabaseEnum persistenceCSDatabaseEnum,
            Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Enums.CSEnums.CSActionEnum csActionEnum)
        {
            // The base check always reports completed, with nothing else filled in, whatever
            // action or database is given.
            CSValidationResult res = new CSValidationResult();
            res.IsCompleted = true;

            return res;
        }

        /// <summary>
        /// In the case of Save compares this model to whats in the persistence layer and discovers if those differences are valid. Eg this model should not be in validation fail if one property is changed because the WPU says user can change this property and no parent model is required to validate :)
        /// Note that this method should ONLY concern itself with comparing this with modelToCompare.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csActionEnum"></param>
        /// <returns></returns>
        public virtual Interfaces.ICSValidationResult Validate(
            Interfaces.ICSContext csContext,
            CSDatabaseEnum persistenceCSDatabaseEnum,
            Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
            Interfaces.ICSModel modelToCompare)
        {
            CSValidationResult res = new CSValidationResult();
            // The base comparison ignores modelToCompare and always reports a completed result.
            res.IsCompleted = true;

            return res;
        }

        /// <summary>
        /// The CSServer does not have any UI vonnections and can't do ie Request for permission, Request for Password...
        /// So the CSFactory deligates this scrubbing responsibility back to Server/In-Proc UI.Active.
        /// </summary>
        /// <param name="csContext"></param>
        public virtual void ScrubSensitiveData(Interfaces.ICSContext csContext)
        {
            // No default functionality. Override if you have scrubbing to do.
        }
    }
}
