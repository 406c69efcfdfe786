/*
 * Holds a data source provider type record: a name, an active flag and four independent kind
 * flags. It is the target that CsDataSourceProvider points to through its type id. Its static
 * default database is Cs, and providers use that value when they look up or load a type. Both fill
 * paths convert every input into locals and resolve the concept code to an id. They then assign
 * all properties together and pass the record to the helper's IndicateModificationAsync. Unlike
 * the provider, this type has no link of its own to resolve beyond the concept.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Model for one provider type, with the shared record plumbing from CsModelBaseT. Id, Code,
    /// IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the timestamps are inherited
    /// members that the fill methods assign.
    /// </summary>
    public class CsDataSourceProviderType : CsModelBaseT<CsDataSourceProviderType>, ICsDataSourceProviderType
    {
        #region Public methods - Specialized


        /// <summary>
        /// Returns DataSourceProviderTypeName as the list label. There is no await and no lookup,
        /// and both arguments are ignored.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        )
        {
            return DataSourceProviderTypeName;
        } // public override async Task<string> GetUiListNameAsync(
        #endregion


        #region Public and private properties & fields - Specialized

        /// <summary>
        /// The Cs database for type records. CsDataSourceProvider passes this static value both
        /// when it resolves a type code and when it loads the selected type. Changing it moves
        /// where those lookups search.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
                        => CsDatabaseEnum.Cs;


        /// <summary>
        /// Display name of the type and the value of its list label.
        /// </summary>
        public string DataSourceProviderTypeName
        {
            get => _DataSourceProviderTypeName;
            set => SetProperty(
                    ref _DataSourceProviderTypeName
                    , value
                    , nameof(DataSourceProviderTypeName)
                    );
        } // DataSourceProviderTypeName
        private string _DataSourceProviderTypeName;


        /// <summary>
        /// Active flag of the type. The fill methods set it to false when no value is supplied.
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
        /// One of four kind flags, alongside IsRESTBased, IsSOAPBased and IsUIBased. They are plain
        /// independent booleans. The fill methods set each one from its own input and never check
        /// combinations, so a record can have none or several set.
        /// </summary>
        public bool IsFileBased
        {
            get => _IsFileBased;
            set => SetProperty(
                    ref _IsFileBased
                    , value
                    , nameof(IsFileBased)
                    );
        } // IsFileBased
        private bool _IsFileBased;


        public bool IsRESTBased
        {
            get => _IsRESTBased;
            set => SetProperty(
                    ref _IsRESTBased
                    , value
                    , nameof(IsRESTBased)
                    );
        } // IsRESTBased
        private bool _IsRESTBased;


        public bool IsSOAPBased
        {
            get => _IsSOAPBased;
            set => SetProperty(
                    ref _IsSOAPBased
                    , value
                    , nameof(IsSOAPBased)
                    );
        } // IsSOAPBased
        private bool _IsSOAPBased;


        public bool IsUIBased
        {
            get => _IsUIBased;
            set => SetProperty(
                    ref _IsUIBased
                    , value
                    , nameof(IsUIBased)
                    );
        } // IsUIBased
        private bool _IsUIBased;
        #endregion




        #region Constructors & destructors 
        /// <summary>
        /// Parameterless constructor that only calls the base. Properties keep their type defaults
        /// until filled.
        /// </summary>
        public CsDataSourceProviderType()
                        : base()
        {
        } // public CsDataSourceProviderType()
        #endregion


        #region Public methods - Specialized of ICsModel

        /// <summary>
        /// If the runtime object also implements ICsDeviceDataSyncRecord, its TargetCsDatabaseEnum
        /// decides the database. Otherwise the static default, Cs, applies.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            } // if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)

            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        } // public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        #endregion


        #region Public methods - Importing

        /// <summary>
        /// Fills the record from one import row. Unknown column names are ignored, and columns that
        /// are present are converted by the helper to the named type. Every property is assigned at
        /// the end, including those whose column was missing, which then take the default locals.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(
                        ICsContext csContext
                        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
                        , CsDataImportTableRow csDataImportTableRow
                        )
        {
            // These are the defaults for absent columns: Guid.Empty, an empty string,
            // CsDatabaseEnum.Empty, false for all five flags, and DateTime.MinValue for both
            // timestamps.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localDataSourceProviderTypeName = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localIsActive = false;
            var localIsFileBased = false;
            var localIsRESTBased = false;
            var localIsSOAPBased = false;
            var localIsUIBased = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields may come in any order. A repeated column name overwrites the earlier value,
            // so the last one in the row wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // The string switch is ordinal and case sensitive. Each case uses nameof except
                // the concept code, which has no matching property.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // The type name passed to the helper and the explicit cast must agree, or
                        // the cast throws before any property is set.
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

                    // A literal column name because only CsConceptId is stored. The code is kept
                    // until the concept lookup after the loop.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(DataSourceProviderTypeName):
                        localDataSourceProviderTypeName = (string)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "string"
                                );
                        break;

                    case nameof(PersistenceCsDatabaseEnum):
                        // The stored value is converted through the "CsDatabaseEnum" type name. It
                        // does not change what GetDefaultTargetPersistenceCsDatabaseEnum returns.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "CsDatabaseEnum"
                                );
                        break;

                    case nameof(IsActive):
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsFileBased):
                        localIsFileBased = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsRESTBased):

                        localIsRESTBased = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsSOAPBased):

                        localIsSOAPBased = (bool)csDataImportTableRowField.GetValueTyped(
                                csContext
                                , throwErrorOnMissingType: true
                                , "bool"
                                );
                        break;

                    case nameof(IsUIBased):
                        localIsUIBased = (bool)csDataImportTableRowField.GetValueTyped(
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

            // Only the concept needs resolving for this type. A null or empty code, the default
            // when the column is missing, gives Guid.Empty without a lookup.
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

            // Properties are assigned only after the concept lookup has finished. A failed
            // conversion or lookup leaves every property at its earlier value.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            // The resolved concept id, or Guid.Empty when the row had no concept code.
            CsConceptId = localCsConceptId;
            DataSourceProviderTypeName = localDataSourceProviderTypeName;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            IsActive = localIsActive;
            IsFileBased = localIsFileBased;
            IsRESTBased = localIsRESTBased;
            IsSOAPBased = localIsSOAPBased;
            IsUIBased = localIsUIBased;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Runs once, after all thirteen properties are set, so the helper sees the finished
            // record.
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
        /// Same result as the import path, but from one string per property. Each argument goes
        /// through the helper's GetValueTyped, even when it is left at its "" default. An omitted
        /// argument therefore does not keep the property's current value: it becomes whatever the
        /// helper returns for "" under that type name.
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
                        , string DataSourceProviderTypeNameAsString = ""
                        , string PersistenceCsDatabaseEnumAsString = ""
                        , string IsActiveAsString = ""
                        , string IsFileBasedAsString = ""
                        , string IsRESTBasedAsString = ""
                        , string IsSOAPBasedAsString = ""
                        , string IsUIBasedAsString = ""
                        , string CreationDateTimeUTCAsString = ""
                        , string LastModifiedDateTimeUTCAsString = ""
                        )
        {
            // These initial values are replaced by the conversions below. They only fix each
            // local's type.
            var localId = Guid.Empty;
            var localCode = String.Empty;
            var localIntegrationCode = String.Empty;
            var localCsConceptCode = String.Empty;
            var localDataSourceProviderTypeName = String.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localIsActive = false;
            var localIsFileBased = false;
            var localIsRESTBased = false;
            var localIsSOAPBased = false;
            var localIsUIBased = false;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;
            // The conversions run in a fixed order. The first one that throws stops the method
            // before the concept lookup and before any property assignment.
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

            // The converted concept code decides whether the concept lookup runs.
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , CsConceptCodeAsString
                            );

            localDataSourceProviderTypeName = (string)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "string"
                            , DataSourceProviderTypeNameAsString
                            );

            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "CsDatabaseEnum"
                            , PersistenceCsDatabaseEnumAsString
                            );

            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsActiveAsString
                            );

            localIsFileBased = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsFileBasedAsString
                            );

            localIsRESTBased = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsRESTBasedAsString
                            );


            localIsSOAPBased = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsSOAPBasedAsString
                            );

            localIsUIBased = (bool)csContext.CsModelHelper.GetValueTyped(
                            csContext
                            , throwErrorOnMissingType: true
                            , "bool"
                            , IsUIBasedAsString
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

            // The concept code is resolved in the CsConcept default database. A null or empty code
            // skips the lookup.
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

            // Assignment starts only after every conversion and the concept lookup have succeeded.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            DataSourceProviderTypeName = localDataSourceProviderTypeName;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            IsActive = localIsActive;
            IsFileBased = localIsFileBased;
            IsRESTBased = localIsRESTBased;
            IsSOAPBased = localIsSOAPBased;
            IsUIBased = localIsUIBased;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The helper receives the record once, after the last property has been assigned.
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

    } // public class CsDataSourceProviderType : CsModelBaseT<CsDataSourceProviderType>, ICsDataSourceProviderType
} // namespace talretra.cs.core.net.Models
