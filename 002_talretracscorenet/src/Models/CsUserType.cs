/*
 * Defines a user type with a name and two flags, stored by default in the Cs database, and fills
 * it from an imported row or from strings. Both fill paths collect typed local values, resolve the
 * concept code to its Id through the helper, assign every property together and then call
 * IndicateModificationAsync. The model has no linked models of its own and no custom defaults, and
 * its list name is the user type name.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;


namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the timestamps are
    /// assigned below without being declared here, so they are inherited from CsModelBaseT, which
    /// takes this class as its type argument.
    /// </summary>
    public class CsUserType : CsModelBaseT<CsUserType>, ICsUserType
    {
        #region Private members for properties (that are transferred to the csmodel_definition.xml file)

        /// <summary>
        /// GetUiListNameAsync returns this value unchanged as the display name.
        /// </summary>
        private String _UserTypeName; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        /// <summary>
        /// Both flags start false and change only through their setters or the fill methods.
        /// </summary>
        private bool _IsSuperAdmin; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        private bool _IsUserSelectable; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        #endregion

        #region Private members for individual selected...Model properties

        #endregion

        /// <summary>
        /// Returns UserTypeName without awaiting anything, so the returned task is already
        /// complete.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            #region Handle trivial case

            return UserTypeName;

            #endregion
        }

        // Class-level constants or statics
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.Cs;

        #region Public access to properties (that are transferred to the csmodel_definition.xml file)

        /// <summary>
        /// Each setter passes its backing field by ref to the inherited SetProperty rather than
        /// writing the field directly.
        /// </summary>
        public String UserTypeName {
            get => _UserTypeName;
            set => SetProperty(ref _UserTypeName, value);
        }
        public bool IsSuperAdmin {
            get => _IsSuperAdmin;
            set => SetProperty(ref _IsSuperAdmin, value);
        }
        public bool IsUserSelectable {
            get => _IsUserSelectable;
            set => SetProperty(ref _IsUserSelectable, value);
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base constructor. The name starts as null and both flags as false.
        /// </summary>
        public CsUserType() : base()
        {
            #region Trivial Ctor

            #endregion
        }

        /// <summary>
        /// A plain instance returns CsDatabaseEnum.Cs. An instance whose runtime type also
        /// implements ICsDeviceDataSyncRecord returns its own TargetCsDatabaseEnum instead.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            switch (this)
            {
                case ICsDeviceDataSyncRecord csDataSyncRecord:
                    // If 'this' is ALSO ICsDeviceDataSyncRecord, then return its CsDatabaseEnum...
                    return csDataSyncRecord.TargetCsDatabaseEnum;
                default:
                    // Otherwise, 'this' is NOT ICsDeviceDataSyncRecord, therefore return the 'standard' value...
                    return CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Fills every stored property from one imported row. The concept code is the only code
        /// resolved to an Id. A null or empty code gives Guid.Empty; any other code is looked up
        /// and its model's Id read.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            #region Populate

            #region Define local variables

            // These are the values kept when the row lacks a field. For instance, a row holding
            // only Id and UserTypeName leaves both flags false and both timestamps at
            // DateTime.MinValue.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId = Guid.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localUserTypeName = String.Empty;
            bool localIsSuperAdmin = false;
            bool localIsUserSelectable = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion
            #region Process CsDataImportTableRow

            // Unmatched field names fall through the switch and are ignored; a repeated name
            // overwrites the earlier value.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The type name passed in decides the conversion, and the unboxing cast
                        // requires GetValueTyped to return exactly a Guid.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // Converted with the type name CsDatabaseEnum, so the cast needs that enum
                        // type back.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "UserTypeName":
                        localUserTypeName = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IsSuperAdmin":
                        // Both flags are converted with the bool type name. If GetValueTyped
                        // returns anything but a boxed bool, the cast throws.
                        localIsSuperAdmin = (bool)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "IsUserSelectable":
                        localIsUserSelectable = (bool)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                }
            }
            // Now resolve any supplied Codes values AND perform any required (actual) foreign-key contraint validations...

            localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;

            #endregion
            // Finally, set the properties on the new CsModel object...

            Id = localId;
            // Properties are set only after the concept lookup has finished, so a failing lookup
            // leaves the model untouched. Fields absent from the row still overwrite existing
            // values with the defaults.
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            UserTypeName = localUserTypeName;
            IsSuperAdmin = localIsSuperAdmin;
            IsUserSelectable = localIsUserSelectable;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after all properties are set, so the helper is handed the finished
            // model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
            #endregion
        }

        /// <summary>
        /// String form of the row import. Each parameter defaults to empty and every one is
        /// converted, so GetValueTyped decides what an omitted argument becomes.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String UserTypeNameAsString = "", String IsSuperAdminAsString = "", String IsUserSelectableAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = "")
        {
            #region Populate

            #region Define appropriately-typed local variables

            // All of these are replaced by the conversions and the lookup below.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId = Guid.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localUserTypeName = String.Empty;
            bool localIsSuperAdmin = false;
            bool localIsUserSelectable = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion
            #region Transform supplied string properties to required .NET types

            // Conversions run in parameter order. If one throws, the later conversions and the
            // concept lookup do not run, and no property changes.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            localUserTypeName = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: UserTypeNameAsString);
            localIsSuperAdmin = (bool)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsSuperAdminAsString);
            localIsUserSelectable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsUserSelectableAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);
            // Now resolve any supplied Codes values AND perform any required (actual) foreign-key contraint validations...

            localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;

            #endregion
            #region Set CsModel properties to appropriately-typed local variables

            // Same all-at-once assignment as the row import: nothing changes until every
            // conversion and the lookup have succeeded.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            UserTypeName = localUserTypeName;
            IsSuperAdmin = localIsSuperAdmin;
            IsUserSelectable = localIsUserSelectable;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion
            // Reports the change after the last property is set.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
            #endregion
        }
    }
}
