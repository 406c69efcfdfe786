/*
 * Defines the stored values of a change aspect and two ways to fill them from raw input. The four
 * Guid id properties write through SetProperty. The old and new JSON are each kept in one
 * CsLongString instance, paired with a string property that reads and writes its Value in place.
 * PopulateFromCsDataImportTableRowAsync takes values from the named fields of an import row, while
 * PopulateFromStringValuesAsync takes one string argument per value. Both convert raw values with
 * GetValueTyped, turn referenced codes into ids by loading each model by code, assign all
 * properties in the same order, and finish with one IndicateModificationAsync call.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    public partial class CsDeviceDataChangeAspect : CsDeviceDataSyncableModelBaseT<CsDeviceDataChangeAspect>, ICsDeviceDataChangeAspect
    {
        /// <summary>
        /// Every id setter passes the backing field by reference to SetProperty, while the getters
        /// read the field directly. This id is filled from CsDeviceDataChangeCode during population
        /// and is the key the matching Selected refresh method uses.
        /// </summary>
        public Guid CsDeviceDataChangeId
        {
            get => _CsDeviceDataChangeId;
            set => SetProperty(ref _CsDeviceDataChangeId, value);
        }

        /// <summary>
        /// Unlike the other three ids, ChangedId is taken as a raw Guid during population and is
        /// never resolved from a code.
        /// </summary>
        public Guid ChangedId
        {
            get => _ChangedId;
            set => SetProperty(ref _ChangedId, value);
        }

        /// <summary>
        /// Resolved from ChangedCsConceptCode through the CsConcept data manager during population.
        /// </summary>
        public Guid ChangedCsConceptId
        {
            get => _ChangedCsConceptId;
            set => SetProperty(ref _ChangedCsConceptId, value);
        }

        /// <summary>
        /// Resolved from ChangedAspectCode through the CsConceptAspect data manager during
        /// population; GetUiListNameAsync reaches the display name through this id.
        /// </summary>
        public Guid ChangedAspectId
        {
            get => _ChangedAspectId;
            set => SetProperty(ref _ChangedAspectId, value);
        }


        /// <summary>
        /// Starts as an empty CsLongString instance, so ChangedOldJSON can read or write Value
        /// before any assignment. The string property changes this object rather than replacing it.
        /// </summary>
        private CsLongString _ChangedOldJSON_AsCsLongString = new CsLongString();
        /// <summary>
        /// This form carries ClientIgnoreForPersistence and the string form carries
        /// ServerIgnoreForPersistence, so each persistence side has exactly one of the two forms to
        /// skip.
        /// </summary>
        [ClientIgnoreForPersistence]
        public CsLongString ChangedOldJSON_AsCsLongString
        {
            get => _ChangedOldJSON_AsCsLongString;
            set
            {
                // Skips SetProperty when CsLongString.Equals reports the incoming instance equal
                // to the current one, so an equal assignment keeps the existing object.
                if (!_ChangedOldJSON_AsCsLongString.Equals(value))
                {
                    SetProperty(ref _ChangedOldJSON_AsCsLongString, value);
                }
            }
        }

        [ServerIgnoreForPersistence]
        public String ChangedOldJSON
        {
            // Reads through whatever instance the field holds at the moment, so replacing
            // ChangedOldJSON_AsCsLongString changes what this returns.
            get => _ChangedOldJSON_AsCsLongString.Value;
            // Writes Value on the existing instance in place, bypassing both SetProperty and the
            // equality check above; afterwards the field still points at the same CsLongString
            // object.
            set => _ChangedOldJSON_AsCsLongString.Value = value;
        }

        /// <summary>
        /// Same pairing for the new JSON. It has its own separately created instance, so the old
        /// and new holders never share one CsLongString by default.
        /// </summary>
        private CsLongString _ChangedNewJSON_AsCsLongString = new CsLongString();
        [ClientIgnoreForPersistence]
        public CsLongString ChangedNewJSON_AsCsLongString
        {
            get => _ChangedNewJSON_AsCsLongString;
            set
            {
                // Same equality guard as the old JSON holder, so an equal instance leaves the
                // current object in place.
                if (!_ChangedNewJSON_AsCsLongString.Equals(value))
                {
                    SetProperty(ref _ChangedNewJSON_AsCsLongString, value);
                }
            }
        }

        [ServerIgnoreForPersistence]
        public String ChangedNewJSON
        {
            // Like ChangedOldJSON, this writes into the current holder's Value without going
            // through SetProperty.
            get => _ChangedNewJSON_AsCsLongString.Value;
            set => _ChangedNewJSON_AsCsLongString.Value = value;
        }

        /// <summary>
        /// Leaves every value at its field initializer: the Guid ids are empty and both JSON
        /// holders are fresh CsLongString instances.
        /// </summary>
        public CsDeviceDataChangeAspect()
        {
        }

        /// <summary>
        /// Chooses the database this record is persisted to. When the runtime object implements
        /// ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum wins; otherwise the static App
        /// default applies.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            var asCsDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            if (asCsDeviceDataSyncRecord == null)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
            else
            {
                return asCsDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Fills every property from an import row. Values are staged in locals first, so if any
        /// conversion or code lookup throws, the object keeps all of its previous values.
        /// </summary>
        public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext
            , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
            , CsDataImportTableRow csDataImportTableRow)
        {
            // These are the values a property receives when its field is absent from the row:
            // empty Guid, empty string, CsDatabaseEnum.Empty, false or DateTime.MinValue.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceCode = String.Empty;
            var localFilterCsWorkspaceCode = String.Empty;
            var localFilterCsUserCode = String.Empty;
            var localCsDeviceDataChangeCode = String.Empty;
            var localChangedId = Guid.Empty;
            var localChangedCsConceptCode = String.Empty;
            var localChangedAspectCode = String.Empty;
            // The two JSON locals start as null rather than empty, so a row without ChangedOldJSON
            // or ChangedNewJSON passes a null CsLongString to the string cast at assignment time.
            CsLongString localChangedOldJSON = null;
            CsLongString localChangedNewJSON = null;
            var localLastCsDeviceDataChangeCode = String.Empty;
            var localIsSyncApplied = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields can arrive in any order. If a name appears twice, the later value wins, and
            // names with no matching case are ignored without error.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // A C# switch on a string compares ordinally and case-sensitively, so a field
                // named changedid would not match ChangedId and would be ignored.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // GetValueTyped receives a type name string, and its boxed result is cast
                        // here; a result of any other type makes the cast throw
                        // InvalidCastException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(Code):
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IntegrationCode):
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // Referenced records arrive as codes under literal field names. Only the code
                    // text is kept at this point, and the matching id is looked up after the loop.
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case nameof(TargetCsDatabaseEnum):
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsWorkspaceCode":
                        localFilterCsWorkspaceCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsDeviceDataChangeCode":
                        localCsDeviceDataChangeCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ChangedId):
                        // ChangedId is read directly as a Guid, since no code field exists for it.
                        localChangedId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "ChangedCsConceptCode":
                        localChangedCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ChangedAspectCode":
                        localChangedAspectCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ChangedOldJSON):
                        // The JSON values are converted to CsLongString, not string, and become
                        // text only when they are assigned to the string properties.
                        localChangedOldJSON = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(ChangedNewJSON):
                        localChangedNewJSON = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "LastCsDeviceDataChangeCode":
                        localLastCsDeviceDataChangeCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IsSyncApplied):
                        localIsSyncApplied = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            // Turns a code into an id. An empty code skips the query and yields Guid.Empty;
            // otherwise the concept is loaded by code from CsConcept's default database and its Id
            // is kept. For example, a row with CsConceptCode set to an empty string leaves
            // CsConceptId as Guid.Empty without any database call.
            var localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsConceptCode)).Id : Guid.Empty;

            // The lookups run one after another, each awaited before the next, and all share the
            // caller's connection container.
            var localCsDeviceId = !String.IsNullOrEmpty(localCsDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsDeviceCode)).Id : Guid.Empty;

            var localFilterCsWorkspaceId = !String.IsNullOrEmpty(localFilterCsWorkspaceCode) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(
                    csContext
                    , CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localFilterCsWorkspaceCode)).Id : Guid.Empty;

            var localFilterCsUserId = !String.IsNullOrEmpty(localFilterCsUserCode) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
                    csContext
                    , CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localFilterCsUserCode)).Id : Guid.Empty;

            var localCsDeviceDataChangeId = !String.IsNullOrEmpty(localCsDeviceDataChangeCode) ? (await csContext.CsModelHelper.CsDeviceDataChangeDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsDeviceDataChangeCode)).Id : Guid.Empty;

            // The changed concept is found through the same CsConcept manager as the record's own
            // concept, only with a different code.
            var localChangedCsConceptId = !String.IsNullOrEmpty(localChangedCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localChangedCsConceptCode)).Id : Guid.Empty;

            // The aspect code resolves through the CsConceptAspect manager, against
            // CsConceptAspect's default database.
            var localChangedAspectId = !String.IsNullOrEmpty(localChangedAspectCode) ? (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localChangedAspectCode)).Id : Guid.Empty;

            // LastCsDeviceDataChangeCode resolves through the same CsDeviceDataChange manager as
            // CsDeviceDataChangeCode and yields LastCsDeviceDataChangeId.
            var localLastCsDeviceDataChangeId = !String.IsNullOrEmpty(localLastCsDeviceDataChangeCode) ? (await csContext.CsModelHelper.CsDeviceDataChangeDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localLastCsDeviceDataChangeCode)).Id : Guid.Empty;

            // Assignments start only after every conversion and lookup has succeeded, and each
            // goes through its property setter.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            CsDeviceDataChangeId = localCsDeviceDataChangeId;
            ChangedId = localChangedId;
            ChangedCsConceptId = localChangedCsConceptId;
            ChangedAspectId = localChangedAspectId;
            // Assigning through the string properties writes Value into the existing CsLongString
            // holders rather than replacing them.
            ChangedOldJSON = (string)localChangedOldJSON;
            ChangedNewJSON = (string)localChangedNewJSON;
            LastCsDeviceDataChangeId = localLastCsDeviceDataChangeId;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // Reported once, after the full set of assignments, with this instance as the modified
            // model.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataChangeAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, this);

        }

        /// <summary>
        /// Runs the same population from one string per value instead of an import row. Every
        /// string parameter defaults to empty, and each one is converted whether it was passed or
        /// not.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext
            , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
            , DateTime utcNow
            , String IsNewAsString
        , string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsDeviceCodeAsString = "", string FilterCsWorkspaceCodeAsString = "", string FilterCsUserCodeAsString = "", string CsDeviceDataChangeCodeAsString = "", string ChangedIdAsString = "", string ChangedCsConceptCodeAsString = "", string ChangedAspectCodeAsString = "", string ChangedOldJSONAsString = "", string ChangedNewJSONAsString = "", string LastCsDeviceDataChangeCodeAsString = "", string IsSyncAppliedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            // These defaults are always overwritten below, because every conversion runs
            // unconditionally. An omitted argument is converted from an empty string, so its value
            // is whatever GetValueTyped returns for that, not the default shown here.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceCode = String.Empty;
            var localFilterCsWorkspaceCode = String.Empty;
            var localFilterCsUserCode = String.Empty;
            var localCsDeviceDataChangeCode = String.Empty;
            var localChangedId = Guid.Empty;
            var localChangedCsConceptCode = String.Empty;
            var localChangedAspectCode = String.Empty;
            var localLastCsDeviceDataChangeCode = String.Empty;
            var localIsSyncApplied = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

                    // This GetValueTyped overload belongs to CsModelHelper and takes the raw text
                    // as its last argument, using the same type name strings as the import path.
                    localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
                    localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
                    localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
                    localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
                    localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
                    localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", TargetCsDatabaseEnumAsString);
                    localCsDeviceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
                    localFilterCsWorkspaceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
                    localFilterCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
                    localCsDeviceDataChangeCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataChangeCodeAsString);
                    localChangedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ChangedIdAsString);
                    localChangedCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedCsConceptCodeAsString);
                    localChangedAspectCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedAspectCodeAsString);
                    // The JSON values are declared here as CsLongString and are handed to the
                    // string properties at assignment time.
                    var localChangedOldJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ChangedOldJSONAsString);
                    var localChangedNewJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ChangedNewJSONAsString);
                    localLastCsDeviceDataChangeCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastCsDeviceDataChangeCodeAsString);
                    localIsSyncApplied = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
                    localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
                    localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // Codes become ids exactly as in the import method: an empty code gives Guid.Empty
            // with no lookup; otherwise the model's Id is read from its default database.
            var localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsConceptCode)).Id : Guid.Empty;

            var localCsDeviceId = !String.IsNullOrEmpty(localCsDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsDeviceCode)).Id : Guid.Empty;

            var localFilterCsWorkspaceId = !String.IsNullOrEmpty(localFilterCsWorkspaceCode) ? (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(
                    csContext
                    , CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localFilterCsWorkspaceCode)).Id : Guid.Empty;

            var localFilterCsUserId = !String.IsNullOrEmpty(localFilterCsUserCode) ? (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(
                    csContext
                    , CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localFilterCsUserCode)).Id : Guid.Empty;

            var localCsDeviceDataChangeId = !String.IsNullOrEmpty(localCsDeviceDataChangeCode) ? (await csContext.CsModelHelper.CsDeviceDataChangeDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localCsDeviceDataChangeCode)).Id : Guid.Empty;

            var localChangedCsConceptId = !String.IsNullOrEmpty(localChangedCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localChangedCsConceptCode)).Id : Guid.Empty;

            var localChangedAspectId = !String.IsNullOrEmpty(localChangedAspectCode) ? (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(
                    csContext
                    , CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localChangedAspectCode)).Id : Guid.Empty;

            // LastCsDeviceDataChangeCode is looked up through the same manager as
            // CsDeviceDataChangeCode.
            var localLastCsDeviceDataChangeId = !String.IsNullOrEmpty(localLastCsDeviceDataChangeCode) ? (await csContext.CsModelHelper.CsDeviceDataChangeDataManager.GetModelByCodeAsync(
                    csContext
                    , CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , existingCsPersistenceConnectionWrappersContainer
                    , localLastCsDeviceDataChangeCode)).Id : Guid.Empty;

            // Assignment order and targets match the import method, so both inputs leave the
            // object in the same state for the same values.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceId = localCsDeviceId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            FilterCsUserId = localFilterCsUserId;
            CsDeviceDataChangeId = localCsDeviceDataChangeId;
            ChangedId = localChangedId;
            ChangedCsConceptId = localChangedCsConceptId;
            ChangedAspectId = localChangedAspectId;
            // As in the import method, the JSON text goes into the existing CsLongString holders
            // in place.
            ChangedOldJSON = (string)localChangedOldJSON;
            ChangedNewJSON = (string)localChangedNewJSON;
            LastCsDeviceDataChangeId = localLastCsDeviceDataChangeId;
            IsSyncApplied = localIsSyncApplied;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
			// Reported once, after everything is assigned, just as the import method does.
			await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataChangeAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, this);

        }
    }
}
