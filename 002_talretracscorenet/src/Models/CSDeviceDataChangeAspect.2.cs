/*
 * Models a syncable record that ties one device data change to a single aspect of a concept. It
 * holds the Guids of the change, the changed item, its concept and its aspect, plus serialized
 * JSON of the aspect value before and after the change. GetCSModelIndexs extends the base index
 * list with four composite indexes over these fields. Three Selected_ getters resolve stored Guids
 * into related objects through the context's model helper, and each caches its result in a private
 * field that is handed back on the next read. The persistence target is the App database unless
 * the instance itself is a sync record carrying its own target.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Interfaces.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using CSDatabaseEnum = talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum;


namespace talretra.cs.core.net.Models
{
    public class CSDeviceDataChangeAspect : CSDeviceDataSyncableModelBaseT<CSDeviceDataChangeAspect>, ICSDeviceDataChangeAspect
    {

		/// <summary>
		/// CSDeviceDataChangeId, ChangedCSConceptId and ChangedAspectId each back one Selected_
		/// lookup below, while ChangedId is only stored and indexed.
		/// </summary>
		private Guid _CSDeviceDataChangeId;
		private Guid _ChangedId;
		private Guid _ChangedCSConceptId;
		private Guid _ChangedAspectId;
        /// <summary>
        /// Last resolved related objects. On every read each one is passed to
        /// UpdateSelectedProperty together with its Guid and then replaced by whatever that call
        /// returns, so these act as a cache rather than as the source of truth.
        /// </summary>
        private ICSDeviceDataChange _Selected_CSDeviceDataChangeId_CSDeviceDataChange;
        private ICSConcept _Selected_ChangedCSConceptId_CSConcept;
        private ICSConceptAspect _Selected_ChangedAspectId_CSConceptAspect;


		#region ICSModel

		/// <summary>
		/// Reading the list name triggers a full lookup of the related aspect through
		/// Selected_ChangedAspectId_CSConceptAspect, so it needs an initialized instance and a
		/// reachable store.
		/// </summary>
		public override string GetUIListName ()
		{
			return (Selected_ChangedAspectId_CSConceptAspect.AspectDisplayName);
		}

        /// <summary>
        /// Starts from the base class indexes and appends four more. Each index is built from a
        /// Guid key, a false flag and an ordered field list, and the key order is the order in
        /// which the entries are added.
        /// </summary>
        public override List<CSModelIndex> GetCSModelIndexs()
        {
            var csModelIndexs = base.GetCSModelIndexs();

			List<CSConceptAspectIndex> aspectIndexs;
			CSModelIndex csModelIndex;

			// Lookup by changed item and then its concept, both ascending.
			aspectIndexs = new List<CSConceptAspectIndex>();
			aspectIndexs.Add ( new CSConceptAspectIndex ()
			{
				AspectName = "ChangedId",
				IsAscending = true
			});
			aspectIndexs.Add ( new CSConceptAspectIndex ()
			{
				AspectName = "ChangedCSConceptId",
				IsAscending = true
			});


			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid("7C722DF3-CC74-4EBE-861D-7D3A85F88719"),
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// Repeats the previous two fields and appends IsDeleted in descending order as the
			// last key field.
			aspectIndexs = new List<CSConceptAspectIndex>();
			aspectIndexs.Add ( new CSConceptAspectIndex ()
			{
				AspectName = "ChangedId",
				IsAscending = true
			});
			aspectIndexs.Add ( new CSConceptAspectIndex ()
			{
				AspectName = "ChangedCSConceptId",
				IsAscending = true
			});
			aspectIndexs.Add ( new CSConceptAspectIndex ()
			{
				AspectName = "IsDeleted",
				IsAscending = false
			});


			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid("2C32CA38-5D62-4FFA-9849-33317D29B3A6"),
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// A fresh list per index keeps the fields of the previous index out of this one. Here
			// IsDeleted and Id are descending while CSConceptId and TargetCSDatabaseEnum are
			// ascending.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "Id",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "CSConceptId",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "TargetCSDatabaseEnum",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("DF004514-378B-493D-96F8-090F3B15FA03"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// The IsDeleted, FilterCSWorkspaceId, TargetCSDatabaseEnum and IsSyncApplied layout
			// appears field for field in CSDeviceDataDelete as well.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "FilterCSWorkspaceId",
				IsAscending = true
			});

			aspectIndexs.Add(new CSConceptAspectIndex () { 
				AspectName = "TargetCSDatabaseEnum",
				IsAscending = true
			});

			aspectIndexs.Add(new CSConceptAspectIndex () { 
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("19349445-2F62-44E1-87A1-AB2FA29655E4"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			return csModelIndexs;

		}
        #endregion





        #region ICSDeviceSync

		/// <summary>
		/// Static fallback target. GetDefaultTargetPersistenceCSDatabaseEnum returns it whenever
		/// the instance is not an ICSDeviceDataSyncRecord.
		/// </summary>
		public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum 
		{ 
			get { return CSDatabaseEnum.App; }
		}
        #endregion








        #region Properties

		public Guid CSDeviceDataChangeId
		{
			get => _CSDeviceDataChangeId;
			set { SetProperty ( ref _CSDeviceDataChangeId, value);  }
		}
		public Guid ChangedId
		{
			get => _ChangedId;
			set { SetProperty ( ref _ChangedId, value);  }
		}
		public Guid ChangedCSConceptId
		{
			get => _ChangedCSConceptId;
			set { SetProperty ( ref _ChangedCSConceptId, value);  }
		}
		public Guid ChangedAspectId
		{
			get => _ChangedAspectId;
			set { SetProperty ( ref _ChangedAspectId, value);  }
		}



        /// <summary>
        /// The setter compares with Equals first and calls SetProperty only when the value differs,
        /// so assigning an equal LongString leaves the field and its change notification untouched.
        /// </summary>
        [ClientIgnoreForPersistence]
        public LongString ChangedOldJSON_AsLongString { //serialized value of the aspect prior to the change
            get => _ChangedOldJSON_AsLongString;
            set {
                if (_ChangedOldJSON_AsLongString.Equals(value) == false) {
                    SetProperty(ref _ChangedOldJSON_AsLongString, value);
                }
              } 
        }
        private LongString _ChangedOldJSON_AsLongString  = new LongString();


		/// <summary>
		/// String view over the same LongString instance. Setting it writes into the existing
		/// object's Value instead of swapping the field, so it does not pass through SetProperty.
		/// </summary>
		[ServerIgnoreForPersistence]
        public string ChangedOldJSON {
            get => _ChangedOldJSON_AsLongString.Value; 
            set => _ChangedOldJSON_AsLongString.Value = value;
        }
        /// <summary>
        /// Same equality-gated setter as the old-value property, applied to the serialized aspect
        /// after the change.
        /// </summary>
        [ClientIgnoreForPersistence]
        public LongString ChangedNewJSON_AsLongString { //serialized value of the aspect after the change
            get => _ChangedNewJSON_AsLongString;
            set {
                if (_ChangedNewJSON_AsLongString.Equals(value) == false) {
                    SetProperty(ref _ChangedNewJSON_AsLongString, value);
                }
              } 
        }
        private LongString _ChangedNewJSON_AsLongString  = new LongString();


		[ServerIgnoreForPersistence]
        public string ChangedNewJSON {
            get => _ChangedNewJSON_AsLongString.Value; 
            set => _ChangedNewJSON_AsLongString.Value = value;
        }












        #region Foreign Key Selected Index and Filter Back References

        /// <summary>
        /// Each read checks initialization and resolves a new connection container from SimpleIoc
        /// without caching, disposing it once the lookup returns. The helper receives the cached
        /// object and the current CSDeviceDataChangeId, and its result replaces the cache.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSDeviceDataChange Selected_CSDeviceDataChangeId_CSDeviceDataChange
        {
            get
            {
                ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer connectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _Selected_CSDeviceDataChangeId_CSDeviceDataChange = CSContext.CSModelHelper.UpdateSelectedProperty<CSDeviceDataChange>(
                        CSContext,
                        CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum,
                        connectionWrappersContainer,
                        _Selected_CSDeviceDataChangeId_CSDeviceDataChange,
                        CSDeviceDataChangeId
                    );
                    return _Selected_CSDeviceDataChangeId_CSDeviceDataChange;
                }
            }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_ChangedCSConceptId_CSConcept
        {
            get
            {
                ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer connectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _Selected_ChangedCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
                        CSContext,
                        CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                        connectionWrappersContainer,
                        _Selected_ChangedCSConceptId_CSConcept,
                        ChangedCSConceptId
                    );
                    return _Selected_ChangedCSConceptId_CSConcept;
                }
            }
        }
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConceptAspect Selected_ChangedAspectId_CSConceptAspect
        {
            get
            {
                ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer connectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _Selected_ChangedAspectId_CSConceptAspect = CSContext.CSModelHelper.UpdateSelectedProperty<CSConceptAspect>(
                        CSContext,
                        CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum,
                        connectionWrappersContainer,
                        _Selected_ChangedAspectId_CSConceptAspect,
                        ChangedAspectId
                    );
                    return _Selected_ChangedAspectId_CSConceptAspect;
                }
            }
        }



        #endregion // end Foreign Key Selected Index and Filter Back References






        #endregion



        #region constructor/destructors


		public CSDeviceDataChangeAspect () : base ()
		{
		}



        #endregion



        #region ICSDatabaseEnumReTargetable

		/// <summary>
		/// Pattern match on this instance. When its runtime type implements
		/// ICSDeviceDataSyncRecord, the record's own TargetCSDatabaseEnum is used; otherwise the
		/// static App default is returned.
		/// </summary>
		public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum ()
		{

			if (this is ICSDeviceDataSyncRecord csDeviceSyncRecord) {
				return csDeviceSyncRecord.TargetCSDatabaseEnum;
			} else {
				return CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum;
			}
		}
        #endregion



    }
}
