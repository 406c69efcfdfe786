using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Generated Class.  Do not make any changes to this class since they will be overwritten!
    /// 
    /// A CSDevice is a device that hosts the code necessary to make the UI able to run.
    /// 
    /// CSServer extends CSDevice as a factoid.
    /// 
    /// Every Device that comes into Contact With the Enterprise will be registred as 
    /// A CSDevice.
    /// </summary>
    public class CSDevice : CSModelBaseT<CSDevice>, ICSDevice
    {
        /// <summary>
        /// Override this method when you want a different UI display for lists or drop downs
        /// </summary>
        public override string GetUIListName()
        {
            // Shows, for example, "Desk01, Windows 10". A null part is joined as an empty string
            // and does not throw.
            return this.DeviceName + ", " + this.OperatingSystemName + " " + this.OperatingSystemVersionNo;
        }
		
		/// <summary>
        /// Add custom indexes for the CSModel.  The primary index will always be 
        /// the Id of the AUTO GUID PK.  Use this as a base to create indexes
        /// consisting of a combination of PK's and indexed fields
        /// </summary>
        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // The base indexes are kept and the device indexes are appended after them.
            List<CSModelIndex> result = base.GetCSModelIndexs();
            List<CSConceptAspectIndex> csConceptAspectIndexs = new List<CSConceptAspectIndex>();

            // Composite index on IsDeleted (descending) and DeviceSignature (ascending). It serves
            // the signature lookup in Validate.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "DeviceSignature", IsAscending = true });

            // This index is given the fixed Guid and the persistence manager name
            // "MySqlPersistenceManager". The Guid must stay stable, because it identifies the
            // index.
            result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("2C274E51-CDE0-45AF-8C7B-F36AB8C49420"), false, csConceptAspectIndexs, true, new List<string> { "MySqlPersistenceManager" }, null));

			// A new list is needed. Reusing the first one would add these aspects to the signature
			// index as well.
			csConceptAspectIndexs = new List<CSConceptAspectIndex>();
			
			csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
			csConceptAspectIndexs.Add(new CSConceptAspectIndex { AspectName = "IsBlocked", IsAscending = true });
			
			// Second index on IsDeleted and IsBlocked, passed with different flags and no manager
			// list.
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("376D7FF1-FE18-47D8-84EC-D1AE88D83DE6"), false, csConceptAspectIndexs, false, null));


            return result;
        }	
		
        #region public virtual CRUD Methods

        #region Validate
        /// <summary>
        /// Sealed, so subclasses cannot change how a device is checked. Callers must pass the
        /// client's copy as modelToCompare, and it is cast to CSDevice.
        /// </summary>
        public sealed override ICSValidationResult Validate(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel modelToCompare)
        {
            // Device checks run only on the server. A client context always throws before anything
            // is read.
            if (csContext.IsServer == false)
            {
                throw new Exception("You cannot Validate a CSDevice from the client - only from the Server!!");
            }

            // The instance must be initialized before the base validation and any database reads
            // run.
            this.ValidateIsInitialized();

            //Perform base validation first
            ICSValidationResult result = base.Validate(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, modelToCompare);

            // The cast throws if modelToCompare is not a CSDevice. A null modelToCompare gets past
            // the cast, but the first comparison that reads it will throw.
            CSDevice csDevice_ModelToCompare = (CSDevice)modelToCompare;

            ICSDataManagerT<CSDevice> csDataManager = SimpleIoc.Default.GetInstance<ICSDataManagerT<CSDevice>>();

            // Loads the stored record under this Id. Every check below compares against this
            // stored copy, never against this instance.
            CSDevice csDevice_fromDB = csDataManager.GetModelById(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, this.Id);

            // From here on, success starts out as whatever completion state the base validation
            // reported.
            result.ResultIsSuccessful = result.IsCompleted;
            result.ResultMessage = result.ResultMessage;

            #region Specific Updates to the base Validation for this Device
            // Each check runs only while the result is still successful. The first failing check
            // decides the outcome, and later checks are skipped.
            if (result.ResultIsSuccessful)
            {
                // A hard block fails the device no matter what the client sends.
                if (csDevice_fromDB.IsBlocked)
                {
                    result.ResultIsSuccessful = false;
                    result.ResultMessage = "CSDevice Is Blocked and therefore cannot be used anymore for " + csContext.SystemCode + ".";
                }
            }

            if (result.ResultIsSuccessful)
            {
                // The signature is compared ordinally and case-sensitively. A signature that
                // differs only in letter case fails.
                if (csDevice_fromDB.DeviceSignature.Equals(csDevice_ModelToCompare.DeviceSignature) == false)
                {
                    result.ResultIsSuccessful = false;

                    // A newline is added only when a message already exists, so messages stay one
                    // per line.
                    if (result.ResultMessage.Length > 0)
                    {
                        result.ResultMessage += Environment.NewLine;
                    }

                    result.ResultMessage += "CSDevice DeviceSignature does not match!";
                }
            }

            if (result.ResultIsSuccessful)
            {
                // The name is compared case-insensitively with invariant culture. "DESK01" matches
                // "desk01".
                if (csDevice_fromDB.DeviceName.Equals(csDevice_ModelToCompare.DeviceName, StringComparison.InvariantCultureIgnoreCase) == false)
                {
                    result.ResultIsSuccessful = false;

                    if (result.ResultMessage.Length > 0)
                    {
                        result.ResultMessage += Environment.NewLine;
                    }

                    result.ResultMessage = "CSDevice DeviceName does not match!";
                }
            }


            if (result.ResultIsSuccessful)
            {
                //If a CSDevice with the DeviceSignature already exists then something is wrong!  The CSDevice DB is corrupt
                IEnumerable<CSDevice> ieCSDevicesWithSameDeviceSignature = csDataManager.GetModelsByAspectName(csContext, persistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, "DeviceSignature", csDevice_fromDB.DeviceSignature, "=").Where(dwsd => dwsd.Id != csDevice_fromDB.Id).ToList();

                // Any other device with the same signature fails the check, including one that is
                // soft-deleted, as far as this query shows.
                if (ieCSDevicesWithSameDeviceSignature.Count() > 0)
                {
                    result.ResultIsSuccessful = false;

                    if (result.ResultMessage.Length > 0)
                    {
                        result.ResultMessage += Environment.NewLine;
                    }

                    result.ResultMessage = "CSDevice's DeviceSignature Matches Another CSDevice!";
                }
            }

            // The result is always marked completed here, whatever the outcome.
            result.IsCompleted = true;
            result.ResultMessage = (result.ResultIsSuccessful ? "Successful" : result.ResultMessage);

            #endregion

            return result;
        }
        #endregion


        #endregion


        #region public static Properties

        /// <summary>
        /// CSModel Default Database to be persisted into if
        /// CSModels are created and saved or transported
        /// and returning and being saved in different location
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        { 
            // Devices are stored in the App database.
            get
            {
                return CSEnums.CSDatabaseEnum.App;
            }
        }
        #endregion


        #region Static CRUD Methods

        #endregion


        #region public Instance Properties

        /// <summary>
        /// Concept Core Members.
        /// 
        /// FK Reference to (Concept) CSPlatform.
        /// </summary>		
        public Guid CSPlatformId
        {
            get { return this._CSPlatformId; }
            set
            {
                // FK to the CSPlatform record, resolved lazily by
                // Selected_CSPlatformId_CSPlatform.
                SetProperty<Guid>(ref this._CSPlatformId, value, nameof(this.CSPlatformId));
            }
        }
        private Guid _CSPlatformId;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// Device Name reported by the client so it can be identified as a component runnning
        /// a part of the UI
        /// </summary>		
        public string DeviceName
        {
            get { return this._DeviceName; }
            set
            {
                // Validate compares this value with the stored one, ignoring case.
                SetProperty<string>(ref this._DeviceName, value, nameof(this.DeviceName));
            }
        }
        private string _DeviceName;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// Name of the OS the client code is running on (e.g. iOS, Windows, Android etc.)
        /// </summary>		
        public string OperatingSystemName
        {
            get { return this._OperatingSystemName; }
            set
            {
                SetProperty<string>(ref this._OperatingSystemName, value, nameof(this.OperatingSystemName));
            }
        }
        private string _OperatingSystemName;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// Version of the OS the client code is running on
        /// </summary>		
        public string OperatingSystemVersionNo
        {
            get { return this._OperatingSystemVersionNo; }
            set
            {
                SetProperty<string>(ref this._OperatingSystemVersionNo, value, nameof(this.OperatingSystemVersionNo));
            }
        }
        private string _OperatingSystemVersionNo;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// A SHA-265 Hash of Device Name, OS Name and OS Version.
        /// 
        /// This Hash will be returned by the client to make sure the Client_Device is
        /// with its TOTPSecret Available.
        /// </summary>		
        public string DeviceSignature
        {
            get { return this._DeviceSignature; }
            set
            {
                // Validate compares this value exactly. It must also be unique among devices, or
                // validation fails.
                SetProperty<string>(ref this._DeviceSignature, value, nameof(this.DeviceSignature));
            }
        }
        private string _DeviceSignature;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// FK Reference to CSUser Who did the blocking.
        /// </summary>		
        public Guid BlockedByCSUserId
        {
            get { return this._BlockedByCSUserId; }
            set
            {
                // Guid.Empty is the unset default. Nothing in this class ties it to IsBlocked
                // being set.
                SetProperty<Guid>(ref this._BlockedByCSUserId, value, nameof(this.BlockedByCSUserId));
            }
        }
        private Guid _BlockedByCSUserId;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// Is the Device blocked?
        /// 
        /// This is a hard Block.
        /// </summary>		
        public bool IsBlocked
        {
            get { return this._IsBlocked; }
            set
            {
                // Validate reads this flag from the stored record. Setting it only on an incoming
                // copy does not block the device.
                SetProperty<bool>(ref this._IsBlocked, value, nameof(this.IsBlocked));
            }
        }
        private bool _IsBlocked;

        /// <summary>
        /// Concept Core Members.
        /// 
        /// Information as to why the Device was Hard Blocked
        /// </summary>		
        public string BlockedReason
        {
            get { return this._BlockedReason; }
            set
            {
                SetProperty<string>(ref this._BlockedReason, value, nameof(this.BlockedReason));
            }
        }
        private string _BlockedReason;
        #endregion

        #region FK Properties

        /// <summary>
        /// This property points too the record and acts as a wrapper
        /// 
        /// Reference to the CSPlatform where Id = CSPlatformId
        /// 
        /// Since the referenced ICSModel usually has a lot of value
        /// to the surrounding code it is directly import to be able
        /// to reference these in a painless and easy way.
        /// 
        /// These need to be basically seen as a built-in extension method to
        /// the model containing the reference.
        /// 
        /// By using a Lazy Loading Paradigm combined with built-in Auditing
        /// one can send the models over the web without causing traffic problems
        /// since we will be only load the referenced records at the time 
        /// they are needed / requested.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSPlatform Selected_CSPlatformId_CSPlatform
        {
            get
            {
                // Checked first because the lookup needs this.CSContext.
                this.ValidateIsInitialized();

                // A short-lived container is created and disposed per read, so each read may hit
                // the database.
                using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_CSPlatformId_CSPlatform = (ICSPlatform)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSPlatform>(this.CSContext,
                                                                                                                                                                 CSPlatform.DefaultTargetPersistenceCSDatabaseEnum,
                                                                                                                                                                 csPersistenceConnectionWrappersContainer,
                                                                                                                                                                 this._Selected_CSPlatformId_CSPlatform,
                                                                                                                                                                 this.CSPlatformId);
                }

                return this._Selected_CSPlatformId_CSPlatform;
            }
        }
        /// <summary>
        /// Backing cache for the lazy reference. The property carries persistence and JSON ignore
        /// attributes, so the reference is never stored or sent with the device.
        /// </summary>
        private ICSPlatform _Selected_CSPlatformId_CSPlatform;

        /// <summary>
        /// This property points too the record and acts as a wrapper
        /// 
        /// Reference to the CSUser where Id = BlockedByCSUserId
        /// 
        /// Since the referenced ICSModel usually has a lot of value
        /// to the surrounding code it is directly import to be able
        /// to reference these in a painless and easy way.
        /// 
        /// These need to be basically seen as a built-in extension method to
        /// the model containing the reference.
        /// 
        /// By using a Lazy Loading Paradigm combined with built-in Auditing
        /// one can send the models over the web without causing traffic problems
        /// since we will be only load the referenced records at the time 
        /// they are needed / requested.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSUser Selected_BlockedByCSUserId_CSUser
        {
            get
            {
                this.ValidateIsInitialized();

                // Same per-read pattern as the platform reference: a new container, disposed when
                // the lookup returns.
                using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_BlockedByCSUserId_CSUser = (ICSUser)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(this.CSContext,
                                                                                                                                                                 CSUser.DefaultTargetPersistenceCSDatabaseEnum,
                                                                                                                                                                 csPersistenceConnectionWrappersContainer,
                                                                                                                                                                 this._Selected_BlockedByCSUserId_CSUser,
                                                                                                                                                                 this.BlockedByCSUserId);
                }

                return this._Selected_BlockedByCSUserId_CSUser;
            }
        }
        private ICSUser _Selected_BlockedByCSUserId_CSUser;

        #endregion
    
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CSDevice() : base()
        {
        }
        #endregion

        /// <summary>
        /// An instance that implements ICSDeviceDataSyncRecord supplies its own target database.
        /// Otherwise devices go to App.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
            if (this is ICSDeviceDataSyncRecord)
            {
                ICSDeviceDataSyncRecord csDeviceDataSyncRecord = (ICSDeviceDataSyncRecord)this;
                return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
            }
            else
            {
                return CSDevice.DefaultTargetPersistenceCSDatabaseEnum;
            }
        }
        
        #region Custom Code

        #endregion
    }
}
