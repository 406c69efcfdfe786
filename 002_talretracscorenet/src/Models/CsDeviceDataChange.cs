/*
 * Defines a syncable model record that refers to a changed item through ChangedId and
 * ChangedCsConceptId and carries that item's JSON text, alongside inherited device, workspace,
 * user, target database and IsSyncApplied fields. GetCsModelIndexsAsync extends the base index
 * list with thirteen composite indexes, every one of which leads with IsDeleted. There are two
 * population paths, one from an import-table row and one from raw strings. Both parse values into
 * locals, turn concept, device, workspace and user codes into ids through the context's data
 * managers, and then assign every property in one block before reporting the change through
 * IndicateModificationAsync. The changed concept can be cached and refreshed through
 * Selected_ChangedCsConceptId_CsConceptAsync.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Passes itself as the type argument of the generic base, so the base is closed over this
    /// concrete model type; the same type is named again in both IndicateModificationAsync calls.
    /// </summary>
    public class CsDeviceDataChange : CsDeviceDataSyncableModelBaseT<CsDeviceDataChange>, ICsDeviceDataChange
    {
        /// <summary>
        /// Starts from whatever indexes the base type declares and appends this type's own. Each
        /// index is built from an ordered aspect list, so list order sets key order: for example,
        /// the index ending in CsDeviceId after ChangedId sorts by IsDeleted descending, then
        /// ChangedId ascending, then CsDeviceId ascending.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            List<CsModelIndex> rList = await base.GetCsModelIndexsAsync();
            List<CsConceptAspectIndex> CsConceptAspectIndexs;

            // A fresh list is created before each index so every index gets its own list object,
            // instead of one shared list that later Add calls would keep extending.
            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            // Only this first index orders IsDeleted ascending; every later index in this method
            // orders it descending.
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedCsConceptId"
                , IsAscending = true});
            // Each index here gets its own distinct GUID literal, and the second argument is false
            // for all thirteen indexes.
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("30B3758F-5C3C-47E2-83F8-C7EE35A11868"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            // This pair differs only in the trailing CsDeviceId aspect; the same base-plus-device
            // pattern repeats for the ChangedCsConceptId group and for each IsSyncApplied group
            // below.
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("DFBA38F5-7407-4D89-9BCF-75DDE23BC341"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("00BD01B5-9E01-44BF-BC29-3F443A183CBD"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedCsConceptId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("C81900FF-9221-4941-A467-53C827F63430"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedCsConceptId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("F1915F70-8EA1-439F-BB5C-A19DCAA35F0C"), false, CsConceptAspectIndexs));

            // For non-applied Local-Transactions
            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            // IsSyncApplied follows IsDeleted in six consecutive indexes, which then add
            // ChangedCsConceptId or ChangedId, each with and without a trailing CsDeviceId.
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("14F55C41-6F4F-4145-B04D-14BC4DC96DFD"), false, CsConceptAspectIndexs));
                         
            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("80C74784-92AC-40B1-8AE5-136C6E99C135"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedCsConceptId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("5C79FBD8-5104-4C94-BBBC-B94FEE1E5C8B"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedCsConceptId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("9E8F42A3-E064-4586-862D-665C7721898B"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("9A2E01D6-AB80-412B-B91E-26DB2C5FBAEB"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "ChangedId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsDeviceId"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("CBF0A680-9DC4-416C-A9CC-7BF8142950ED"), false, CsConceptAspectIndexs));

            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            // Apart from IsDeleted, Id is the only aspect in this method sorted descending;
            // CsConceptId and TargetCsDatabaseEnum follow it ascending.
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "Id"
                , IsAscending = false});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "CsConceptId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("E9185999-675F-4376-BD64-39F89A1057CA"), false, CsConceptAspectIndexs));
            
            CsConceptAspectIndexs = new List<CsConceptAspectIndex>();
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsDeleted"
                , IsAscending = false});
            // The last index leads with FilterCsWorkspaceId after IsDeleted and places
            // TargetCsDatabaseEnum before IsSyncApplied, so sync state is the final key.
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "FilterCsWorkspaceId"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum"
                , IsAscending = true});
            CsConceptAspectIndexs.Add(new CsConceptAspectIndex { AspectName = "IsSyncApplied"
                , IsAscending = true});
            rList.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("923AE29E-57AE-4B5E-9276-073F3581B741"), false, CsConceptAspectIndexs));

            // The base entries stay at the front of the list, and the thirteen entries added here
            // follow in the order they were built.
            return rList;
        }

        /// <summary>
        /// Static so callers can choose this type's database without an instance; the code lookups
        /// below use the same member on CsConcept, CsDevice, CsWorkspace and CsUser, and
        /// GetDefaultTargetPersistenceCsDatabaseEnum falls back to this value.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }

        private Guid _ChangedId;
        /// <summary>
        /// Guid of the changed item; both population paths take it as a Guid value directly, with
        /// no code lookup, unlike ChangedCsConceptId.
        /// </summary>
        public Guid ChangedId
        {
            get { return _ChangedId; }
            set { SetProperty(ref _ChangedId, value); }
        }

        private Guid _ChangedCsConceptId;
        /// <summary>
        /// Id of the changed item's concept; both population paths fill it by resolving a concept
        /// code, and Selected_ChangedCsConceptId_CsConceptAsync uses it to load the concept.
        /// </summary>
        public Guid ChangedCsConceptId
        {
            get { return _ChangedCsConceptId; }
            set { SetProperty(ref _ChangedCsConceptId, value); }
        }
        /// <summary>
        /// CsLongString view of the changed JSON. This attribute pairs with
        /// ServerIgnoreForPersistence on ChangedJSON, so client and server persistence each skip a
        /// different one of the two views of the same text.
        /// </summary>
        [ClientIgnoreForPersistence]
        public CsLongString ChangedJSON_AsCsLongString
        {
            get { return _ChangedJSON_AsCsLongString; }
            set
            {
                // Equals runs on the backing field, which starts as a new CsLongString, and
                // SetProperty is reached only when the incoming wrapper does not equal the current
                // one.
                if (!_ChangedJSON_AsCsLongString.Equals(value))
                {
                    SetProperty(ref _ChangedJSON_AsCsLongString, value);
                }
            }
        }
        /// <summary>
        /// Initialized eagerly so that ChangedJSON and the Equals check above have an object to
        /// dereference on a freshly constructed instance.
        /// </summary>
        private CsLongString _ChangedJSON_AsCsLongString = new CsLongString();

        [ServerIgnoreForPersistence]
        public string ChangedJSON
        {
            // Reads and writes Value inside the existing wrapper instead of replacing it. The
            // setter therefore mutates the object that ChangedJSON_AsCsLongString returns and does
            // not call SetProperty itself.
            get { return _ChangedJSON_AsCsLongString.Value; }
            set { _ChangedJSON_AsCsLongString.Value = value; }
        }

        /// <summary>
        /// Stored as the interface, while the public property below casts with as, so a stored
        /// ICsConcept that is not a CsConcept reads back as null.
        /// </summary>
        private ICsConcept _Selected_ChangedCsConceptId_CsConcept;
        /// <summary>
        /// Excluded from JSON and from both server and client persistence, so the cached concept is
        /// never serialized or stored with the record.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ChangedCsConceptId_CsConcept { get => _Selected_ChangedCsConceptId_CsConcept as CsConcept; set => _Selected_ChangedCsConceptId_CsConcept = value; }
        /// <summary>
        /// Hands the currently cached concept and ChangedCsConceptId to the helper, stores whatever
        /// it returns as the new cache, and returns it. The lookup uses CsConcept's static default
        /// database, not this record's target database.
        /// </summary>
        public async Task<ICsConcept> Selected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_ChangedCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ChangedCsConceptId_CsConcept, ChangedCsConceptId);
            return _Selected_ChangedCsConceptId_CsConcept;
        }

        /// <summary>
        /// All initial state comes from the base constructor and the field initializers, including
        /// the non-null ChangedJSON wrapper.
        /// </summary>
        public CsDeviceDataChange(): base()
        {
        }
        
        /// <summary>
        /// Chooses the database per instance: if this object also implements
        /// ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum is returned; otherwise the static App
        /// default is returned.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The as cast yields null rather than throwing when the interface is absent, and that
            // null routes to the static default.
            ICsDeviceDataSyncRecord SyncRecord = this as ICsDeviceDataSyncRecord;
            if (SyncRecord == null)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
            else
            {
                return SyncRecord.TargetCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Fills the record from one import row in three stages: parse the recognised fields into
        /// locals, resolve codes to ids through the data managers, then assign all properties and
        /// signal the modification.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // These values stand for any field the row omits: Guid.Empty, string.Empty,
            // CsDatabaseEnum.Empty, false and DateTime.MinValue; only the ChangedJSON local starts
            // as null.
            Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string? localCsDeviceCode = string.Empty;
            string? localFilterCsWorkspaceCode = string.Empty;
            string? localFilterCsUserCode = string.Empty;
            Guid localChangedId = System.Guid.Empty;
            string? localChangedCsConceptCode = string.Empty;
            CsLongString localChangedJSON = null;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Field order in the row does not matter. If a name appears twice, the later value
            // overwrites the earlier one, and names not listed in the switch are ignored.
            foreach (var Field in csDataImportTableRow.Fields)
            {
                // Matching is an exact, case-sensitive string compare; for example, a field named
                // id instead of Id falls to default and leaves localId at Guid.Empty.
                switch (Field.FieldNameAsString)
                {
                    case "Id":
                        // The type name passed to GetValueTyped must agree with the cast, because
                        // the cast unboxes whatever object the converter returns; a value of
                        // another type would throw InvalidCastException.
                        localId = (Guid)Field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    // Concept, device, workspace, user and changed-concept references arrive as
                    // codes, not ids; they are kept as strings here and resolved after the loop.
                    case "CsConceptCode":
                        localCsConceptCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)Field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)Field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsWorkspaceCode":
                        localFilterCsWorkspaceCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    // ChangedId arrives as a Guid and is used unchanged, so it bypasses the code
                    // resolution below.
                    case "ChangedId":
                        localChangedId = (Guid)Field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "ChangedCsConceptCode":
                        localChangedCsConceptCode = (string)Field.GetValueTyped(csContext, true, "string");
                        break;
                    case "ChangedJSON":
                        // The changed JSON is read as a CsLongString and only becomes a string
                        // when it is assigned to ChangedJSON.
                        localChangedJSON = (CsLongString)Field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IsSyncApplied":
                        localIsSyncApplied = (bool)Field.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)Field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)Field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    default:
                        break;
                }
            }

            // Each code is looked up only when it is non-empty; a null or empty code yields
            // Guid.Empty here. The .Id is read straight off the lookup result, so a code with no
            // matching model surfaces here rather than being skipped.
            Guid localCsConceptId;
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // The concept lookup uses CsConcept's static default database, independent of this
                // record's PersistenceCsDatabaseEnum or TargetCsDatabaseEnum.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = System.Guid.Empty;
            }
            Guid localCsDeviceId;
            if (!string.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = System.Guid.Empty;
            }
            Guid localFilterCsWorkspaceId;
            if (!string.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = System.Guid.Empty;
            }
            Guid localFilterCsUserId;
            if (!string.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = System.Guid.Empty;
            }
            Guid localChangedCsConceptId;
            // CsConceptCode and ChangedCsConceptCode go through the same concept data manager, so
            // the same code in both fields yields the same id in CsConceptId and
            // ChangedCsConceptId.
            if (!string.IsNullOrEmpty(localChangedCsConceptCode))
            {
                localChangedCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localChangedCsConceptCode)).Id;
            }
            else
            {
                localChangedCsConceptId = System.Guid.Empty;
            }

            // Properties are set only after every value is parsed and every code resolved, so a
            // thrown conversion or lookup leaves the record's existing values untouched rather
            // than half updated.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            ChangedId = localChangedId;
            ChangedCsConceptId = localChangedCsConceptId;
            // The CsLongString is converted to a string and written through ChangedJSON into the
            // existing wrapper, instead of replacing ChangedJSON_AsCsLongString.
            ChangedJSON = (string)localChangedJSON;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after every property holds its new value, with the same connection
            // container the lookups used.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataChange>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// String-based counterpart of the import-row path. Every argument defaults to an empty
        /// string, each one is converted by type name through the context's GetValueTyped, and then
        /// codes are resolved and properties assigned as in PopulateFromCsDataImportTableRowAsync.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedJSONAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;

            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            string? localCsDeviceCode = string.Empty;
            string? localFilterCsWorkspaceCode = string.Empty;
            string? localFilterCsUserCode = string.Empty;
            Guid localChangedId = System.Guid.Empty;
            string? localChangedCsConceptCode = string.Empty;
            bool localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Every value goes through the converter, including arguments left at their empty
            // default, so what an omitted value becomes is decided by GetValueTyped for that type
            // name.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localChangedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ChangedIdAsString);
            localChangedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedCsConceptCodeAsString);
            // The changed JSON is converted as a CsLongString like the other typed values, then
            // turned into a string when it is assigned to ChangedJSON below.
            CsLongString localChangedJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ChangedJSONAsString);
            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // Same resolution rule as the imported-row path: each non-empty code triggers a lookup
            // whose .Id is read directly, and a null or empty code gives Guid.Empty.
            Guid localCsConceptId;
            // The lookup needs a non-empty converted code, so an empty CsConceptCodeAsString
            // reaches the lookup only if GetValueTyped turns it into a non-empty string.
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = System.Guid.Empty;
            }
            Guid localCsDeviceId;
            if (!string.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = System.Guid.Empty;
            }
            Guid localFilterCsWorkspaceId;
            if (!string.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = System.Guid.Empty;
            }
            Guid localFilterCsUserId;
            if (!string.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = System.Guid.Empty;
            }
            Guid localChangedCsConceptId;
            if (!string.IsNullOrEmpty(localChangedCsConceptCode))
            {
                localChangedCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localChangedCsConceptCode)).Id;
            }
            else
            {
                localChangedCsConceptId = System.Guid.Empty;
            }

            // Same single assignment block as the import-row path, so a failure in any conversion
            // or lookup above leaves the instance unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            ChangedId = localChangedId;
            ChangedCsConceptId = localChangedCsConceptId;
            ChangedJSON = (string)localChangedJSON;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Signals the modification once, after all properties have been replaced, typed on
            // CsDeviceDataChange and using the caller's connection container.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataChange>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
