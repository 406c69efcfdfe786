/*
 * Defines a view-section record that holds the keys of its view, a concept and a concept aspect,
 * plus display and ordering settings, and can fill itself from an import table row or from string
 * arguments. Both populate methods take the same path: convert every input into locals, resolve
 * each referenced code to an Id through the matching data manager, assign all properties together,
 * and report the modification to the model helper. The referenced objects are loaded lazily by the
 * Selected_*Async methods. Those methods cache the objects in interface-typed fields, which the
 * JSON-ignored Selected_* properties expose as concrete types. The persistence database is chosen
 * per instance and falls back to a static default.
 */
using Newtonsoft.Json;

using System;
using System.Threading.Tasks;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models
{
    /// <seealso cref="Data/Repositories/ICsViewSectionRepository"/>
    /// <seealso cref="Data/DataManagers/CsViewSectionDataManager"/>
    /// <seealso cref="Controllers/CsControllerBase"/>
    /// <seealso cref="Controllers/CsViewSectionController"/>
    /// <seealso cref="Controllers/Filters/CsControllerAttribute/"/>
    public class CsViewSection : CsModelBaseT<CsViewSection>, ICsViewSection
    {
        /// <summary>
        /// Key of the owning CsView. The populate methods set it from the Id of the view whose code
        /// was supplied, and Selected_CsViewId_CsViewAsync loads the view by it.
        /// </summary>
        private Guid _CsViewId;
        /// <summary>
        /// Starts at the enum's default value on a fresh instance; the populate methods fall back
        /// to CsViewSectionTypeEnum.Empty when no value is supplied.
        /// </summary>
        private CsEnums.CsViewSectionTypeEnum _CsViewSectionTypeEnum;
        private Guid _AppViewSectionCsConceptId;
        /// <summary>
        /// Holds a CsConceptAspect Id even though the name has no Id suffix: both populate methods
        /// store here the Id resolved from the FilterAppViewSectionCsConceptAspectCode value.
        /// </summary>
        private Guid _FilterAppViewSectionCsConceptAspect;
        private string _AppViewSectionName;
        /// <summary>
        /// Cache for the view loaded by Selected_CsViewId_CsViewAsync. It is typed as the interface
        /// so the helper's result can be stored, while the property below narrows it to CsView.
        /// </summary>
        private ICsView _Selected_CsViewId_CsView;
        /// <summary>
        /// Excluded from JSON and from both server and client persistence, so only the key CsViewId
        /// travels. The getter uses as, so a cached ICsView that is not a CsView reads back as
        /// null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsView Selected_CsViewId_CsView { get => _Selected_CsViewId_CsView as CsView; set => _Selected_CsViewId_CsView = value; }
        private ICsConcept _Selected_AppViewSectionCsConceptId_CsConcept;
        /// <summary>
        /// Same pattern as the view property: the concept is reached through
        /// AppViewSectionCsConceptId, and only that key is serialized or persisted.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_AppViewSectionCsConceptId_CsConcept { get => _Selected_AppViewSectionCsConceptId_CsConcept as CsConcept; set => _Selected_AppViewSectionCsConceptId_CsConcept = value; }
        private ICsConceptAspect _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect;
        /// <summary>
        /// Same pattern again, for the filter aspect, whose key is
        /// FilterAppViewSectionCsConceptAspect.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspect Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect { get => _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect as CsConceptAspect; set => _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect = value; }


        #region CsModelBase implementation (MUST be copied in all classes derived directly from CsModelBase!)
        /// <summary>
        /// Adds no defaults of its own and only forwards to the base, so the shared defaulting
        /// still runs for this type.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
        }

        /// <summary>
        /// Runs synchronously despite async. The list label is the section name, which stays null
        /// on a fresh instance until something assigns it.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppViewSectionName;
        }
        #endregion


        #region static
        /// <summary>
        /// Used by GetDefaultTargetPersistenceCsDatabaseEnum for instances that are not sync
        /// records. It is static so it can be read without an instance, the same way this class
        /// reads CsView.StaticDefaultTargetPersistenceCsDatabaseEnum when resolving references.
        /// </summary>
        static public CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.Cs;
        #endregion


        #region Properties
        public Guid CsViewId
        {
            get => _CsViewId;
            // Every setter in this class goes through the base's SetProperty with a reference to
            // its backing field instead of writing the field directly, so each change passes
            // through the base's handling.
            set => SetProperty(ref _CsViewId, value);
        }


        public CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum
        {
            get => _CsViewSectionTypeEnum;
            set => SetProperty(ref _CsViewSectionTypeEnum, value);
        }


        public Guid AppViewSectionCsConceptId
        {
            get => _AppViewSectionCsConceptId;
            set => SetProperty(ref _AppViewSectionCsConceptId, value);
        }


        public Guid FilterAppViewSectionCsConceptAspect
        {
            get => _FilterAppViewSectionCsConceptAspect;
            set => SetProperty(ref _FilterAppViewSectionCsConceptAspect, value);
        }


        public string AppViewSectionName
        {
            get => _AppViewSectionName;
            set => SetProperty(ref _AppViewSectionName, value);
        }
        /// <summary>
        /// These five settings are not touched by either populate method. Importing a row leaves
        /// their current values in place, and only direct assignment changes them.
        /// </summary>
        private int _ViewSectionOrder;
        public int ViewSectionOrder { get => _ViewSectionOrder; set => SetProperty(ref _ViewSectionOrder, value); }
        private bool _IsActive;
        public bool IsActive { get => _IsActive; set => SetProperty(ref _IsActive, value); }
        private bool _IsMultiSelectionEnabled;
        public bool IsMultiSelectionEnabled { get => _IsMultiSelectionEnabled; set => SetProperty(ref _IsMultiSelectionEnabled, value); }
        private string _LayoutCsViewSectionRelationTClassName;
        public string LayoutCsViewSectionRelationTClassName { get => _LayoutCsViewSectionRelationTClassName; set => SetProperty(ref _LayoutCsViewSectionRelationTClassName, value); }
        private string _FilterCsDataManagerCsDataQueryKey;
        public string FilterCsDataManagerCsDataQueryKey { get => _FilterCsDataManagerCsDataQueryKey; set => SetProperty(ref _FilterCsDataManagerCsDataQueryKey, value); }


        /// <remarks>
        /// Needed by JSON serialization in order for the object to disposable via the CsContext!!!
        /// </remarks>>
        public CsViewSection() { }
        #endregion


        #region CsModelBase implementation

        /// <remarks>
        /// Override this, in case your class needs to use it's own database (and not the default 'Cs' database)!
        /// </remarks>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // ### If this instance of CsViewSection is needed for data synchronization, it's target database is specified by it's own target database enum property !!!
            ICsDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            // Example: if the runtime object implements ICsDeviceDataSyncRecord, its
            // TargetCsDatabaseEnum is returned; a plain instance gets CsEnums.CsDatabaseEnum.Cs
            // from the static default.
            if (csDeviceDataSyncRecord == null)
                // ### OTHERWISE, this instance of CsViewSection is is for REGULAR business logic and therefore uses the REGULAR Cs database enum value!!!
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            else
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }


        public async Task<ICsView> Selected_CsViewId_CsViewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Hands the helper the current cache and the key, and the helper's return value
            // replaces the cache. The lookup uses CsView's own default database, not this
            // section's. The cast throws InvalidCastException if the helper returns something that
            // is not an ICsView.
            _Selected_CsViewId_CsView = (ICsView)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsView>(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsViewId_CsView, CsViewId);
            return _Selected_CsViewId_CsView;
        }

        public async Task<ICsConcept> Selected_AppViewSectionCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Same pattern for the section concept, keyed by AppViewSectionCsConceptId and read
            // from CsConcept's default database.
            _Selected_AppViewSectionCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_AppViewSectionCsConceptId_CsConcept, AppViewSectionCsConceptId);
            return _Selected_AppViewSectionCsConceptId_CsConcept;
        }

        public async Task<ICsConceptAspect> Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Same pattern for the filter aspect. The key passed is
            // FilterAppViewSectionCsConceptAspect, which holds the aspect's Id.
            _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect = (ICsConceptAspect)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspect>(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect, FilterAppViewSectionCsConceptAspect);
            return _Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect;
        }
        #endregion


        #region CsDataImportableModelBase implementation
        /// <summary>
        /// Fills the instance from one import row. The locals start at empty values (Guid.Empty,
        /// string.Empty, the enums' Empty members, DateTime.MinValue). A field absent from the row
        /// therefore assigns that empty value, overwriting whatever the instance held before.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;

            string localCsConceptCode = string.Empty;
            string localCsViewCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsViewSectionTypeEnum localCsViewSectionTypeEnum = CsEnums.CsViewSectionTypeEnum.Empty;
            string localAppViewSectionCsConceptCode = string.Empty;
            string localFilterAppViewSectionCsConceptAspectCode = string.Empty;
            string localAppViewSectionName = string.Empty;
            System.DateTime localCreationDateTimeUTC = DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are matched by exact, case-sensitive name. If a name appears twice, the later
            // field's value wins, because each case simply overwrites its local.
            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The type-name string tells GetValueTyped which conversion to apply, and
                        // the cast must match it: "Guid" pairs with (Guid), "DateTime" with
                        // (DateTime), and so on.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "Guid");
                        break;
                    case "Code":
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    // CsConceptCode resolves to the inherited CsConceptId. It is separate from
                    // AppViewSectionCsConceptCode below, even though both name a CsConcept.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "CsViewCode":
                        localCsViewCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The persistence database comes from the row itself, so an imported
                        // section can carry a database different from the static default.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "CsDatabaseEnum");
                        break;
                    case "CsViewSectionTypeEnum":
                        localCsViewSectionTypeEnum = (CsEnums.CsViewSectionTypeEnum)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "CsViewSectionTypeEnum");
                        break;
                    case "AppViewSectionCsConceptCode":
                        localAppViewSectionCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "FilterAppViewSectionCsConceptAspectCode":
                        localFilterAppViewSectionCsConceptAspectCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "AppViewSectionName":
                        localAppViewSectionName = (string)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "string");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true /* isMandatory */, "DateTime");
                        break;
                    // Unrecognised column names are ignored rather than rejected, so extra columns
                    // in an import table pass through silently.
                    default:
                        break;
                }
            }

            // Referenced rows are resolved by code after the field loop, because the fields can
            // arrive in any order. A null or empty code gives Guid.Empty; any other value causes a
            // lookup whose result's Id is read.
            Guid localCsConceptId;
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                // Each lookup is awaited in turn, in the order concept, view, section concept,
                // filter aspect. All four share the caller's connection container.
                CsConcept referencedCsConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode);
                localCsConceptId = referencedCsConcept.Id;
            }
            else
                localCsConceptId = Guid.Empty;

            Guid localCsViewId;
            if (!string.IsNullOrEmpty(localCsViewCode))
            {
                CsView referencedCsView = await csContext.CsModelHelper.CsViewDataManager.GetModelByCodeAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewCode);
                localCsViewId = referencedCsView.Id;
            }
            else
                localCsViewId = Guid.Empty;

            // Resolved separately from CsConceptCode even when both codes are equal, which costs a
            // second lookup that yields the same Id.
            Guid localAppViewSectionCsConceptId;
            if (!string.IsNullOrEmpty(localAppViewSectionCsConceptCode))
            {
                CsConcept referencedCsConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAppViewSectionCsConceptCode);
                localAppViewSectionCsConceptId = referencedCsConcept.Id;
            }
            else
                localAppViewSectionCsConceptId = Guid.Empty;

            Guid localFilterAppViewSectionCsConceptAspectId;
            if (!string.IsNullOrEmpty(localFilterAppViewSectionCsConceptAspectCode))
            {
                // Aspects are read from CsConceptAspect's default database, independent of the
                // database chosen for this section.
                CsConceptAspect referencedCsConceptAspect = await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterAppViewSectionCsConceptAspectCode);
                localFilterAppViewSectionCsConceptAspectId = referencedCsConceptAspect.Id;
            }
            else
                localFilterAppViewSectionCsConceptAspectId = Guid.Empty;

            /* ### Assignments ... */
            Id = localId;
            // Like Id above, these assignments run only after every conversion and lookup has
            // finished. An exception from that earlier phase therefore leaves the instance
            // unchanged.
            Code = localCode;
            IntegrationCode = localIntegrationCode;

            // CsConceptId and PersistenceCsDatabaseEnum are inherited members, so this method
            // fills base state as well as this class's own.
            CsConceptId = localCsConceptId;
            CsViewId = localCsViewId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsViewSectionTypeEnum = localCsViewSectionTypeEnum;
            AppViewSectionCsConceptId = localAppViewSectionCsConceptId;
            FilterAppViewSectionCsConceptAspect = localFilterAppViewSectionCsConceptAspectId;
            AppViewSectionName = localAppViewSectionName;

            /* </Assignments> ... */
            CreationDateTimeUTC = localCreationDateTimeUTC;
            // The timestamps are copied from the row as given, not taken from the current time.
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once and last, so the helper receives the instance with every imported value
            // already in place.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// String-argument counterpart of the import method. Every value parameter defaults to an
        /// empty string. Unlike the row version, every value is converted with isMandatory true
        /// whether or not the caller passed it.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.DateTime utcNow
                                                       , string IsNewAsString
                                                       , string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = ""
                                                       , string CsConceptCodeAsString = "", string CsViewCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsViewSectionTypeEnumAsString = ""
                                                       , string AppViewSectionCsConceptCodeAsString = "", string FilterAppViewSectionCsConceptAspectCodeAsString = ""
                                                       , string AppViewSectionNameAsString = ""
                                                       , string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = ""
                                                       )
        {
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;

            string localCsConceptCode = string.Empty;
            string localCsViewCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsViewSectionTypeEnum localCsViewSectionTypeEnum = CsEnums.CsViewSectionTypeEnum.Empty;
            string localAppViewSectionCsConceptCode = string.Empty;
            string localFilterAppViewSectionCsConceptAspectCode = string.Empty;
            string localAppViewSectionName = string.Empty;
            System.DateTime localCreationDateTimeUTC = DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Conversions run in parameter order, before any lookup. The cast after each call must
            // match the type name passed alongside the string.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", IntegrationCodeAsString);

            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", CsConceptCodeAsString);
            localCsViewCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", CsViewCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsViewSectionTypeEnum = (CsEnums.CsViewSectionTypeEnum)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "CsViewSectionTypeEnum", CsViewSectionTypeEnumAsString);
            localAppViewSectionCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", AppViewSectionCsConceptCodeAsString);
            localFilterAppViewSectionCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", FilterAppViewSectionCsConceptAspectCodeAsString);
            localAppViewSectionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "string", AppViewSectionNameAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true /* isMandatory */, "DateTime", LastModifiedDateTimeUTCAsString);

            Guid localCsConceptId;
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                CsConcept referencedCsConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode);
                localCsConceptId = referencedCsConcept.Id;
            }
            else
                localCsConceptId = Guid.Empty;

            Guid localCsViewId;
            // Code-to-Id resolution works as in the import method. Example: if CsViewCodeAsString
            // converts to "V1", CsViewId becomes the Id of the view with code V1, while an empty
            // code keeps Guid.Empty.
            if (!string.IsNullOrEmpty(localCsViewCode))
            {
                CsView referencedCsView = await csContext.CsModelHelper.CsViewDataManager.GetModelByCodeAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsViewCode);
                localCsViewId = referencedCsView.Id;
            }
            else
                localCsViewId = Guid.Empty;

            Guid localAppViewSectionCsConceptId;
            if (!string.IsNullOrEmpty(localAppViewSectionCsConceptCode))
            {
                CsConcept referencedCsConcept = await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localAppViewSectionCsConceptCode);
                localAppViewSectionCsConceptId = referencedCsConcept.Id;
            }
            else
                localAppViewSectionCsConceptId = Guid.Empty;

            Guid localFilterAppViewSectionCsConceptAspectId;
            if (!string.IsNullOrEmpty(localFilterAppViewSectionCsConceptAspectCode))
            {
                CsConceptAspect referencedCsConceptAspect = await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterAppViewSectionCsConceptAspectCode);
                localFilterAppViewSectionCsConceptAspectId = referencedCsConceptAspect.Id;
            }
            else
                localFilterAppViewSectionCsConceptAspectId = Guid.Empty;

            /* ### Assignments ... */
            Id = localId;
            // As in the import method, assignment starts only after all conversions and lookups
            // have succeeded.
            Code = localCode;
            IntegrationCode = localIntegrationCode;

            CsConceptId = localCsConceptId;
            CsViewId = localCsViewId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsViewSectionTypeEnum = localCsViewSectionTypeEnum;
            AppViewSectionCsConceptId = localAppViewSectionCsConceptId;
            FilterAppViewSectionCsConceptAspect = localFilterAppViewSectionCsConceptAspectId;
            AppViewSectionName = localAppViewSectionName;

            /* </Assignments> ... */
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification is reported last, with all values already assigned.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
        #endregion

    }
}
