/*
 * CsConcept is a data model for one concept record: its names, icon text, sync and UI flags,
 * dependency order, base-type expressions and a link to a parent concept by id. Every property
 * setter passes through the base SetProperty, and the parent concept object is cached in a field
 * that is filled only on request. Two population paths, one from an import row and one from loose
 * strings, work the same way. Each parses values into locals, turns the concept and parent codes
 * into ids by loading the concepts with those codes, assigns every property, and then reports the
 * change once through IndicateModificationAsync.
 */
namespace talretra.cs.core.net.Models {
    #region

    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using System;
    using System.Threading.Tasks;
    using static talretra.cs.core.net.Enums.CsEnums;

    #endregion

    /// <summary>
    /// The concept model uses the CsModelBaseT base with itself as the type argument, and exposes
    /// the concept through ICsConcept. Id, Code, IntegrationCode, CsConceptId,
    /// PersistenceCsDatabaseEnum, IsPartOfCs and the two timestamps are assigned here but are not
    /// declared in this class.
    /// </summary>
    public class CsConcept : CsModelBaseT<CsConcept>, ICsConcept {
        /// <summary>
        /// Every instance uses this fixed value as the database for its parent and code lookups.
        /// GetDefaultTargetPersistenceCsDatabaseEnum also falls back to it.
        /// </summary>
        static public CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.Cs;


        /// <summary>
        /// Backing field for the per-instance DefaultTargetPersistenceCsDatabaseEnum. Nothing in
        /// this class reads it when choosing a lookup database.
        /// </summary>
        private talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum _DefaultTargetPersistenceCsDatabaseEnum;
        private Guid _ParentCsConceptId;
        private string _ConceptName;
        private string _ConceptMultipleName;
        private string _UIIconText;
        private bool _IsSyncClientToServerEnabled;
        private bool _IsUIPersistable;
        private bool _IsSyncServerToClientEnabled;
        private bool _IsSyncServerToClientScopedToWorkspace;
        private bool _IsAllowedOnUI;
        private string _DependencyOrder;
        private string _ModelBaseInterfaceExpression;
        private string _ModelBaseClassExpression;
        /// <summary>
        /// Cached parent concept, stored as the interface. Only
        /// Selected_ParentCsConceptId_CsConceptAsync or the property setter below write it.
        /// </summary>
        private ICsConcept _Selected_ParentCsConceptId_CsConcept;
        /// <summary>
        /// The getter casts with `as`, so it returns null when the cached object is an ICsConcept
        /// of some other class. JsonIgnore keeps the cached parent out of Newtonsoft JSON output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ParentCsConceptId_CsConcept { get => _Selected_ParentCsConceptId_CsConcept as CsConcept; set => _Selected_ParentCsConceptId_CsConcept = value; }

        /// <summary>
        /// The list name is simply ConceptName, which may be null or empty. Both parameters are
        /// ignored, and since nothing is awaited the task is already complete when it is returned.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            return this.ConceptName;
        }
        /// <summary>
        /// This and every setter below go through the base SetProperty with a ref to the backing
        /// field, so any behavior tied to changes lives there.
        /// </summary>
        public CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum {
            get => this._DefaultTargetPersistenceCsDatabaseEnum;
            set => SetProperty(ref this._DefaultTargetPersistenceCsDatabaseEnum, value);
        }
        /// <summary>
        /// Setting this id leaves the cached parent object alone. That object is read again only
        /// when Selected_ParentCsConceptId_CsConceptAsync runs.
        /// </summary>
        public Guid ParentCsConceptId {
            get => this._ParentCsConceptId;
            set => SetProperty(ref this._ParentCsConceptId, value);
        }

        public string ConceptName {
            get => this._ConceptName;
            set => SetProperty(ref this._ConceptName, value);
        }

        public string ConceptMultipleName {
            get => this._ConceptMultipleName;
            set => SetProperty(ref this._ConceptMultipleName, value);
        }

        public string UIIconText {
            get => this._UIIconText;
            set => SetProperty(ref this._UIIconText, value);
        }

        public bool IsSyncClientToServerEnabled {
            get => this._IsSyncClientToServerEnabled;
            set => SetProperty(ref this._IsSyncClientToServerEnabled, value);
        }

        public bool IsUIPersistable {
            get => this._IsUIPersistable;
            set => SetProperty(ref this._IsUIPersistable, value);
        }
        public bool IsSyncServerToClientEnabled {
            get => this._IsSyncServerToClientEnabled;
            set => SetProperty(ref this._IsSyncServerToClientEnabled, value);
        }

        public bool IsSyncServerToClientScopedToWorkspace {
            get => this._IsSyncServerToClientScopedToWorkspace;
            set => SetProperty(ref this._IsSyncServerToClientScopedToWorkspace, value);
        }
        public bool IsAllowedOnUI {
            get => this._IsAllowedOnUI;
            set => SetProperty(ref this._IsAllowedOnUI, value);
        }
        /// <summary>
        /// Held as a string, so any ordering built from it compares text rather than numbers.
        /// </summary>
        public string DependencyOrder {
            get => this._DependencyOrder;
            set => SetProperty(ref this._DependencyOrder, value);
        }

        public string ModelBaseInterfaceExpression {
            get => this._ModelBaseInterfaceExpression;
            set => SetProperty(ref this._ModelBaseInterfaceExpression, value);
        }

        public string ModelBaseClassExpression {
            get => this._ModelBaseClassExpression;
            set => SetProperty(ref this._ModelBaseClassExpression, value);
        }

        /// <summary>
        /// All initialization happens in the base constructor. Every field here starts at its
        /// language default: null strings, false flags, Guid.Empty and the zero enum value.
        /// </summary>
        public CsConcept() : base() { }


        /// <summary>
        /// A subclass that implements ICsDeviceDataSyncRecord gets its own TargetCsDatabaseEnum.
        /// Any other instance gets the static default Cs. The instance property
        /// DefaultTargetPersistenceCsDatabaseEnum is not consulted.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum() {
            return this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord ? csDeviceDataSyncRecord.TargetCsDatabaseEnum : StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// Hands the current cached parent and ParentCsConceptId to UpdateSelectedPropertyAsync,
        /// then stores and returns whatever it gives back. The lookup always targets the static
        /// database value, not the instance property.
        /// </summary>
        public async Task<ICsConcept> Selected_ParentCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            this._Selected_ParentCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_ParentCsConceptId_CsConcept, this.ParentCsConceptId);
            return this._Selected_ParentCsConceptId_CsConcept;
        }


        /// <summary>
        /// Fills every property from one import row. A field missing from the row does not keep the
        /// old value: it is overwritten with the default set below (Guid.Empty,
        /// CsDatabaseEnum.Empty, false or DateTime.MinValue).
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            CsDataImportTableRow csDataImportTableRow) {
            // Each local starts at the default that it keeps when the row has no field of that
            // name.
            Guid localId = Guid.Empty;
            string? localCode = string.Empty;
            string? localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;
            CsDatabaseEnum localDefaultTargetPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string? localParentCsConceptCode = string.Empty;
            string? localConceptName = string.Empty;
            string? localConceptMultipleName = string.Empty;
            string? localUIIconText = string.Empty;
            bool localIsSyncClientToServerEnabled = false;
            bool localIsUIPersistable = false;
            bool localIsSyncServerToClientEnabled = false;
            bool localIsSyncServerToClientScopedToWorkspace = false;
            bool localIsAllowedOnUI = false;
            string? localDependencyOrder = string.Empty;
            string? localModelBaseInterfaceExpression = string.Empty;
            string? localModelBaseClassExpression = string.Empty;

            // These three values belong to base-class properties but are read from the same row.
            bool localIsPartOfCs = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are handled in row order. If one name appears twice, the later value
            // overwrites the earlier one in its local.
            var importTableRowLength = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < importTableRowLength; i++) {
                CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[i];
                var fieldName = csDataImportTableRowField.FieldNameAsString;

                // Matching is an exact, case-sensitive string compare. A field whose name matches
                // no case falls to the default branch and is ignored.
                switch (fieldName) {
                    case "Id":
                        // Each cast unboxes the object that GetValueTyped returns, so for a Guid,
                        // bool, DateTime or enum field a null or differently typed result throws
                        // here.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        // A string cast accepts null, so a string property can end up null rather
                        // than empty when GetValueTyped returns null.
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DefaultTargetPersistenceCsDatabaseEnum":
                        // The third argument names the target type as text. The result must be a
                        // boxed CsDatabaseEnum or a boxed value of its underlying type, or the
                        // cast throws.
                        localDefaultTargetPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "ParentCsConceptCode":
                        localParentCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ConceptName":
                        localConceptName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ConceptMultipleName":
                        localConceptMultipleName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "UIIconText":
                        localUIIconText = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsSyncClientToServerEnabled":
                        localIsSyncClientToServerEnabled = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsUIPersistable":
                        localIsUIPersistable = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSyncServerToClientEnabled":
                        localIsSyncServerToClientEnabled = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsSyncServerToClientScopedToWorkspace":
                        localIsSyncServerToClientScopedToWorkspace = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAllowedOnUI":
                        localIsAllowedOnUI = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "DependencyOrder":
                        localDependencyOrder = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ModelBaseInterfaceExpression":
                        localModelBaseInterfaceExpression = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ModelBaseClassExpression":
                        localModelBaseClassExpression = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;


                    // Base-class fields, parsed the same way as the concept's own fields.
                    case "IsPartOfCs":
                        localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;

                    // Unrecognized field names are skipped silently, so a misspelled column leaves
                    // its property at the default.
                    default:
                        break;
                }
            }

            // A code is turned into an id by loading the concept with that code. When the code is
            // null or empty the id is Guid.Empty and no lookup runs. Because .Id is read straight off the
            // result, this line throws if the lookup returns null.
            var	localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // This lookup starts only after the previous one completes. Only the id is kept, so
            // the cached parent object is not filled by the import.
            var	localParentCsConceptId = string.IsNullOrEmpty(localParentCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsConceptCode)).Id;
			
			
            // All assignments come after both lookups, so a failed parse or lookup above leaves
            // every property unchanged. Once assignment starts, every property is overwritten,
            // whether or not the row held it.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            // CsConceptId comes from the resolved CsConceptCode. The raw code string itself is not
            // stored on the model.
            this.CsConceptId = localCsConceptId;
            this.DefaultTargetPersistenceCsDatabaseEnum = localDefaultTargetPersistenceCsDatabaseEnum;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.ParentCsConceptId = localParentCsConceptId;
            this.ConceptName = localConceptName;
            this.ConceptMultipleName = localConceptMultipleName;
            this.UIIconText = localUIIconText;
            this.IsSyncClientToServerEnabled = localIsSyncClientToServerEnabled;
            this.IsUIPersistable = localIsUIPersistable;
            this.IsSyncServerToClientEnabled = localIsSyncServerToClientEnabled;
            this.IsSyncServerToClientScopedToWorkspace = localIsSyncServerToClientScopedToWorkspace;
            this.IsAllowedOnUI = localIsAllowedOnUI;
            this.DependencyOrder = localDependencyOrder;
            this.ModelBaseInterfaceExpression = localModelBaseInterfaceExpression;
            this.ModelBaseClassExpression = localModelBaseClassExpression;

            // A row without these fields resets IsPartOfCs to false and both timestamps to
            // DateTime.MinValue.
            this.IsPartOfCs = localIsPartOfCs;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The change is reported once, after every property holds its new value, rather than
            // once for each setter.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConcept>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Fills the same properties as the import path, taking one string argument per property
        /// instead of a field list. Any argument the caller omits is passed as "" to GetValueTyped,
        /// which then decides the value. Every property is parsed and assigned on each call, even
        /// one whose argument was omitted.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string DefaultTargetPersistenceCsDatabaseEnumAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ParentCsConceptCodeAsString = "",
            string ConceptNameAsString = "",
            string ConceptMultipleNameAsString = "",
            string UIIconTextAsString = "",
            string IsSyncClientToServerEnabledAsString = "",
            string IsUIPersistableAsString = "",
            string IsSyncServerToClientEnabledAsString = "",
            string IsSyncServerToClientScopedToWorkspaceAsString = "",
            string IsAllowedOnUIAsString = "",
            string DependencyOrderAsString = "",
            string ModelBaseInterfaceExpressionAsString = "",
            string ModelBaseClassExpressionAsString = "",
            string IsPartOfCsAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = ""
            ) {
            // Each local is reassigned below from its matching string argument.
            Guid localId = Guid.Empty;
            string? localCode = string.Empty;
            string? localIntegrationCode = string.Empty;
            string? localCsConceptCode = string.Empty;
            CsDatabaseEnum localDefaultTargetPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string? localParentCsConceptCode = string.Empty;
            string? localConceptName = string.Empty;
            string? localConceptMultipleName = string.Empty;
            string? localUIIconText = string.Empty;
            bool localIsSyncClientToServerEnabled = false;
            bool localIsUIPersistable = false;
            bool localIsSyncServerToClientEnabled = false;
            bool localIsSyncServerToClientScopedToWorkspace = false;
            bool localIsAllowedOnUI = false;
            string? localDependencyOrder = string.Empty;
            string? localModelBaseInterfaceExpression = string.Empty;
            string? localModelBaseClassExpression = string.Empty;

            bool localIsPartOfCs = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Parsing runs in argument order. The first value GetValueTyped cannot convert to the
            // named type stops the method before any property changes.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            // As on the import path, a string local can be null if GetValueTyped returns null.
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // Both enum values are parsed from text with the same "CsDatabaseEnum" type name used
            // on the import path.
            localDefaultTargetPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", DefaultTargetPersistenceCsDatabaseEnumAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localParentCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsConceptCodeAsString);
            localConceptName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ConceptNameAsString);
            localConceptMultipleName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ConceptMultipleNameAsString);
            localUIIconText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", UIIconTextAsString);
            localIsSyncClientToServerEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncClientToServerEnabledAsString);
            localIsUIPersistable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUIPersistableAsString);
            localIsSyncServerToClientEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncServerToClientEnabledAsString);
            localIsSyncServerToClientScopedToWorkspace = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncServerToClientScopedToWorkspaceAsString);
            localIsAllowedOnUI = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAllowedOnUIAsString);
            localDependencyOrder = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DependencyOrderAsString);
            localModelBaseInterfaceExpression = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ModelBaseInterfaceExpressionAsString);
            localModelBaseClassExpression = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ModelBaseClassExpressionAsString);

            // The base-class values are parsed last, after the concept's own fields.
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);

            // Both timestamps come only from the arguments. The utcNow parameter is not applied to
            // them here.
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // Resolves codes to ids exactly as the import path does. A null or empty code gives
            // Guid.Empty, and any other code must match an existing concept or the .Id access throws.
            var localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // Only the parent id is kept. Selected_ParentCsConceptId_CsConcept still holds
            // whatever it held before this call.
            var localParentCsConceptId = string.IsNullOrEmpty(localParentCsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsConceptCode)).Id;
			
			
            // Assignment begins only after all parsing and both lookups succeed, in the same order
            // as on the import path.
            this.Id = localId;
			this.Code = localCode;
			this.IntegrationCode = localIntegrationCode;
			// The concept id is the looked-up value, or Guid.Empty when CsConceptCodeAsString
			// parsed to null or empty.
			this.CsConceptId = localCsConceptId;
			this.DefaultTargetPersistenceCsDatabaseEnum = localDefaultTargetPersistenceCsDatabaseEnum;
			this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			this.ParentCsConceptId = localParentCsConceptId;
			this.ConceptName = localConceptName;
			this.ConceptMultipleName = localConceptMultipleName;
			this.UIIconText = localUIIconText;
			this.IsSyncClientToServerEnabled = localIsSyncClientToServerEnabled;
			this.IsUIPersistable = localIsUIPersistable;
			this.IsSyncServerToClientEnabled = localIsSyncServerToClientEnabled;
			this.IsSyncServerToClientScopedToWorkspace = localIsSyncServerToClientScopedToWorkspace;
			this.IsAllowedOnUI = localIsAllowedOnUI;
			this.DependencyOrder = localDependencyOrder;
			this.ModelBaseInterfaceExpression = localModelBaseInterfaceExpression;
			this.ModelBaseClassExpression = localModelBaseClassExpression;

			// The base-class values are written last, just before the change is reported.
			this.IsPartOfCs = localIsPartOfCs;
			this.CreationDateTimeUTC = localCreationDateTimeUTC;
			this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // One modification notice covers all properties set above, the same as at the end of
            // the import path.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConcept>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
