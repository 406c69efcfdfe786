/*
 * Holds one device-data sync record that describes an added item: the item's id, the id of its
 * concept, and its JSON payload. It adds this type's query indexes to the ones the base class
 * declares. It exposes change-notifying properties and has two async paths that fill an instance,
 * one from an import table row and one from loose strings. Both paths parse every value into
 * locals first, then turn each non-empty code into an id through the matching data manager. Only
 * then do they assign all properties at once, and they finish by reporting the instance as
 * modified. The JSON text lives in one CsLongString object that two properties share, and each
 * property carries a different persistence-ignore attribute.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The generic base is closed over this class itself, and it supplies the members that the
    /// populate methods assign but this class does not declare: Id, Code, IntegrationCode,
    /// CsConceptId, PersistenceCsDatabaseEnum, TargetCsDatabaseEnum, CsDeviceId,
    /// FilterCsWorkspaceId, FilterCsUserId, IsSyncApplied and the two UTC timestamps.
    /// </summary>
    public class CsDeviceDataAdd : CsDeviceDataSyncableModelBaseT<CsDeviceDataAdd>, ICsDeviceDataAdd
    {
        #region Indices
        /// <summary>
        /// Extends the base index list with 14 more indexes. Each index is a hard-coded Guid, the
        /// same false flag and an ordered list of aspect names. The aspect names must match the
        /// property names exactly, so renaming a property such as AddedId means editing every index
        /// that mentions it.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // The base list is awaited first and appended to, so the indexes the base class
            // declares stay in the result ahead of this type's own.
            List<CsModelIndex> toReturn = await base.GetCsModelIndexsAsync();

            // One variable is reused, but every block assigns it a new list before adding aspects,
            // so no two indexes are handed the same list object.
            List<CsConceptAspectIndex> csConceptAspectIndexs;

            //Index IsDeleted-AddedId-AddedCsConceptId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            // IsDeleted, descending, leads every index in this method, so each index here starts
            // with the deletion flag before its other keys.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            // The first argument is this index's fixed Guid, and all 14 Guids in the method
            // differ. The order of the Add calls above sets the key order: here IsDeleted, then
            // AddedId, then AddedCsConceptId.
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("993B1AF4-0963-4E85-B9E6-44D5AB322400"), false, csConceptAspectIndexs));

            //Index IsDeleted-AddedId-AddedCsConceptId-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            // The same keys as the index before, with CsDeviceId appended. Most indexes here come
            // in such pairs, one without and one with CsDeviceId as the last key.
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("ECCFC115-DAD8-4F8B-B346-9BAA7FB1EBC0"), false, csConceptAspectIndexs));

            //Index IsDeleted-AddedCsConceptId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("E6087F19-0534-49E7-B1F7-7023FCA262EE"), false, csConceptAspectIndexs));

            //Index IsDeleted-AddedCsConceptId-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("8AF07425-A4D3-4CAA-9C01-5593637ADBD2"), false, csConceptAspectIndexs));
            
            //Index IsDeleted-AddedId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("E337B29F-76F8-4E50-9738-AE0BD588C6FE"), false, csConceptAspectIndexs));

            //Index IsDeleted-AddedId-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("D1F29350-18AD-4C1B-99D3-3E5209BC6F5F"), false, csConceptAspectIndexs));

            //Index IsDeleted-IsSyncApplied
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            // The IsSyncApplied group starts here. These indexes put IsSyncApplied second, right
            // after IsDeleted, and then repeat the AddedCsConceptId, AddedId and CsDeviceId
            // combinations used above.
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("558FB873-67D5-48CE-AE33-6284AF60BCBC"), false, csConceptAspectIndexs));

            //Index IsDeleted-IsSyncApplied-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("8E4C6272-4D09-446E-B13C-EEE60F4FC55B"), false, csConceptAspectIndexs));

            //Index IsDeleted-IsSyncApplied-AddedCsConceptId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("C85F6A7F-0FC7-44EF-84D0-DB54639AE4B1"), false, csConceptAspectIndexs));

            //Index IsDeleted-IsSyncApplied-AddedCsConceptId-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedCsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("61EB0A16-57F0-4449-AB03-69F0630DEFCD"), false, csConceptAspectIndexs));

            //Index IsDeleted-IsSyncApplied-AddedId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("FAD6CF04-AF1E-4919-A541-DE59FBA65C37"), false, csConceptAspectIndexs));
            
            //Index IsDeleted-IsSyncApplied-AddedId-CsDeviceId
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "AddedId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsDeviceId", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("AC715538-29A5-4FCC-A8FE-B6ACBD35CD95"), false, csConceptAspectIndexs));

            //Index IsDeleted-Id-CsConceptId-TargetCsDatabaseEnum
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            // Id is the only key besides IsDeleted that any index here sorts descending, and this
            // is the only index that uses Id, CsConceptId or TargetCsDatabaseEnum.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "Id", IsAscending = false });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "CsConceptId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("8E37A9E8-4F53-478A-81D1-6166F13D37B9"), false, csConceptAspectIndexs));

            //Index IsDeleted-FilterCsWorkspaceId-TargetCsDatabaseEnum-IsSyncApplied
            csConceptAspectIndexs = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            // FilterCsWorkspaceId appears only in this last index, which orders by workspace, then
            // target database, then sync state.
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "FilterCsWorkspaceId", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs.Add(new CsConceptAspectIndex() { AspectName = "IsSyncApplied", IsAscending = true });
            toReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("915F172F-2D81-4EF0-8790-4E2EABFB13D1"), false, csConceptAspectIndexs));

            // The result holds the base indexes followed by the 14 added here, in the order the
            // Add calls run.
            return toReturn;
        }
        #endregion

        #region StaticDefaultTargetPersistenceCsDatabaseEnum
        /// <summary>
        /// The fallback target database for this type, used when an instance is not a sync record.
        /// The populate methods also reach the related types' own static defaults by the same
        /// property name when they resolve codes.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// The id of the added item. Its setter passes the literal name "AddedId" to SetProperty,
        /// and that name must match the aspect name used in the indexes above.
        /// </summary>
        public Guid AddedId
        {
            get
            {
                return _AddedId;
            }
            set
            {
                SetProperty(ref _AddedId, value, "AddedId");
            }
        }
        private Guid _AddedId;

        /// <summary>
        /// The id of the concept of the added item. It is a separate value from the inherited
        /// CsConceptId, which the populate methods fill from a different code.
        /// </summary>
        public Guid AddedCsConceptId
        {
            get
            {
                return _AddedCsConceptId;
            }
            set
            {
                SetProperty(ref _AddedCsConceptId, value, "AddedCsConceptId");
            }
        }
        private Guid _AddedCsConceptId;
        #region Other properties
        /// <summary>
        /// This wrapper form of the JSON is marked to be skipped by client-side persistence, and
        /// AddedJSON below is marked to be skipped by server-side persistence. Both read the same
        /// backing object.
        /// </summary>
        [ClientIgnoreForPersistence]
        public CsLongString AddedJSON_AsCsLongString
        {
            get
            {
                return _AddedJSON_AsCsLongString;
            }
            set
            {
                // SetProperty runs only when the new value does not equal the current one, so
                // assigning an equal CsLongString raises no notification.
                if (!_AddedJSON_AsCsLongString.Equals(value))
                {
                    SetProperty(ref _AddedJSON_AsCsLongString, value, "AddedJSON_AsCsLongString");
                }
            }
        }
        /// <summary>
        /// Initialised to an empty CsLongString, so the Equals call in the setter and the Value
        /// access in AddedJSON have an object to work on from construction.
        /// </summary>
        private CsLongString _AddedJSON_AsCsLongString = new CsLongString();

        /// <summary>
        /// AddedJSON reads and writes the Value of the shared CsLongString in place. A write here
        /// changes what AddedJSON_AsCsLongString returns too, and it does not pass through
        /// SetProperty.
        /// </summary>
        [ServerIgnoreForPersistence]
        public string AddedJSON
        {
            get
            {
                return _AddedJSON_AsCsLongString.Value;
            }
            set
            {
                _AddedJSON_AsCsLongString.Value = value;
            }
        }
        #endregion
        #endregion

        #region Public constructors
        /// <summary>
        /// Leaves every field at its default: both Guids empty, the JSON holder an empty
        /// CsLongString, and no concept cached.
        /// </summary>
        public CsDeviceDataAdd()
        {

        }
        #endregion

        #region Other methods
        /// <summary>
        /// Picks the target database per instance. If this object implements
        /// ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum wins. For example, a record whose
        /// TargetCsDatabaseEnum was set from an import row returns that value, not App.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            ICsDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;

            // The `as` cast yields null only when this type does not implement the interface, and
            // then the static App default is returned.
            if (csDeviceDataSyncRecord == null)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
            else
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }
        }

        
        /// <summary>
        /// Loads the concept that AddedCsConceptId points at, using CsConcept's default database.
        /// The current cached object and the id are handed to UpdateSelectedPropertyAsync, whose
        /// result replaces the cache and is returned. The cast to ICsConcept throws if that result
        /// has another type.
        /// </summary>
        public async Task<ICsConcept> Selected_AddedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_AddedCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_AddedCsConceptId_CsConcept, AddedCsConceptId);
            return _Selected_AddedCsConceptId_CsConcept;
        }
        /// <summary>
        /// The cache shared by the async loader above and the synchronous property below. It holds
        /// whatever the last load or assignment stored.
        /// </summary>
        private ICsConcept _Selected_AddedCsConceptId_CsConcept;
        /// <summary>
        /// Excluded from JSON serialisation and from both client and server persistence. The getter
        /// uses `as`, so it returns null when the cached object is an ICsConcept that is not a
        /// CsConcept.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_AddedCsConceptId_CsConcept { get => _Selected_AddedCsConceptId_CsConcept as CsConcept; set => _Selected_AddedCsConceptId_CsConcept = value; }
        #endregion

        #region Other methods
        /// <summary>
        /// Fills this record from one import row. Fields are matched by exact name, and field names
        /// the switch does not list are skipped without error. A field that is missing keeps the
        /// default set below. If a name appears twice, the later value overwrites the earlier one.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at the value used when the row has no such field: empty Guid,
            // empty string, CsDatabaseEnum.Empty, false or DateTime.MinValue.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            String localCsDeviceCode = String.Empty;
            String localFilterCsWorkspaceCode = String.Empty;
            String localFilterCsUserCode = String.Empty;
            Guid localAddedId = Guid.Empty;
            String localAddedCsConceptCode = String.Empty;
            // Stays null unless the row carries an AddedJSON field. It is later assigned through
            // an explicit string conversion rather than through the wrapper property.
            CsLongString localAddedJSON = null;
            Boolean localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    #region Case Id
                    case "Id":
                        // GetValueTyped is asked for a value of the named type, here "Guid", and
                        // the result is cast to that type. The type-name strings in the cases
                        // below must stay paired with the casts next to them.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    #endregion

                    #region Case Code
                    case "Code":
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case IntegrationCode
                    case "IntegrationCode":
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case CsConceptCode
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case PersistenceCsDatabaseEnum
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    #endregion

                    #region Case TargetCsDatabaseEnum
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    #endregion

                    #region Case CsDeviceCode
                    case "CsDeviceCode":
                        localCsDeviceCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case FilterCsWorkspaceCode
                    case "FilterCsWorkspaceCode":
                        localFilterCsWorkspaceCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case FilterCsUserCode
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case AddedId
                    case "AddedId":
                        localAddedId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    #endregion

                    #region Case AddedCsConceptCode
                    case "AddedCsConceptCode":
                        localAddedCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    #endregion

                    #region Case AddedJSON
                    case "AddedJSON":
                        // The JSON arrives as a CsLongString, the same wrapper type the model
                        // keeps internally.
                        localAddedJSON = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    #endregion

                    #region Case IsSyncApplied
                    case "IsSyncApplied":
                        localIsSyncApplied = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    #endregion

                    #region Case CreationDateTimeUTC
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    #endregion

                    #region Case LastModifiedDateTimeUTC
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                        #endregion
                }
            }

            // The row carries codes, not ids, for concept, device, workspace, user and added
            // concept. An empty code maps to Guid.Empty with no lookup. A non-empty code is looked
            // up and the Id of the returned model is used directly.
            Guid localCsConceptId;
            if (!String.IsNullOrEmpty(localCsConceptCode))
            {
                // The lookup runs against CsConcept's own default database, not this record's
                // target database.
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = Guid.Empty;
            }

            Guid localCsDeviceId;
            if (!String.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = Guid.Empty;
            }

            Guid localFilterCsWorkspaceId;
            if (!String.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = Guid.Empty;
            }

            Guid localFilterCsUserId;
            if (!String.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = Guid.Empty;
            }

            // AddedCsConceptCode resolves through the same concept data manager as CsConceptCode
            // but fills the separate AddedCsConceptId.
            Guid localAddedCsConceptId;
            if (!String.IsNullOrEmpty(localAddedCsConceptCode))
            {
                localAddedCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAddedCsConceptCode)).Id;
            }
            else
            {
                localAddedCsConceptId = Guid.Empty;
            }

            // All assignments come after every parse and lookup has finished. So if any of them
            // throws, none of this record's properties have been changed yet.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            AddedId = localAddedId;
            AddedCsConceptId = localAddedCsConceptId;
            // The JSON goes through the AddedJSON string property, which writes into the existing
            // CsLongString instead of replacing it.
            AddedJSON = (String) localAddedJSON;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after every property is set, so the modification is reported against
            // the fully populated record.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataAdd>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Fills this record from plain strings, one parameter per field. Each optional string
        /// defaults to empty. Unlike the import path, every field is parsed through GetValueTyped
        /// here whether or not a value was supplied, and code lookups follow the same empty-code
        /// rule.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            String IsNewAsString,
            String IdAsString = "",
            String CodeAsString = "",
            String IntegrationCodeAsString = "",
            String CsConceptCodeAsString = "",
            String PersistenceCsDatabaseEnumAsString = "",
            String TargetCsDatabaseEnumAsString = "",
            String CsDeviceCodeAsString = "",
            String FilterCsWorkspaceCodeAsString = "",
            String FilterCsUserCodeAsString = "",
            String AddedIdAsString = "",
            String AddedCsConceptCodeAsString = "",
            String AddedJSONAsString = "",
            String IsSyncAppliedAsString = "",
            String CreationDateTimeUTCAsString = "",
            String LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            String localCsDeviceCode = String.Empty;
            String localFilterCsWorkspaceCode = String.Empty;
            String localFilterCsUserCode = String.Empty;
            Guid localAddedId = Guid.Empty;
            String localAddedCsConceptCode = String.Empty;
            Boolean localIsSyncApplied = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // The same type-name strings as the import path are used, so a given text converts the
            // same way in both paths. How an empty string converts is decided by GetValueTyped.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            localCsDeviceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsWorkspaceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
            localFilterCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localAddedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", AddedIdAsString);
            localAddedCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AddedCsConceptCodeAsString);
            // Declared here rather than with the other locals, and never initialised to null,
            // because it is always assigned from the parsed value.
            CsLongString localAddedJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", AddedJSONAsString);
            localIsSyncApplied = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // The same resolution as the import path: a non-empty code becomes the Id of the model
            // found by that code, and an empty code becomes Guid.Empty.
            Guid localCsConceptId;
            if (!String.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = Guid.Empty;
            }

            Guid localCsDeviceId;
            if (!String.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = Guid.Empty;
            }

            Guid localFilterCsWorkspaceId;
            if (!String.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = Guid.Empty;
            }

            Guid localFilterCsUserId;
            if (!String.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = Guid.Empty;
            }

            // The added concept's code resolves through the concept data manager against
            // CsConcept's default database, like CsConceptCode above.
            Guid localAddedCsConceptId;
            if (!String.IsNullOrEmpty(localAddedCsConceptCode))
            {
                localAddedCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAddedCsConceptCode)).Id;
            }
            else
            {
                localAddedCsConceptId = Guid.Empty;
            }

            // The same ordering rule as the import path applies: properties change only after
            // every parse and lookup above has completed.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            AddedId = localAddedId;
            AddedCsConceptId = localAddedCsConceptId;
            // Written through the string property, so the existing CsLongString object keeps its
            // identity and only its Value changes.
            AddedJSON = (String)localAddedJSON;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The final step, matching the import path, and it runs only once all fields hold
            // their new values.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataAdd>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        #endregion        
    }
}
