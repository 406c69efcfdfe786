// Generated on 9/1/2023 - 10:48:29 PM

#pragma warning disable CS0168, CS0219, CS1591, CS0105, CS0169, CS0108, CS0114, CS0162, CS0232, CS1998, CS8602, CS3009

namespace talretra.cs.core.net.Models
{
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Extensions;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using static talretra.cs.core.net.Enums.CsEnums;

    /// <summary>
    /// Holds one grant or denial of access for a role on a controlled concept, concept aspect and
    /// action, and can fill itself from an import row or from string values. Four nullable Guid
    /// keys point at the related CsRole, CsConcept, CsConceptAspect and CsAction. Each key has a
    /// cached related object, which the matching Selected_...Async method refreshes through the
    /// model helper and stores back into the field that the typed Selected_ property reads. Both
    /// populate methods follow one path: convert raw values into locals, resolve each non-empty
    /// code to an Id through the matching data manager, assign the properties, and then report the
    /// change with IndicateModificationAsync. Persistence targets the App database unless the
    /// runtime instance is a device data sync record with its own target.
    /// </summary>
    public class CsRoleCsConceptCsAction : CsAppModelBaseT<CsRoleCsConceptCsAction>, ICsRoleCsConceptCsAction
    {
        /// <summary>
        /// Key of the role this row applies to. It is null on a new instance, but either populate
        /// method writes Guid.Empty rather than null when no role code is given, so a HasValue
        /// check alone will report a value.
        /// </summary>
        private Nullable<Guid> _CsRoleId;
        /// <summary>
        /// Keys of the controlled concept, concept aspect and action. The populate methods fill
        /// them the same way as the role key, writing Guid.Empty when the code is missing.
        /// </summary>
        private Nullable<Guid> _ControlCsConceptId;
        private Nullable<Guid> _ControlCsConceptAspectId;
        private Nullable<Guid> _ControlCsActionId;
        /// <summary>
        /// Free-text action name copied as converted from the input. The populate methods never
        /// look it up, and the import path leaves it String.Empty when the field is absent.
        /// </summary>
        private string _ControlOverridedCsActionName;
        /// <summary>
        /// Grant flag that drives the label in GetUiListNameAsync; it stays false unless a populate
        /// source supplies a value.
        /// </summary>
        private bool _IsAccessGranted;

        /// <summary>
        /// Cached related role, set by Selected_CsRoleId_CsRoleAsync or by the typed setter. It is
        /// stored as the interface, so the typed getter's as-cast yields null for any ICsRole that
        /// is not a CsRole.
        /// </summary>
        private ICsRole _Selected_CsRoleId_CsRole;
        /// <summary>
        /// JsonIgnore keeps the cached object out of Newtonsoft serialization, and the two
        /// persistence attributes mark it for exclusion on server and client, so the key is the
        /// part meant to be carried and stored.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsRole Selected_CsRoleId_CsRole { get => _Selected_CsRoleId_CsRole as CsRole; set => _Selected_CsRoleId_CsRole = value; }
        /// <summary>
        /// Same caching pattern for the controlled concept. The setter of ControlCsConceptId in
        /// this class does not touch this cache, so changing the key leaves the old object here
        /// until the async method runs.
        /// </summary>
        private ICsConcept _Selected_ControlCsConceptId_CsConcept;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ControlCsConceptId_CsConcept { get => _Selected_ControlCsConceptId_CsConcept as CsConcept; set => _Selected_ControlCsConceptId_CsConcept = value; }
        /// <summary>
        /// Cached controlled concept aspect, refreshed by
        /// Selected_ControlCsConceptAspectId_CsConceptAspectAsync.
        /// </summary>
        private ICsConceptAspect _Selected_ControlCsConceptAspectId_CsConceptAspect;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspect Selected_ControlCsConceptAspectId_CsConceptAspect { get => _Selected_ControlCsConceptAspectId_CsConceptAspect as CsConceptAspect; set => _Selected_ControlCsConceptAspectId_CsConceptAspect = value; }
        /// <summary>
        /// Cached controlled action, refreshed by Selected_ControlCsActionId_CsActionAsync.
        /// </summary>
        private ICsAction _Selected_ControlCsActionId_CsAction;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsAction Selected_ControlCsActionId_CsAction { get => _Selected_ControlCsActionId_CsAction as CsAction; set => _Selected_ControlCsActionId_CsAction = value; }

        /// <summary>
        /// Builds the list label from the role name and the grant flag. For example, RoleName
        /// "Editor" with IsAccessGranted false gives "Editor Access Denied". The role comes from
        /// Selected_CsRoleId_CsRoleAsync, so building the label also refreshes the cached role, and
        /// it needs the context and connection container.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return (await this.Selected_CsRoleId_CsRoleAsync(csContext, existingCsPersistenceConnectionWrappersContainer)).RoleName + " " + ( IsAccessGranted ? "Access Granted" : "Access Denied");
        }

        /// <summary>
        /// Hides the base static with new, so code naming this type gets App.
        /// GetDefaultTargetPersistenceCsDatabaseEnum falls back to this value when the instance is
        /// not a sync record.
        /// </summary>
        public new static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }

        /// <summary>
        /// Role key. Like every settable property here, writes go through the base SetProperty with
        /// a ref to the backing field instead of assigning the field directly.
        /// </summary>
        public Nullable<Guid> CsRoleId
        {
            get
            {
                return this._CsRoleId;
            }

            set
            {
                this.SetProperty(ref _CsRoleId, value);
            }
        }
        /// <summary>
        /// Controlled concept key, read by Selected_ControlCsConceptId_CsConceptAsync and filled by
        /// both populate methods from ControlCsConceptCode.
        /// </summary>
        public Nullable<Guid> ControlCsConceptId
        {
            get
            {
                return this._ControlCsConceptId;
            }

            set
            {
                this.SetProperty(ref _ControlCsConceptId, value);
            }
        }
        /// <summary>
        /// Controlled concept aspect key, filled from ControlCsConceptAspectCode through
        /// CsConceptAspectDataManager.
        /// </summary>
        public Nullable<Guid> ControlCsConceptAspectId
        {
            get
            {
                return this._ControlCsConceptAspectId;
            }

            set
            {
                this.SetProperty(ref _ControlCsConceptAspectId, value);
            }
        }
        /// <summary>
        /// Controlled action key, filled from ControlCsActionCode through CsActionDataManager.
        /// </summary>
        public Nullable<Guid> ControlCsActionId
        {
            get
            {
                return this._ControlCsActionId;
            }

            set
            {
                this.SetProperty(ref _ControlCsActionId, value);
            }
        }
        /// <summary>
        /// Action name override. Unlike the four keys, it is assigned as given, with no lookup.
        /// </summary>
        public string ControlOverridedCsActionName
        {
            get
            {
                return this._ControlOverridedCsActionName;
            }

            set
            {
                this.SetProperty(ref _ControlOverridedCsActionName, value);
            }
        }
        /// <summary>
        /// Grant flag; true yields "Access Granted" in the list label, false yields "Access
        /// Denied".
        /// </summary>
        public bool IsAccessGranted
        {
            get
            {
                return this._IsAccessGranted;
            }

            set
            {
                this.SetProperty(ref _IsAccessGranted, value);
            }
        }

        /// <summary>
        /// Leaves the keys and strings null and the flag false; a caller fills them through the
        /// setters or a populate method.
        /// </summary>
        public CsRoleCsConceptCsAction()
        {
        }

        /// <see cref="CsDomainModelBaseT.GetDefaultTargetPersistenceCsDatabaseEnum" />
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The pattern test checks the runtime instance. When that instance implements
            // ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum takes precedence over the
            // static default.
            if (this is ICsDeviceDataSyncRecord localCsDeviceDataSyncRecord)
            {
                return localCsDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }
            // Otherwise falls back to App through the static property.
            return CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
        /// <summary>
        /// Refreshes and returns the cached role. The helper receives CsRole's default database,
        /// the current cache and CsRoleId. Whatever it returns replaces the cache, so a later read
        /// of Selected_CsRoleId_CsRole sees the same object.
        /// </summary>
        public async Task<ICsRole> Selected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            ICsModel localCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsRole>(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsRoleId_CsRole, this.CsRoleId);
            // The hard cast throws InvalidCastException if the helper returns a non-null model
            // that is not an ICsRole; a null result is stored as null.
            this._Selected_CsRoleId_CsRole = (ICsRole)localCsModel;
            return this._Selected_CsRoleId_CsRole;
        }
        /// <summary>
        /// Same refresh for the controlled concept, keyed by ControlCsConceptId and using
        /// CsConcept's default database.
        /// </summary>
        public async Task<ICsConcept> Selected_ControlCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            ICsModel localCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ControlCsConceptId_CsConcept, this.ControlCsConceptId);
            this._Selected_ControlCsConceptId_CsConcept = (ICsConcept)localCsModel;
            return this._Selected_ControlCsConceptId_CsConcept;
        }
        /// <summary>
        /// Same refresh for the concept aspect, keyed by ControlCsConceptAspectId.
        /// </summary>
        public async Task<ICsConceptAspect> Selected_ControlCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            ICsModel localCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspect>(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ControlCsConceptAspectId_CsConceptAspect, this.ControlCsConceptAspectId);
            this._Selected_ControlCsConceptAspectId_CsConceptAspect = (ICsConceptAspect)localCsModel;
            return this._Selected_ControlCsConceptAspectId_CsConceptAspect;
        }
        /// <summary>
        /// Same refresh for the action, keyed by ControlCsActionId.
        /// </summary>
        public async Task<ICsAction> Selected_ControlCsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            ICsModel localCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsAction>(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ControlCsActionId_CsAction, this.ControlCsActionId);
            this._Selected_ControlCsActionId_CsAction = (ICsAction)localCsModel;
            return this._Selected_ControlCsActionId_CsAction;
        }

        /// <see cref="CsSettableModelT.PopulateFromCsDataImportTableRowAsync" />
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Locals hold each converted value until the whole row is read and every code is
            // resolved. If a conversion or lookup throws, none of the model's properties have been
            // changed yet.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            // The four reference codes start as null while the other strings start as
            // String.Empty. The lookups test with IsNullOrEmpty, so either start means no lookup.
            string localCsRoleCode = null;
            string localControlCsConceptCode = null;
            string localControlCsConceptAspectCode = null;
            string localControlCsActionCode = null;
            string localControlOverridedCsActionName = String.Empty;
            bool localIsAccessGranted = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are matched by exact, case-sensitive name. If a row repeats a name, the later
            // field overwrites the earlier value.
            foreach (var localCsDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each GetValueTyped result is cast to the type named by its string
                        // argument. The unboxing casts for Guid, bool, DateTime and the enum throw
                        // if the returned object is null or of another type.
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // A row without this field leaves CsDatabaseEnum.Empty, and that value is
                        // assigned as is.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CsRoleCode":
                        localCsRoleCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ControlCsConceptCode":
                        localControlCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ControlCsConceptAspectCode":
                        localControlCsConceptAspectCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ControlCsActionCode":
                        localControlCsActionCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ControlOverridedCsActionName":
                        localControlOverridedCsActionName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAccessGranted":
                        localIsAccessGranted = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    // Names not listed, such as extra columns, are skipped rather than rejected.
                    default:
                        break;
                }
            }

            // Each code is resolved only when it is non-empty, and then to the Id of the model
            // found by that code. A null or empty code, as when the field is absent from the row,
            // leaves Guid.Empty, and Guid.Empty is what gets stored, not null.
            var localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // Example: a row with CsRoleCode "R1" triggers one CsRoleDataManager lookup, and
            // CsRoleId becomes that role's Id. The lookups run one after another, each awaited
            // before the next starts.
            var localCsRoleId = !String.IsNullOrEmpty(localCsRoleCode) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleCode)).Id : Guid.Empty;
            var localControlCsConceptId = !String.IsNullOrEmpty(localControlCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsConceptCode)).Id : Guid.Empty;
            var localControlCsConceptAspectId = !String.IsNullOrEmpty(localControlCsConceptAspectCode) ? (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsConceptAspectCode)).Id : Guid.Empty;
            var localControlCsActionId = !String.IsNullOrEmpty(localControlCsActionCode) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsActionCode)).Id : Guid.Empty;

            // Assignment happens only after all lookups. Id, Code, IntegrationCode, CsConceptId,
            // PersistenceCsDatabaseEnum and the timestamps are not declared in this class and are
            // set alongside its own properties. A row lacking Id or the timestamps sets Guid.Empty
            // and DateTime.MinValue.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsRoleId = localCsRoleId;
            this.ControlCsConceptId = localControlCsConceptId;
            this.ControlCsConceptAspectId = localControlCsConceptAspectId;
            this.ControlCsActionId = localControlCsActionId;
            this.ControlOverridedCsActionName = localControlOverridedCsActionName;
            this.IsAccessGranted = localIsAccessGranted;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reported last, after every property holds its new value, so the helper receives the
            // finished model.
            await csContext.CsModelHelper.IndicateModificationAsync<CsRoleCsConceptCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// String counterpart of the import path. Each value arrives as a string defaulting to
        /// empty and is converted by CsModelHelper.GetValueTyped with the same type names. It then
        /// follows the same resolve, assign and report order.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsRoleCodeAsString = "", string ControlCsConceptCodeAsString = "", string ControlCsConceptAspectCodeAsString = "", string ControlCsActionCodeAsString = "", string ControlOverridedCsActionNameAsString = "", string IsAccessGrantedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localControlOverridedCsActionName = String.Empty;
            bool localIsAccessGranted = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Unlike the import loop, every value is converted whether or not the caller passed
            // it, so an omitted argument reaches GetValueTyped as an empty string. The casts for
            // Guid, bool, DateTime and the enum throw if the helper returns null for them.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            // The reference codes are declared at conversion, not up front. An empty or null
            // result skips the lookup below.
            string localCsRoleCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleCodeAsString);
            string localControlCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsConceptCodeAsString);
            string localControlCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsConceptAspectCodeAsString);
            string localControlCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlCsActionCodeAsString);
            localControlOverridedCsActionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ControlOverridedCsActionNameAsString);
            localIsAccessGranted = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAccessGrantedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // The lookup uses the same rule as the import-row path. It is skipped when
            // GetValueTyped returned a null or empty code.
            var localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // Example: if ControlCsActionCodeAsString is left as "" and converts to an empty
            // string, no CsActionDataManager call is made and ControlCsActionId becomes
            // Guid.Empty.
            var localCsRoleId = !String.IsNullOrEmpty(localCsRoleCode) ? (await csContext.CsModelHelper.CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsRoleCode)).Id : Guid.Empty;
            var localControlCsConceptId = !String.IsNullOrEmpty(localControlCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsConceptCode)).Id : Guid.Empty;
            var localControlCsConceptAspectId = !String.IsNullOrEmpty(localControlCsConceptAspectCode) ? (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsConceptAspectCode)).Id : Guid.Empty;
            var localControlCsActionId = !String.IsNullOrEmpty(localControlCsActionCode) ? (await csContext.CsModelHelper.CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localControlCsActionCode)).Id : Guid.Empty;

            // Same properties in the same order as the import path, so both populate methods leave
            // an instance in the same shape for the same values.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsRoleId = localCsRoleId;
            this.ControlCsConceptId = localControlCsConceptId;
            this.ControlCsConceptAspectId = localControlCsConceptAspectId;
            this.ControlCsActionId = localControlCsActionId;
            this.ControlOverridedCsActionName = localControlOverridedCsActionName;
            this.IsAccessGranted = localIsAccessGranted;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // As in the import path, the change is reported only once all properties are assigned.
            await csContext.CsModelHelper.IndicateModificationAsync<CsRoleCsConceptCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
