/*
 * Describes one stored record on top of the generic syncable base class, holding a ChangedId, a
 * ChangedCSConceptId and a JSON text. GetCSModelIndexs appends thirteen indexes to the base
 * class's list, each starting with IsDeleted. The JSON text is kept in a single LongString field
 * and exposed both as that object and as a plain string, and each view is tagged to be left out on
 * one persistence side. The target database comes from the record's own TargetCSDatabaseEnum when
 * available, otherwise App. Selected_ChangedCSConceptId_CSConcept resolves ChangedCSConceptId to a
 * concept on each read, after ValidateIsInitialized has run.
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
    /// Represents ConceptValue named CSDeviceDataChange
    /// </summary>
    public class CSDeviceDataChange : CSDeviceDataSyncableModelBaseT<CSDeviceDataChange>, ICSDeviceDataChange
    {
        /// <summary>
        /// Empty body; the ChangedJSON LongString field initializer runs before the base
        /// constructor, so the string view never starts without an object behind it.
        /// </summary>
        public CSDeviceDataChange() : base()
        {
        }

        /// <summary>
        /// Gets a list of CSModelIndex, one for each database table index to use.
        /// </summary>
        /// <returns></returns>
        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // The base class's indexes stay at the front and the thirteen below are added to that
            // same list object, which is what gets returned.
            List<CSModelIndex> indexs = base.GetCSModelIndexs();

            List<CSConceptAspectIndex> csConceptAspectIndexs;
            // The variable is pointed at a new list before every index, so no two indexes are
            // handed the same list object and later Add calls cannot reach back into an earlier
            // one.
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            // This first index is the only one here with IsDeleted ascending; every later index
            // lists IsDeleted descending.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedCSConceptId", IsAscending = true });
            // Every index passes its own literal Guid plus the fixed arguments false, false, null,
            // null and "ix"; only the Guid and the column list differ.
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"30B3758F-5C3C-47E2-83F8-C7EE35A11868"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"DFBA38F5-7407-4D89-9BCF-75DDE23BC341"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            // The ChangedId index above repeated with CSDeviceId on the end; most shapes here come
            // in such pairs, e.g. IsDeleted+ChangedCSConceptId+ChangedId, then the same with
            // CSDeviceId.
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"00BD01B5-9E01-44BF-BC29-3F443A183CBD"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"C81900FF-9221-4941-A467-53C827F63430"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"F1915F70-8EA1-439F-BB5C-A19DCAA35F0C"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            // This run puts IsSyncApplied directly after IsDeleted and then cycles through
            // nothing, ChangedCSConceptId and ChangedId, each with and without a trailing
            // CSDeviceId, which makes six indexes.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"14F55C41-6F4F-4145-B04D-14BC4DC96DFD"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"80C74784-92AC-40B1-8AE5-136C6E99C135"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedCSConceptId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"5C79FBD8-5104-4C94-BBBC-B94FEE1E5C8B"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedCSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"9E8F42A3-E064-4586-862D-665C7721898B"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"9A2E01D6-AB80-412B-B91E-26DB2C5FBAEB"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"ChangedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSDeviceId", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"CBF0A680-9DC4-416C-A9CC-7BF8142950ED"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            // Id descending is the only column besides IsDeleted sorted that way; CSConceptId and
            // TargetCSDatabaseEnum are not declared in this class.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"Id", IsAscending = false });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"CSConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"TargetCSDatabaseEnum", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"E9185999-675F-4376-BD64-39F89A1057CA"), false, csConceptAspectIndexs, false, null, null, "ix"));
            csConceptAspectIndexs = new List<CSConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsDeleted", IsAscending = false });
            // The final index is the only one that includes FilterCSWorkspaceId, with
            // TargetCSDatabaseEnum and IsSyncApplied after it.
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"FilterCSWorkspaceId", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"TargetCSDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = @"IsSyncApplied", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(@"923AE29E-57AE-4B5E-9276-073F3581B741"), false, csConceptAspectIndexs, false, null, null, "ix"));

            return indexs;
        }

        /// <summary>
        /// The as-cast decides the result: an instance that implements ICSDeviceDataSyncRecord
        /// returns its own TargetCSDatabaseEnum, and only a null cast falls back to the static App
        /// default.
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            ICSDeviceDataSyncRecord recordCeo = (this as ICSDeviceDataSyncRecord);
            return (recordCeo == null ? CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum : recordCeo.TargetCSDatabaseEnum);
        }
        /// <summary>
        /// Static so the App default can be read without an instance; the override above uses it
        /// only when the cast fails.
        /// </summary>
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum  { get { return CSDatabaseEnum.App; } }

        #region Base Properties

        

        /// <summary>
        /// aka Changed_Id
        /// </summary>
        private Guid _ChangedId;
        public Guid ChangedId
        {
            get
            {
                return this._ChangedId;
            }
            set
            {
                // Passes the new value and the literal name "ChangedId" to the base SetProperty
                // rather than writing _ChangedId directly.
                SetProperty<Guid>(ref _ChangedId, value, "ChangedId");
            }
        }
        

        /// <summary>
        /// aka Changed_CSConceptId
        /// </summary>
        private Guid _ChangedCSConceptId;
        /// <summary>
        /// Selected_ChangedCSConceptId_CSConcept looks up its concept from this value, and several
        /// of the indexes above include it.
        /// </summary>
        public Guid ChangedCSConceptId
        {
            get
            {
                return this._ChangedCSConceptId;
            }
            set
            {
                SetProperty<Guid>(ref _ChangedCSConceptId, value, "ChangedCSConceptId");
            }
        }
        

        /// <summary>
        /// aka Changed_JSON
        /// aka Changed_JSON_AsLongString
        /// String of size Long
        /// </summary>
        private LongString _ChangedJSON_AsLongString = new LongString();
        /// <summary>
        /// Tagged ClientIgnoreForPersistence while the string view below is tagged
        /// ServerIgnoreForPersistence, so each side's marker leaves out only one form of the same
        /// text.
        /// </summary>
        [ClientIgnoreForPersistence]
        public LongString ChangedJSON_AsLongString
        {
            get
            {
                return this._ChangedJSON_AsLongString;
            }
            set
            {
                // When LongString.Equals reports the incoming object equal to the current one,
                // SetProperty is not called and nothing changes.
                if (!_ChangedJSON_AsLongString.Equals(value))
                {
                    SetProperty<LongString>(ref _ChangedJSON_AsLongString, value, "ChangedJSON_AsLongString");
                }
            }
        }
        /// <summary>
        /// Works on the Value of whichever LongString is held, so writing ChangedJSON changes that
        /// object in place and never reaches SetProperty or the equality check above.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string ChangedJSON { get { return _ChangedJSON_AsLongString.Value; } set { _ChangedJSON_AsLongString.Value = value; } }

        #endregion

        #region Further Properties

        /// <summary>
        /// Selected CSConcept by ChangedCSConceptId
        /// </summary>
        private ICSConcept _Selected_ChangedCSConceptId_CSConcept;
        /// <summary>
        /// Getter-only lookup, excluded from Json.NET output by JsonIgnore and carrying both
        /// persistence ignore markers.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_ChangedCSConceptId_CSConcept
        {
            get
            {
                // Checked before anything else, so any failure it raises happens before a
                // container is created or a query is made.
                ValidateIsInitialized();

                // A new container is created for this read only, not SimpleIoc's cached instance,
                // and the using block disposes it as soon as the lookup finishes.
                using (var wrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // UpdateSelectedProperty receives the concept held so far and the current
                    // ChangedCSConceptId, and its result overwrites the field; the as-cast leaves
                    // null there if the result is not an ICSConcept.
                    _Selected_ChangedCSConceptId_CSConcept = CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, wrappersContainer, _Selected_ChangedCSConceptId_CSConcept, ChangedCSConceptId) as ICSConcept;
                }

                // Returns the field as this read just set it, so callers always get the result of
                // the lookup made during this call.
                return _Selected_ChangedCSConceptId_CSConcept;
            }
        }
        #endregion
    }
}
