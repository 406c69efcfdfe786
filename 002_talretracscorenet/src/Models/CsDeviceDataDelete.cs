/*
 * Holds a record of one deletion: the deleted item's Guid, the Guid of its concept, a permanence
 * flag and the deleted item's JSON, alongside the properties inherited from the base model.
 * GetCsModelIndexsAsync extends the base class's index list with composite indexes over these
 * fields and the sync fields. Two population paths, one reading an import table row and one
 * reading string arguments, run in the same order. Each reads every value into locals, resolves
 * codes into Guids through the data managers, assigns all properties, and then calls
 * IndicateModificationAsync. Both DeletedJSON properties share one CsLongString field, and the
 * concept selected by DeletedCsConceptId is cached in a field that only the async loader
 * refreshes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Helpers;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Passes itself as the type argument of CsDeviceDataSyncableModelBaseT. Id, Code, CsConceptId,
    /// CsDeviceId, TargetCsDatabaseEnum, IsSyncApplied and the other properties assigned below but
    /// not declared here come from that base chain.
    /// </summary>
    public class CsDeviceDataDelete : CsDeviceDataSyncableModelBaseT<CsDeviceDataDelete>, ICsDeviceDataDelete
    {
        /// <summary>
        /// Starts from the base class's list and appends thirteen composite index definitions, so
        /// the result holds the base entries first and then these in the order written. Each
        /// definition is an ordered list of aspect names, each with a direction, and the aspect
        /// order given here is the order handed to the helper.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // The base list is awaited first and added to in place, which keeps its entries ahead
            // of the ones appended below.
            var csModelIndexs = await base.GetCsModelIndexsAsync();

            // A new List is assigned before each group, so no two GetCsModelIndex calls receive
            // the same list object and adding to one group cannot alter an earlier one.
            List<CsConceptAspectIndex> csConceptAspectIndexs;

            //IsDeleted, DeletedCsConceptId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedCsConceptId", IsAscending = true });
            // Each GetCsModelIndex call in this method passes a fixed Guid literal, false, and the
            // aspect list. Because the Guid is a literal, each definition carries the same Guid on
            // every call of this method.
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("A91B09BF-C036-4D02-891D-1AFB4E7D544B"), false, csConceptAspectIndexs));

            //Non-unique
            //IsDeleted, DeletedId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            // From this group on, every list leads with IsDeleted descending and then adds its
            // lookup keys in the order listed.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("5A246862-4474-49F6-95B1-0D52C3747900"), false, csConceptAspectIndexs));

            //IsDeleted, DeletedId, CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            // Same leading pair as the previous definition with CsDeviceId appended, so the two
            // differ only in their trailing aspect.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("90F469B1-6333-4B7C-9A66-107C3649FD7C"), false, csConceptAspectIndexs));

            //IsDeleted, DeletedCsConceptId, DeletedId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("93D4967D-DFE2-4001-907C-FC4728CACD5B"), false, csConceptAspectIndexs));

            //IsDeleted, DeletedCsConceptId, DeletedId, CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            // The longest DeletedId-based key: it extends the previous three-aspect definition by
            // CsDeviceId.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("F92CB339-00AD-4076-89A8-865A7F553744"), false, csConceptAspectIndexs));

            //See: Means-Indexes-Primary-Sync
            //:Pull (the entire history)

            //IsDeleted, IsSyncApplied
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            // The six definitions from here through DeletedId plus CsDeviceId all put
            // IsSyncApplied second. What follows it is nothing, CsDeviceId, DeletedCsConceptId, or
            // DeletedId, and each of the last two also appears a second time extended by
            // CsDeviceId.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("0BFA8C47-B6D3-41EA-A6C0-916B8E0D41A5"), false, csConceptAspectIndexs));

            //IsDeleted, IsSyncApplied, CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("1ED3911C-4E48-4AC8-8EE9-C505A782E598"), false, csConceptAspectIndexs));

            //IsDeleted, IsSyncApplied, DeletedCsConceptId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedCsConceptId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("11E9A306-F04F-4A82-8B92-F6B099E703F7"), false, csConceptAspectIndexs));

            //IsDeleted, IsSyncApplied, DeletedCsConceptId, CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("6DE79E75-FC20-4054-82E5-C09D3AED8ED2"), false, csConceptAspectIndexs));

            //IsDeleted, IsSyncApplied, DeletedId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("40869D12-35CB-4D0A-9FA9-F43F192815D5"), false, csConceptAspectIndexs));

            //IsDeleted, IsSyncApplied, DeletedId, CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "DeletedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("B8CFD78D-BD52-4A11-AA1F-89061CC40CFE"), false, csConceptAspectIndexs));

            //IsDeleted, Id, CsConceptId, TargetCsDatabaseEnum
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            // Id is the only aspect besides IsDeleted that is set descending anywhere in this
            // method.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "Id", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("96B01B7A-C838-44BE-A4E1-253A938224ED"), false, csConceptAspectIndexs));

            //IsDeleted, FilterCsWorkspaceId, TargetCsDatabaseEnum, IsSyncApplied
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = false });
            // Here the workspace filter comes second, ahead of TargetCsDatabaseEnum and
            // IsSyncApplied, unlike the sync groups above where IsSyncApplied comes second.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "FilterCsWorkspaceId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("323AD970-F310-4F94-AE8D-5626604CE543"), false, csConceptAspectIndexs));

            return csModelIndexs;
        }

        /// <summary>
        /// Static, so it can be read without an instance. GetDefaultTargetPersistenceCsDatabaseEnum
        /// falls back to it.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }


        /// <summary>
        /// Set directly from a Guid in both populate methods, not resolved from a code as
        /// DeletedCsConceptId is.
        /// </summary>
        private Guid _DeletedId;
        public Guid DeletedId
        {
            get
            {
                return _DeletedId;
            }
            set
            {
                SetProperty(ref _DeletedId, value);
            }
        }

        /// <summary>
        /// Resolved from a concept code in both populate methods, and Guid.Empty when the code is
        /// null or empty. Selected_DeletedCsConceptId_CsConceptAsync loads the concept for this
        /// Guid.
        /// </summary>
        private Guid _DeletedCsConceptId;
        public Guid DeletedCsConceptId
        {
            get
            {
                return _DeletedCsConceptId;
            }
            set
            {
                SetProperty(ref _DeletedCsConceptId, value);
            }
        }

        /// <summary>
        /// Starts as false, and an import row without an IsDeletePermanent field leaves it false.
        /// </summary>
        private bool _IsDeletePermanent;
        public bool IsDeletePermanent
        {
            get
            {
                return _IsDeletePermanent;
            }
            set
            {
                SetProperty(ref _IsDeletePermanent, value);
            }
        }

        /// <summary>
        /// Initialised to an instance, so the DeletedJSON getter and setter have an object to read
        /// and write from the start.
        /// </summary>
        private CsLongString _DeletedJSON_AsCsLongString = new CsLongString();
        [ClientIgnoreForPersistence] //Will always be synced between server and client
        public CsLongString DeletedJSON_AsCsLongString
        {
            get
            {
                return _DeletedJSON_AsCsLongString;
            }
            set
            {
                // SetProperty is reached only when CsLongString.Equals reports a difference, so
                // assigning an equal value keeps the instance already stored.
                if (!_DeletedJSON_AsCsLongString.Equals(value))
                {
                    SetProperty(ref _DeletedJSON_AsCsLongString, value);
                }
            }
        }
        /// <summary>
        /// A string view of the same CsLongString field. Reads and writes go to its Value, so this
        /// property and DeletedJSON_AsCsLongString show the same text.
        /// </summary>
        [ServerIgnoreForPersistence] //Will always be synced between server and client
        public string DeletedJSON
        {
            get
            {
                return _DeletedJSON_AsCsLongString.Value;
            }
            set
            {
                // Changes the current instance in place instead of assigning a new one, so a
                // reference obtained earlier from DeletedJSON_AsCsLongString sees the new text.
                _DeletedJSON_AsCsLongString.Value = value;
            }
        }


        public CsDeviceDataDelete()
        {

        }

        /// <summary>
        /// The type test is made on this object at run time. If the instance implements
        /// ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum is returned as it stands, even
        /// when that value is CsDatabaseEnum.Empty. Otherwise the static App value is returned.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }
            else
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Cache for the concept, typed as the interface so it can hold whatever
        /// UpdateSelectedPropertyAsync returns after the cast to ICsConcept.
        /// </summary>
        private ICsConcept _Selected_DeletedCsConceptId_CsConcept;
        /// <summary>
        /// JsonIgnore keeps this property out of Newtonsoft.Json serialization. The getter uses as,
        /// so it yields null when the cached object is an ICsConcept that is not a CsConcept.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_DeletedCsConceptId_CsConcept { get => _Selected_DeletedCsConceptId_CsConcept as CsConcept; set => _Selected_DeletedCsConceptId_CsConcept = value; }
        /// <summary>
        /// Passes the current cache and DeletedCsConceptId to UpdateSelectedPropertyAsync, stores
        /// the result back in the cache and returns it. The synchronous property only returns the
        /// cache and never compares it with DeletedCsConceptId, so this method is what brings the
        /// cache in line after the Guid changes.
        /// </summary>
        public async Task<ICsConcept> Selected_DeletedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_DeletedCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_DeletedCsConceptId_CsConcept, DeletedCsConceptId);
            return _Selected_DeletedCsConceptId_CsConcept;
        }

        /// <summary>
        /// The switch matches field names exactly and case-sensitively. Names not listed are
        /// ignored, a name that appears twice lets the later field win, and a field missing from
        /// the row leaves the default set below.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Defaults for fields the row may lack: Guid.Empty, empty strings,
            // CsDatabaseEnum.Empty, false and DateTime.MinValue.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDeviceCode = string.Empty;
            string localFilterCsWorkspaceCode = string.Empty;
            string localFilterCsUserCode = string.Empty;
            Guid localDeletedId = Guid.Empty;
            string localDeletedCsConceptCode = string.Empty;
            // Stays null when the row has no DeletedJSON field, and that null is what reaches the
            // string conversion at the DeletedJSON assignment.
            CsLongString localDeletedJSON = null;
            bool localIsDeletePermanent = false;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // The length is read once, and the loop visits fields in row order, which matters only
            // when a name repeats.
            int csDataImportTableRowModelFieldsLength = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < csDataImportTableRowModelFieldsLength; ++i)
            {
                var csDataImportTableRowModelField = csDataImportTableRow.Fields[i];
                var csDataImportTableRowModelFieldName = csDataImportTableRowModelField.FieldNameAsString;
                switch (csDataImportTableRowModelFieldName)
                {
                    // Each case passes a type name that matches its cast, and the cast unboxes the
                    // returned object. When editing a case, change the name and the cast together,
                    // or the unboxing fails with InvalidCastException.
                    case "Id": { localId = (Guid)csDataImportTableRowModelField.GetValueTyped(csContext, true, "Guid"); break; }
                    case "Code": { localCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    case "IntegrationCode": { localIntegrationCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    case "CsConceptCode": { localCsConceptCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    case "PersistenceCsDatabaseEnum": { localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowModelField.GetValueTyped(csContext, true, "CsDatabaseEnum"); break; }
                    case "TargetCsDatabaseEnum": { localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowModelField.GetValueTyped(csContext, true, "CsDatabaseEnum"); break; }
                    case "CsDeviceCode": { localCsDeviceCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    case "FilterCsWorkspaceCode": { localFilterCsWorkspaceCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    case "FilterCsUserCode": { localFilterCsUserCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    // The deleted item's Guid arrives as a Guid, while its concept arrives as a
                    // code that is resolved after the loop.
                    case "DeletedId": { localDeletedId = (Guid)csDataImportTableRowModelField.GetValueTyped(csContext, true, "Guid"); break; }
                    case "DeletedCsConceptCode": { localDeletedCsConceptCode = (string)csDataImportTableRowModelField.GetValueTyped(csContext, true, "string"); break; }
                    // Read as a CsLongString object and only turned into a string when assigned to
                    // DeletedJSON.
                    case "DeletedJSON": { localDeletedJSON = (CsLongString)csDataImportTableRowModelField.GetValueTyped(csContext, true, "CsLongString"); break; }
                    case "IsDeletePermanent": { localIsDeletePermanent = (bool)csDataImportTableRowModelField.GetValueTyped(csContext, true, "bool"); break; }
                    case "IsSyncApplied": { localIsSyncApplied = (bool)csDataImportTableRowModelField.GetValueTyped(csContext, true, "bool"); break; }
                    case "CreationDateTimeUTC": { localCreationDateTimeUTC = (DateTime)csDataImportTableRowModelField.GetValueTyped(csContext, true, "DateTime"); break; }
                    case "LastModifiedDateTimeUTC": { localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowModelField.GetValueTyped(csContext, true, "DateTime"); break; }
                }
            }

            // Codes are turned into Ids through the data managers. A lookup is skipped when the
            // code is null or empty, as it is when the field is missing from the row. The result's
            // Id is read straight off the returned model.
            Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            Guid localCsDeviceId = string.IsNullOrEmpty(localCsDeviceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            Guid localFilterCsWorkspaceId = string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            Guid localFilterCsUserId = string.IsNullOrEmpty(localFilterCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            // Uses the same concept data manager as CsConceptCode. When both fields hold the same
            // code, the lookup runs twice.
            Guid localDeletedCsConceptId = string.IsNullOrEmpty(localDeletedCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localDeletedCsConceptCode)).Id;

            // Assignment begins only after all five lookups have finished, so an exception from
            // any lookup leaves every property as it was before the call.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            this.CsDeviceId = localCsDeviceId;
            this.FilterCsWorkspaceId = localFilterCsWorkspaceId;
            this.FilterCsUserId = localFilterCsUserId;
            this.DeletedId = localDeletedId;
            this.DeletedCsConceptId = localDeletedCsConceptId;
            // Goes through the DeletedJSON setter, which writes the text into the existing
            // CsLongString instead of storing localDeletedJSON itself.
            this.DeletedJSON = (string)localDeletedJSON;
            this.IsDeletePermanent = localIsDeletePermanent;
            this.IsSyncApplied = localIsSyncApplied;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after the last assignment, so it receives the fully populated model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Follows the same four phases as the import path, but each value comes from its own
        /// string argument. Every argument is parsed, including any left at its default empty
        /// string.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string DeletedIdAsString = "", string DeletedCsConceptCodeAsString = "", string DeletedJSONAsString = "", string IsDeletePermanentAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDeviceCode = string.Empty;
            string localFilterCsWorkspaceCode = string.Empty;
            string localFilterCsUserCode = string.Empty;
            Guid localDeletedId = Guid.Empty;
            string localDeletedCsConceptCode = string.Empty;
            bool localIsDeletePermanent = false;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // No value is skipped here: each local is overwritten by a GetValueTyped result, so
            // the initial values above never survive. Each type name again matches its cast, and
            // the cast unboxes the result.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localDeletedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", DeletedIdAsString);
            localDeletedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeletedCsConceptCodeAsString);
            // Declared at first use rather than with the other locals, and passed to the
            // DeletedJSON setter through the same string conversion as in the import path.
            CsLongString localDeletedJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", DeletedJSONAsString);
            localIsDeletePermanent = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDeletePermanentAsString);
            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // The same check as in the import path applies; an empty code from a defaulted
            // argument skips the lookup.
            Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            Guid localCsDeviceId = string.IsNullOrEmpty(localCsDeviceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            Guid localFilterCsWorkspaceId = string.IsNullOrEmpty(localFilterCsWorkspaceCode) ? Guid.Empty : (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            Guid localFilterCsUserId = string.IsNullOrEmpty(localFilterCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            Guid localDeletedCsConceptId = string.IsNullOrEmpty(localDeletedCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localDeletedCsConceptCode)).Id;

            // As in the import path, no property changes until all five lookups have completed.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            this.CsDeviceId = localCsDeviceId;
            this.FilterCsWorkspaceId = localFilterCsWorkspaceId;
            this.FilterCsUserId = localFilterCsUserId;
            this.DeletedId = localDeletedId;
            this.DeletedCsConceptId = localDeletedCsConceptId;
            this.DeletedJSON = (string)localDeletedJSON;
            this.IsDeletePermanent = localIsDeletePermanent;
            this.IsSyncApplied = localIsSyncApplied;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reports the change once, after the last assignment.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
