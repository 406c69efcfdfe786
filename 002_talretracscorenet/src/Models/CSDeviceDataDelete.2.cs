/*
 * Models a syncable record describing a deletion. It holds the Guid of the deleted item and of its
 * concept, whether the delete is permanent, and the deleted item's serialized JSON, stored as a
 * LongString with a plain string view over it. GetCSModelIndexs adds thirteen composite indexes to
 * the base list, and every one of them starts with IsDeleted. They combine DeletedId,
 * DeletedCSConceptId, CSDeviceId and IsSyncApplied in several prefixes. One Selected_ getter turns
 * DeletedCSConceptId into a concept object through the context's model helper and caches it in a
 * private field. The persistence target is App unless the instance is itself a sync record with
 * its own target.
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
    public class CSDeviceDataDelete : CSDeviceDataSyncableModelBaseT<CSDeviceDataDelete>, ICSDeviceDataDelete
    {

		/// <summary>
		/// Only DeletedCSConceptId has a Selected_ lookup in this class; DeletedId is stored and
		/// indexed but not resolved here.
		/// </summary>
		private Guid _DeletedId;
		private Guid _DeletedCSConceptId;
		private bool _IsDeletePermanent;
        /// <summary>
        /// Cache of the last resolved concept. It is passed back into UpdateSelectedProperty on
        /// each read and replaced by that call's result.
        /// </summary>
        private ICSConcept _Selected_DeletedCSConceptId_CSConcept;


		#region ICSModel

		/// <summary>
		/// Appends thirteen indexes to the base set. A fresh list is built for each one so that
		/// fields do not leak from one key into the next. Key order follows insertion order.
		/// </summary>
		public override List<CSModelIndex> GetCSModelIndexs()
        {
            var csModelIndexs = base.GetCSModelIndexs();

			List<CSConceptAspectIndex> aspectIndexs;
			CSModelIndex csModelIndex;

			// Unlike every later index in this method, IsDeleted is ascending in this key.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedCSConceptId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("A91B09BF-C036-4D02-891D-1AFB4E7D544B"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);



			// IsDeleted then DeletedId. The next index extends this exact prefix with CSDeviceId.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("5A246862-4474-49F6-95B1-0D52C3747900"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "CSDeviceId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("90F469B1-6333-4B7C-9A66-107C3649FD7C"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// Concept and then item after IsDeleted. The following index adds CSDeviceId to the
			// same prefix.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedCSConceptId",
				IsAscending = true
			});
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("93D4967D-DFE2-4001-907C-FC4728CACD5B"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedCSConceptId",
				IsAscending = true
			});
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "CSDeviceId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("F92CB339-00AD-4076-89A8-865A7F553744"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// From here on, each key puts IsSyncApplied right after IsDeleted and then repeats the
			// earlier shapes in turn. These are: nothing more, CSDeviceId, DeletedCSConceptId,
			// DeletedCSConceptId with CSDeviceId, DeletedId, and DeletedId with CSDeviceId.
			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false

			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("0BFA8C47-B6D3-41EA-A6C0-916B8E0D41A5"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);


			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false

			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "CSDeviceId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("1ED3911C-4E48-4AC8-8EE9-C505A782E598"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false

			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedCSConceptId",
				IsAscending = true
			});


			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("11E9A306-F04F-4A82-8B92-F6B099E703F7"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsDeleted",
				IsAscending = false
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedCSConceptId",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "CSDeviceId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("6DE79E75-FC20-4054-82E5-C09D3AED8ED2"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsDeleted",
				IsAscending = false

			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("40869D12-35CB-4D0A-9FA9-F43F192815D5"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			aspectIndexs = new List<CSConceptAspectIndex> ();
			aspectIndexs.Add (new CSConceptAspectIndex () { 
				AspectName = "IsDeleted",
				IsAscending = false

			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "IsSyncApplied",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "DeletedId",
				IsAscending = true
			});

			aspectIndexs.Add (new CSConceptAspectIndex () {
				AspectName = "CSDeviceId",
				IsAscending = true
			});

			csModelIndex = CSModelIndexHelper.SharedInstance.GetCSModelIndex (
				new Guid ("B8CFD78D-BD52-4A11-AA1F-89061CC40CFE"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// Same four-field layout as the matching index in CSDeviceDataChangeAspect. After
			// IsDeleted it orders Id descending, then CSConceptId and TargetCSDatabaseEnum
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
				new Guid ("96B01B7A-C838-44BE-A4E1-253A938224ED"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			// Workspace, target and sync-applied key, shared field for field with
			// CSDeviceDataChangeAspect.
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
				new Guid ("323AD970-F310-4F94-AE8D-5626604CE543"), 
				false,
				aspectIndexs
			);
			csModelIndexs.Add (csModelIndex);

			return csModelIndexs;
		}
        #endregion









        #region ICSDeviceSync

		/// <summary>
		/// Static fallback target. GetDefaultTargetPersistenceCSDatabaseEnum returns it when the
		/// instance is not an ICSDeviceDataSyncRecord.
		/// </summary>
		public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum 
		{ 
			get { return CSDatabaseEnum.App; }
		}
        #endregion







        #region Properties

		public Guid DeletedId
		{
			get => _DeletedId;
			set { SetProperty ( ref _DeletedId, value);  }
		}
		public Guid DeletedCSConceptId
		{
			get => _DeletedCSConceptId;
			set { SetProperty ( ref _DeletedCSConceptId, value);  }
		}
		public bool IsDeletePermanent
		{
			get => _IsDeletePermanent;
			set { SetProperty ( ref _IsDeletePermanent, value);  }
		}








        /// <summary>
        /// The setter calls SetProperty only when Equals reports a different value, so reassigning
        /// an equal LongString raises no change.
        /// </summary>
        [ClientIgnoreForPersistence]
        public LongString DeletedJSON_AsLongString {
            get => _DeletedJSON_AsLongString;
            set {
                if (_DeletedJSON_AsLongString.Equals(value) == false) {
                    SetProperty(ref _DeletedJSON_AsLongString, value);
                }
              } 
        }
        private LongString _DeletedJSON_AsLongString  = new LongString();


		/// <summary>
		/// String view over the same LongString instance. Setting it mutates that object's Value
		/// rather than replacing the field, so it does not pass through SetProperty.
		/// </summary>
		[ServerIgnoreForPersistence]
        public string DeletedJSON {
            get => _DeletedJSON_AsLongString.Value; 
            set => _DeletedJSON_AsLongString.Value = value;
        }







        #region Foreign Key Selected Index and Filter Back References

        /// <summary>
        /// Each read validates initialization and resolves a fresh connection container from
        /// SimpleIoc, which is disposed when the lookup returns. The helper gets the cached concept
        /// plus the current DeletedCSConceptId, and its result becomes the new cache.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_DeletedCSConceptId_CSConcept
        {
            get
            {
                ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer connectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _Selected_DeletedCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(
                        CSContext,
                        CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
                        connectionWrappersContainer,
                        _Selected_DeletedCSConceptId_CSConcept,
                        DeletedCSConceptId
                    );
                    return _Selected_DeletedCSConceptId_CSConcept;
                }
            }
        }



        #endregion // end Foreign Key Selected Index and Filter Back References






        #endregion



        #region constructor/destructors


		public CSDeviceDataDelete () : base ()
		{
		}



        #endregion



        #region ICSDatabaseEnumReTargetable

		/// <summary>
		/// If the runtime type implements ICSDeviceDataSyncRecord, that record's
		/// TargetCSDatabaseEnum is returned. Otherwise the static App default is returned.
		/// </summary>
		public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum ()
		{

			if (this is ICSDeviceDataSyncRecord csDeviceSyncRecord) {
				return csDeviceSyncRecord.TargetCSDatabaseEnum;
			} else {
				return CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum;
			}
		}
        #endregion



    }
}
