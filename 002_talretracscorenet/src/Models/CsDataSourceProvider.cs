/*
 * Holds a data source provider record and fills it from import data. It links the record to a
 * provider type record and a concept record, which it resolves by code. Each provider stores a
 * provider type id. The matching CsDataSourceProviderType object is loaded on demand and cached in
 * a private field. Both fill paths work in three steps: they convert every input into locals, then
 * resolve the concept code and the provider type code to ids, and only then assign all properties.
 * After that they pass the record to the helper's IndicateModificationAsync. Provider records
 * default to the App database, while provider types are looked up in the Cs database.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Model for one data source provider, with the shared record plumbing from CsModelBaseT and
    /// the contract of ICsDataSourceProvider. Id, Code, IntegrationCode, CsConceptId,
    /// PersistenceCsDatabaseEnum, IsPartOfCs and the two UTC timestamps are not declared here; the
    /// fill methods assign them as inherited members.
    /// </summary>
    public class CsDataSourceProvider : CsModelBaseT<CsDataSourceProvider>, ICsDataSourceProvider
    {
        #region Public methods - Specialized


        /// <summary>
        /// Returns the current DataSourceProviderName as the list label. It never awaits, performs
        /// no lookup and ignores both arguments, so a null name gives a null label.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        )
        {
            return DataSourceProviderName;
        } // public override async Task<string> GetUiListNameAsync(
        #endregion


        #region Public and private properties & fields - Specialized

        /// <summary>
        /// Static, so callers can pick the database for provider records without an instance. The
        /// instance override below falls back to it, and other classes can read it the way this
        /// class reads CsDataSourceProviderType's value.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
                        => CsDatabaseEnum.App;


        /// <summary>
        /// Foreign key to the provider type record. The fill methods set it from the Id returned by
        /// the type lookup, or Guid.Empty when no type code is given.
        /// Selected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync uses it to load the
        /// type object.
        /// </summary>
        public Guid CsDataSourceProviderTypeId
        {
            get => _CsDataSourceProviderTypeId;
            set => SetProperty(
                    ref _CsDataSourceProviderTypeId
                    , value
                    , nameof(CsDataSourceProviderTypeId)
                    );
        } // CsDataSourceProviderTypeId
        private Guid _CsDataSourceProviderTypeId;


        /// <summary>
        /// Configuration file name for the provider, stored as given. The fill methods write an
        /// empty string when no value is supplied.
        /// </summary>
        public string ConfigurationFileName
        {
            get => _ConfigurationFileName;
            set => SetProperty(
                    ref _ConfigurationFileName
                    , value
                    , nameof(ConfigurationFileName)
                    );
        } // ConfigurationFileName
        private string _ConfigurationFileName;


        /// <summary>
        /// Class name stored for the provider as a plain string. Nothing in this class resolves or
        /// checks it.
        /// </summary>
        public string DataSourceProviderClassName
        {
            get => _DataSourceProviderClassName;
            set => SetProperty(
                    ref _DataSourceProviderClassName
                    , value
                    , nameof(DataSourceProviderClassName)
                    );
        } // DataSourceProviderClassName
        private string _DataSourceProviderClassName;


        /// <summary>
        /// Display name of the provider, which GetUiListNameAsync also returns as the list label.
        /// </summary>
        public string DataSourceProviderName
        {
            get => _DataSourceProviderName;
            set => SetProperty(
                    ref _DataSourceProviderName
                    , value
                    , nameof(DataSourceProviderName)
                    );
        } // DataSourceProviderName
        private string _DataSourceProviderName;


        /// <summary>
        /// Flag stored with the provider. Like every setter here, it goes through the base
        /// SetProperty with its own property name.
        /// </summary>
        public bool IsAppOfflineModeAllowed
        {
            get => _IsAppOfflineModeAllowed;
            set => SetProperty(
                    ref _IsAppOfflineModeAllowed
                    , value
                    , nameof(IsAppOfflineModeAllowed)
                    );
        } // IsAppOfflineModeAllowed
        private bool _IsAppOfflineModeAllowed;


        /// <summary>
        /// Flag stored as is. Nothing in this class checks how many providers have it set.
        /// </summary>
        public bool IsDefault
        {
            get => _IsDefault;
            set => SetProperty(
                    ref _IsDefault
                    , value
                    , nameof(IsDefault)
                    );
        } // IsDefault
        private bool _IsDefault;


        /// <summary>
        /// Active flag of the provider. The fill methods set it to false when no value is supplied.
        /// </summary>
        public bool IsActive
        {
            get => _IsActive;
            set => SetProperty(
                    ref _IsActive
                    , value
                    , nameof(IsActive)
                    );
        } // IsActive
        private bool _IsActive;


        /// <summary>
        /// Cached type object, typed as the interface. Only
        /// Selected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync refreshes it. Nothing
        /// here clears it when CsDataSourceProviderTypeId changes, so it can hold the type for an
        /// older id until that method runs again.
        /// </summary>
        private ICsDataSourceProviderType _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType;
        /// <summary>
        /// Synchronous view of the cache, excluded from Newtonsoft JSON and tagged with both
        /// persistence-ignore attributes so it is not stored with the record. The getter uses "as":
        /// if the field holds an ICsDataSourceProviderType that is not a CsDataSourceProviderType,
        /// or nothing at all, it returns null. The setter writes straight to the field.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDataSourceProviderType Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType { get => _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType as CsDataSourceProviderType; set => _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType = value; }
        #endregion




        #region Constructors & destructors 
        /// <summary>
        /// Parameterless constructor that only calls the base constructor. Every property starts at
        /// its type's default until a fill method or a setter runs.
        /// </summary>
        public CsDataSourceProvider()
                        : base()
        {
        } // public CsDataSourceProvider()
        #endregion


        #region Public methods - Specialized of ICsModel

        /// <summary>
        /// Gives the database this instance persists to. If the runtime object also implements
        /// ICsDeviceDataSyncRecord, that record's TargetCsDatabaseEnum wins. Otherwise the static
        /// default, App, applies.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The pattern match checks and binds in one step, so csDeviceDataSyncRecord is used
            // only on the path where the cast succeeded.
            if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            } // if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)

            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        } // public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        #endregion


        #region Public methods - Specialized of CsModelBaseT

        /// <summary>
        /// Loads or refreshes the linked provider type. It passes the cached object and
        /// CsDataSourceProviderTypeId to the helper, targeting the provider type's own default
        /// database (Cs). The caller's connection container is handed on unchanged.
        /// </summary>
        public async Task<ICsDataSourceProviderType> Selected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        )
        {
            // The helper's result replaces the cache before it is returned, so the synchronous
            // Selected_ property shows the same object afterwards.
            _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType
                        = (ICsDataSourceProviderType)(
                                await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDataSourceProviderType>(
                                        csContext
                                        , CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum
                                        , existingCsPersistenceConnectionWrappersContainer
                                        , _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType
                                        , CsDataSourceProviderTypeId
                                        )
                        );
            // Returns the field rather than the helper's result directly, so caller and cache
            // always agree.
            return _Selected_CsDataSourceProviderTypeId_CsDataSourceProviderType;
        } // public async Task<ICsDataSourceProviderType> Selected_CsDataSourceProviderTypeId_CsDataSourceProviderTypeAsync(
        #endregion


        #region Public methods - Importing

        /// <summary>
        /// This fills the record from one import row. Fields are matched by name, and names that
        /// match no case are ignored. A column missing from the row leaves its local value at the
        /// default: Guid.Empty, an empty string, CsDatabaseEnum.Empty, false or DateTime.MinValue.
        /// All properties are assigned after the lookups, so every property is overwritten,
        /// including those whose column was absent.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        , CsDataImportTableRow csDataImportTableRow
                        )
        {
            // Each local starts at the value kept when its column is missing from the row.
            // Example: a row with only Code and IsActive leaves Id at Guid.Empty and both
            // timestamps at DateTime.MinValue.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localCsDataSourceProviderTypeCode = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localConfigurationFileName = String.Empty;
            var localDataSourceProviderClassName = String.Empty;
            var localDataSourceProviderName = String.Empty;
            var localIsPartOfCs = false;
            var localIsAppOfflineModeAllowed = false;
            var localIsDefault = false;
            var localIsActive = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Columns are read in row order and may come in any order. If a name appears twice,
            // each match overwrites the local, so the later field wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // A C# string switch compares ordinally, so matching is case sensitive: "isactive"
                // does not hit the IsActive case and is skipped. Using nameof keeps the column
                // names in step with any property rename.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // The helper converts the field to the type named by the string. The
                        // explicit cast then has to match what it returns, so the type name and
                        // the cast in each case must be changed together.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "Guid"
                                );
                        break;

                    case nameof(Code):

                        localCode = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(IntegrationCode):
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    // A literal rather than nameof, because this class stores CsConceptId and not
                    // a concept code. The code is only carried through to the concept lookup after
                    // the loop.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    // Also a literal, since only the resolved id is stored. The code is kept until
                    // the lookup after the loop.
                    case "CsDataSourceProviderTypeCode":
                        localCsDataSourceProviderTypeCode = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(PersistenceCsDatabaseEnum):
                        // The stored value is converted through the "CsDatabaseEnum" type name. It
                        // only sets where the record says it is persisted and does not change
                        // GetDefaultTargetPersistenceCsDatabaseEnum.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "CsDatabaseEnum"
                                );
                        break;

                    case nameof(ConfigurationFileName):
                        localConfigurationFileName = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(DataSourceProviderClassName):
                        localDataSourceProviderClassName = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(DataSourceProviderName):
                        localDataSourceProviderName = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(IsPartOfCs):
                        localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsAppOfflineModeAllowed):

                        localIsAppOfflineModeAllowed = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsDefault):
                        localIsDefault = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsActive):
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "DateTime"
                                );
                        break;

                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "DateTime"
                                );
                        break;
                } // switch (csDataImportTableRowField.FieldNameAsString)
            } // foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)

            // The concept is looked up by code in the CsConcept default database. A null or empty
            // code, the default when the column is absent, skips the lookup and yields Guid.Empty.
            // Any other code goes to GetModelByCodeAsync, and .Id is then read from whatever that
            // returns.
            var localCsConceptId
                            = String.IsNullOrEmpty(localCsConceptCode)
                                        ? Guid.Empty
                                        : (await csContext.
                                                CsModelHelper.
                                                CsConceptDataManager.
                                                GetModelByCodeAsync(
                                                        csContext
                                                        , CsConcept.
                                                                StaticDefaultTargetPersistenceCsDatabaseEnum
                                                        , existingCsPersistenceConnectionWrappersContainer
                                                        , localCsConceptCode
                                                        ).
                                                ConfigureAwait(false)).Id;

            // The provider type is resolved by code against the Cs database default of
            // CsDataSourceProviderType. Its Id becomes CsDataSourceProviderTypeId. The null or
            // empty check has the same effect as for the concept code above.
            var localCsDataSourceProviderId
                            = String.IsNullOrEmpty(localCsDataSourceProviderTypeCode)
                                        ? Guid.Empty
                                        : (await csContext.
                                                CsModelHelper.
                                                CsDataSourceProviderTypeDataManager.
                                                GetModelByCodeAsync(
                                                        csContext
                                                        , CsDataSourceProviderType.
                                                                StaticDefaultTargetPersistenceCsDatabaseEnum
                                                        , existingCsPersistenceConnectionWrappersContainer
                                                        , localCsDataSourceProviderTypeCode
                                                        ).
                                                ConfigureAwait(false)).Id;

            // Assignment begins only after both lookups have finished. If a conversion or lookup
            // throws, no property has been touched yet and the record keeps its earlier values.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            // The resolved concept id, or Guid.Empty when the row had no concept code.
            CsConceptId = localCsConceptId;
            CsDataSourceProviderTypeId = localCsDataSourceProviderId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ConfigurationFileName = localConfigurationFileName;
            DataSourceProviderClassName = localDataSourceProviderClassName;
            DataSourceProviderName = localDataSourceProviderName;
            IsPartOfCs = localIsPartOfCs;
            IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            IsDefault = localIsDefault;
            IsActive = localIsActive;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after the last property is set, so the helper sees the record in its
            // final state.
            await csContext.
                    CsModelHelper.
                    IndicateModificationAsync(
                            csContext
                            , existingCsPersistenceConnectionWrappersContainer
                            , this
                            ).
                    ConfigureAwait(false);
        } // public override async Task PopulateFromCsDataImportTableRowAsync(
        #endregion


        #region Public methods 
        /// <summary>
        /// Builds the record from one string per property, for callers that hold text instead of an
        /// import row. Unlike the import path, every value goes through the helper's GetValueTyped.
        /// An omitted argument is converted from "", and whatever the helper returns for "" becomes
        /// the property value. The lookup, assignment and notification steps are the same as on the
        /// import path.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        , DateTime utcNow
                        , string IsNewAsString
                        , string IdAsString = ""
                        , string CodeAsString = ""
                        , string IntegrationCodeAsString = ""
                        , string CsConceptCodeAsString = ""
                        , string CsDataSourceProviderTypeCodeAsString = ""
                        , string PersistenceCsDatabaseEnumAsString = ""
                        , string ConfigurationFileNameAsString = ""
                        , string DataSourceProviderClassNameAsString = ""
                        , string DataSourceProviderNameAsString = ""
                        , string IsPartOfCsAsString = ""
                        , string IsAppOfflineModeAllowedAsString = ""
                        , string IsDefaultAsString = ""
                        , string IsActiveAsString = ""
                        , string CreationDateTimeUTCAsString = ""
                        , string LastModifiedDateTimeUTCAsString = ""
                        )
        {
            // These initial values are overwritten by the conversions that follow. They give each
            // local its declared type.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localCsDataSourceProviderTypeCode = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localConfigurationFileName = String.Empty;
            var localDataSourceProviderClassName = String.Empty;
            var localDataSourceProviderName = String.Empty;
            var localIsPartOfCs = false;
            var localIsAppOfflineModeAllowed = false;
            var localIsDefault = false;
            var localIsActive = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;
            // Each conversion pairs a type name with its string argument. They run in a fixed
            // order, and the first one that throws ends the method before any lookup or property
            // assignment.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "Guid"
                            , IdAsString
                            );

            localCode = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , CodeAsString
                            );
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , IntegrationCodeAsString
                            );

            // The converted concept code decides whether the concept lookup runs at all.
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , CsConceptCodeAsString
                            );

            localCsDataSourceProviderTypeCode = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , CsDataSourceProviderTypeCodeAsString
                            );

            // Converted with the "CsDatabaseEnum" type name. The cast to CsDatabaseEnum must match
            // what the helper returns.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "CsDatabaseEnum"
                            , PersistenceCsDatabaseEnumAsString
                            );

            localConfigurationFileName = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , ConfigurationFileNameAsString
                            );

            localDataSourceProviderClassName = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , DataSourceProviderClassNameAsString
                            );

            localDataSourceProviderName = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , DataSourceProviderNameAsString
                            );

            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsPartOfCsAsString
                            );


            localIsAppOfflineModeAllowed = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsAppOfflineModeAllowedAsString
                            );

            localIsDefault = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsDefaultAsString
                            );

            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsActiveAsString
                            );

            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "DateTime"
                            , CreationDateTimeUTCAsString
                            );

            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "DateTime"
                            , LastModifiedDateTimeUTCAsString
                            );

            // This is the same concept lookup as on the import path. The empty-string default for
            // CsConceptCodeAsString skips the lookup.
            var localCsConceptId
                            = String.IsNullOrEmpty(localCsConceptCode)
                                        ? Guid.Empty
                                        : (await csContext.
                                                CsModelHelper.
                                                CsConceptDataManager.
                                                GetModelByCodeAsync(
                                                        csContext
                                                        , CsConcept.
                                                                StaticDefaultTargetPersistenceCsDatabaseEnum
                                                        , existingCsPersistenceConnectionWrappersContainer
                                                        , localCsConceptCode
                                                        ).
                                                ConfigureAwait(false)).Id;

            // This resolves the provider type code to its id in the Cs database, with the same
            // null or empty skip as the concept lookup.
            var localCsDataSourceProviderId
                            = String.IsNullOrEmpty(localCsDataSourceProviderTypeCode)
                                        ? Guid.Empty
                                        : (await csContext.
                                                CsModelHelper.
                                                CsDataSourceProviderTypeDataManager.
                                                GetModelByCodeAsync(
                                                        csContext
                                                        , CsDataSourceProviderType.
                                                                StaticDefaultTargetPersistenceCsDatabaseEnum
                                                        , existingCsPersistenceConnectionWrappersContainer
                                                        , localCsDataSourceProviderTypeCode
                                                        ).
                                                ConfigureAwait(false)).Id;

            // Same all-or-nothing order as the import path: every value is converted and resolved
            // before the first property changes.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            CsDataSourceProviderTypeId = localCsDataSourceProviderId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ConfigurationFileName = localConfigurationFileName;
            DataSourceProviderClassName = localDataSourceProviderClassName;
            DataSourceProviderName = localDataSourceProviderName;
            IsPartOfCs = localIsPartOfCs;
            IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            IsDefault = localIsDefault;
            IsActive = localIsActive;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The record is handed to the helper only after all fifteen properties hold their new
            // values.
            await csContext.
                    CsModelHelper.
                    IndicateModificationAsync(
                            csContext
                            , existingCsPersistenceConnectionWrappersContainer
                            , this
                            ).
                    ConfigureAwait(false);
        } // public async Task PopulateFromStringValuesAsync(
        #endregion



    } // public class CsDataSourceProvider : CsModelBaseT<CsDataSourceProvider>, ICsDataSourceProvider
} // namespace talretra.cs.core.net.Models
