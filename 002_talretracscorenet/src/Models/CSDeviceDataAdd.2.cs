/*
 * Describes one stored record on top of the generic syncable base class, holding an AddedId, an
 * AddedCSConceptId and a JSON text. GetCSModelIndexs extends the base class's index list with
 * fourteen more indexes, each led by IsDeleted descending. The JSON text lives in one LongString
 * field that is reachable both as that object and as a plain string, and the two views carry
 * opposite persistence ignore markers. GetDefaultTargetPersistenceCSDatabaseEnum lets a record's
 * own TargetCSDatabaseEnum override the App default. Selected_AddedCSConceptId_CSConcept resolves
 * AddedCSConceptId to a concept object on every read, after ValidateIsInitialized has run.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Helpers;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CSEnums;
using Newtonsoft.Json;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Represents ConceptValue named CSDeviceDataAdd
    /// </summary>
    public class CSDeviceDataAdd : CSDeviceDataSyncableModelBaseT<CSDeviceDataAdd>, ICSDeviceDataAdd
    {
        /// <summary>
        /// Adds no setup of its own; the JSON LongString field initializer has already run by the
        /// time this body executes, so AddedJSON has an object to read from straight away.
        /// </summary>
        public CSDeviceDataAdd() : base()
        {
        }

        /// <summary>
        /// Gets a list of CSModelIndex, one for each database table index to use.
        /// </summary>
        /// <returns></returns>
        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // Starts from the base class's list and appends to it, so the base indexes come first
            // and the returned value is that same list object with fourteen entries added.
            List<CSModelIndex> indexs = base.GetCSModelIndexs();

            List<CSConceptAspectIndex> csConceptAspectIndexs;
            // A fresh list is made before each index rather than clearing and reusing one, so
            // whatever GetCSModelIndex does with a list it was handed, later Add calls never alter
            // an index already built.
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            // Each index gets its own literal Guid and the same trailing arguments false, false,
            // null, null and "ix"; only the Guid and the aspect list vary from call to call.
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"993B1AF4-0963-4E85-B9E6-44D5AB322400"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            // Same columns as the index above plus a trailing CSDeviceId; this base-then-device
            // pairing repeats through most of the list, e.g. IsDeleted+AddedCSConceptId is
            // followed by IsDeleted+AddedCSConceptId+CSDeviceId.
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"ECCFC115-DAD8-4F8B-B346-9BAA7FB1EBC0"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"E6087F19-0534-49E7-B1F7-7023FCA262EE"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"8AF07425-A4D3-4CAA-9C01-5593637ADBD2"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"E337B29F-76F8-4E50-9738-AE0BD588C6FE"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"D1F29350-18AD-4C1B-99D3-3E5209BC6F5F"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            // From here the earlier shapes repeat with IsSyncApplied inserted right after
            // IsDeleted: alone, then with AddedCSConceptId, then with AddedId, each one also
            // paired with a trailing-CSDeviceId version.
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"558FB873-67D5-48CE-AE33-6284AF60BCBC"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"8E4C6272-4D09-446E-B13C-EEE60F4FC55B"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"C85F6A7F-0FC7-44EF-84D0-DB54639AE4B1"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"61EB0A16-57F0-4449-AB03-69F0630DEFCD"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"FAD6CF04-AF1E-4919-A541-DE59FBA65C37"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"AC715538-29A5-4FCC-A8FE-B6ACBD35CD95"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            // Id is the only column besides IsDeleted that is sorted descending anywhere in this
            // list; CSConceptId and TargetCSDatabaseEnum are not declared in this class.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"Id", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"TargetCSDatabaseEnum", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"8E37A9E8-4F53-478A-81D1-6166F13D37B9"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            // The last index is the only one keyed on FilterCSWorkspaceId, followed by
            // TargetCSDatabaseEnum and IsSyncApplied.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"FilterCSWorkspaceId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"TargetCSDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"915F172F-2D81-4EF0-8790-4E2EABFB13D1"), false, csConceptAspectIndexs, false, null, null, "ix"));

            return indexs;
        }

        /// <summary>
        /// Returns the record's own TargetCSDatabaseEnum when this instance implements
        /// ICSDeviceDataSyncRecord, and falls back to the static App default only when the as-cast
        /// yields null.
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            ICSDeviceDataSyncRecord recordCeo = (this as ICSDeviceDataSyncRecord);
            return (recordCeo == null ? CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum : recordCeo.TargetCSDatabaseEnum);
        }
        /// <summary>
        /// Static, so callers can read the App default without an instance; the override above uses
        /// it only as its fallback.
        /// </summary>
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum  { get { return CSDatabaseEnum.App; } }

        #region Base Properties

        

        /// <summary>
        /// aka Added_Id
        /// </summary>
        private Guid _AddedId;
        /// <summary>
        /// Writes go through the base SetProperty together with the literal name "AddedId" rather
        /// than assigning _AddedId directly.
        /// </summary>
        public Guid AddedId
        {
            get
            {
                return this._AddedId;
            }
            set
            {
                SetProperty<Guid>(ref _AddedId, value, "AddedId");
            }
        }
        

        /// <summary>
        /// aka Added_CSConceptId
        /// </summary>
        private Guid _AddedCSConceptId;
        /// <summary>
        /// Selected_AddedCSConceptId_CSConcept resolves its concept from this value, and several of
        /// the indexes above include it.
        /// </summary>
        public Guid AddedCSConceptId
        {
            get
            {
                return this._AddedCSConceptId;
            }
            set
            {
                SetProperty<Guid>(ref _AddedCSConceptId, value, "AddedCSConceptId");
            }
        }
        

        /// <summary>
        /// aka Added_JSON
        /// aka Added_JSON_AsLongString
        /// String of size Long
        /// </summary>
        private LongString _AddedJSON_AsLongString = new LongString();
        /// <summary>
        /// The text object carries ClientIgnoreForPersistence, while the string view below carries
        /// ServerIgnoreForPersistence, so each marker leaves out just one of the two views of the
        /// same text.
        /// </summary>
        [ClientIgnoreForPersistence]
        public LongString AddedJSON_AsLongString
        {
            get
            {
                return this._AddedJSON_AsLongString;
            }
            set
            {
                // An assignment that LongString.Equals finds equal to the held object is skipped
                // before SetProperty, so setting the same text again has no effect.
                if (!_AddedJSON_AsLongString.Equals(value))
                {
                    SetProperty<LongString>(ref _AddedJSON_AsLongString, value, "AddedJSON_AsLongString");
                }
            }
        }
        /// <summary>
        /// Reads and writes Value on the LongString currently held instead of replacing it, so
        /// setting AddedJSON bypasses both the equality check and SetProperty in
        /// AddedJSON_AsLongString's setter.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string AddedJSON { get { return _AddedJSON_AsLongString.Value; } set { _AddedJSON_AsLongString.Value = value; } }

        #endregion

        #region Further Properties

        /// <summary>
        /// Selected CSConcept by AddedCSConceptId
        /// </summary>
        private ICSConcept _Selected_AddedCSConceptId_CSConcept;
        /// <summary>
        /// Getter-only lookup, left out of Json.NET output by JsonIgnore and carrying both
        /// persistence ignore markers.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_AddedCSConceptId_CSConcept
        {
            get
            {
                // Runs first, so any failure it raises happens before a container is created or a
                // lookup is attempted.
                ValidateIsInitialized();

                // GetInstanceWithoutCaching builds a new container on each read instead of taking
                // SimpleIoc's cached one, and the using block disposes it once the lookup returns.
                using (var wrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The previously held concept and the current AddedCSConceptId both go to
                    // UpdateSelectedProperty, and its result replaces the field; the as-cast
                    // stores null if that result is not an ICSConcept.
                    _Selected_AddedCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, wrappersContainer, _Selected_AddedCSConceptId_CSConcept, AddedCSConceptId) as ICSConcept;
                }

                // Returns the field just assigned, so the value reflects this read's lookup rather
                // than an earlier one.
                return _Selected_AddedCSConceptId_CSConcept;
            }
        }
        #endregion
    }
}
