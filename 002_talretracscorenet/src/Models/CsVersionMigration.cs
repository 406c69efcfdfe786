/*
 * Records one version migration: a system code and a numeric version applied against a target
 * database, with the record itself persisted by default in the Cs database. Its index list
 * declares a unique index keyed on IsDeleted, Version, TargetCsDatabaseEnum and CsSystemCode, plus
 * a non-unique index on the same columns without Version. Two loaders, one from an import row and
 * one from strings, convert every value to locals, resolve the concept code to an id, assign all
 * properties, and then report the change through IndicateModificationAsync.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;
using FluentValidation;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Represents a Version Migration in the Conceptual System.
    /// </summary>
    public class CsVersionMigration : CsModelBaseT<CsVersionMigration>, ICsVersionMigration, ICsDatabaseEnumReTargetable
    {
        #region Property Members

        /// <summary>
        /// The database the migration applies to. It is stored as data and is separate from the
        /// database this record itself is persisted in, which is PersistenceCsDatabaseEnum, or Cs
        /// by default.
        /// </summary>
        private CsEnums.CsDatabaseEnum _TargetCsDatabaseEnum;
        /// <summary>
        /// Inline Member implementation of 'TargetCsDatabaseEnum'
        /// </summary>
        public CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
        {
            get { return _TargetCsDatabaseEnum; }
            set { SetProperty(ref _TargetCsDatabaseEnum, value); }
        }

        /// <summary>
        /// Computed on every read, not stored: CsSystemCode, a space, then Version formatted with
        /// the current culture. For CsSystemCode "Core" and Version 2.5 this gives "Core 2.5", or
        /// "Core 2,5" under a culture that uses a comma as decimal separator. A null CsSystemCode
        /// gives " 2.5".
        /// </summary>
        public string CsVersionMigrationName
        {
            get { return this.CsSystemCode + " " + this.Version.ToString(); }
        }

        /// <summary>
        /// The list name is the computed CsVersionMigrationName, so it changes whenever
        /// CsSystemCode or Version changes.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return CsVersionMigrationName;
        }

        /// <summary>
        /// This method provides a List of ICsModelIndexAttributes for the implemented type.
        /// This information is used in the creation of any defined ICsModelIndexes.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // Starts from the indexes the base class defines and appends this type's two, so the
            // base indexes are kept.
            List<CsModelIndex> csModelIndexs = await base.GetCsModelIndexsAsync();
            // Key columns of the unique index, all ascending and in this order. Because IsDeleted
            // is part of the key, a deleted row and a live row can share the same version, target
            // and system code.
            List<CsConceptAspectIndex> csConceptAspectIndexs_unique = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs_unique.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexs_unique.Add(new CsConceptAspectIndex { AspectName = "Version", IsAscending = true });
            csConceptAspectIndexs_unique.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs_unique.Add(new CsConceptAspectIndex { AspectName = "CsSystemCode", IsAscending = true });
            // The literal Guid gives this index the same id on every call, and isUnique marks it
            // as unique.
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(modelIndexId: new Guid("3FC36A34-4FA0-4D60-A824-FB06E2CFF674"), isUnique: true, csConceptAspectIndexs: csConceptAspectIndexs_unique));
            // Non-unique index over IsDeleted, TargetCsDatabaseEnum and CsSystemCode, which is the
            // unique key without Version.
            List<CsConceptAspectIndex> csConceptAspectIndexs_specification_1 = new List<CsConceptAspectIndex>();
            csConceptAspectIndexs_specification_1.Add(new CsConceptAspectIndex { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexs_specification_1.Add(new CsConceptAspectIndex { AspectName = "TargetCsDatabaseEnum", IsAscending = true });
            csConceptAspectIndexs_specification_1.Add(new CsConceptAspectIndex { AspectName = "CsSystemCode", IsAscending = true });
            csModelIndexs.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(modelIndexId: new Guid("355AD5D7-23A8-4517-8F16-D418EA23F1E8"), isUnique: false, csConceptAspectIndexs: csConceptAspectIndexs_specification_1));
            return csModelIndexs;
        }

        /// <summary>
        /// Version migration records persist to the Cs database by default, unlike validation
        /// results, whose static default is App. The instance method below falls back to this
        /// value.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get { return CsEnums.CsDatabaseEnum.Cs; }
        }

        private String _CsSystemCode;
        /// <summary>
        /// Inline Member implementation of 'CsSystemCode'
        /// String Representation of the CsSystem into which the change has been deployed.
        /// </summary>
        public String CsSystemCode
        {
            get { return _CsSystemCode; }
            set { SetProperty(ref _CsSystemCode, value); }
        }

        /// <summary>
        /// Stored as Double, so the unique key and the display name work on the numeric value:
        /// "1.10" and "1.1" parse to the same version, and both display as 1.1.
        /// </summary>
        private Double _Version;
        /// <summary>
        /// Inline Member implementation of 'Version'
        /// </summary>
        public Double Version
        {
            get { return _Version; }
            set { SetProperty(ref _Version, value); }
        }

        #endregion Property Members

        #region Constructors

        public CsVersionMigration()
        {
        }

        /// <summary>
        /// An instance whose runtime type implements ICsDeviceDataSyncRecord takes that record's
        /// TargetCsDatabaseEnum as its persistence target; any other instance uses Cs. The method
        /// reads the target only through that interface.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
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

        #endregion Constructors

        #region Other Members

        /// <summary>
        /// Fills this migration from one imported row. Fields absent from the row keep their
        /// defaults (Guid.Empty, String.Empty, CsDatabaseEnum.Empty, 0 or DateTime.MinValue),
        /// unknown field names are ignored, and a repeated name leaves the last value.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {

            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String csConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsSystemCode = String.Empty;
            Double localVersion = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            foreach (var fields in csDataImportTableRow.Fields)
            {
                // Each cast must match the type name passed beside it. Here Version is read with
                // "double" and both database enums with "CsDatabaseEnum"; a mismatch throws
                // InvalidCastException.
                switch (fields.FieldNameAsString)
                {
                    case "Id":
                        localId = (Guid)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "CsConceptCode":
                        csConceptCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    // TargetCsDatabaseEnum comes from the row as data, while
                    // PersistenceCsDatabaseEnum, read above, is where the record itself is stored.
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "CsSystemCode":
                        localCsSystemCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "Version":
                        localVersion = (Double)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "double");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                }
            }

            // This model has only one concept reference. A null or empty CsConceptCode leaves
            // CsConceptId at Guid.Empty without a lookup; any other code is looked up in
            // CsConcept's default database.
            Guid localCsConceptId = !String.IsNullOrEmpty(csConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: csConceptCode)).Id : default;

            // Properties are assigned only after parsing and the lookup have finished, so a failed
            // conversion or lookup leaves this instance unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsSystemCode = localCsSystemCode;
            Version = localVersion;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reported once, after all ten properties hold their new values.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);

        }

        /// <summary>
        /// String-based loader. Every value parameter defaults to "", and all ten values are
        /// converted on each call through csContext.CsModelHelper, so an omitted value becomes
        /// whatever GetValueTyped yields for an empty string of that type.
        /// </summary>
        public async Task PopulateFromStringValuesAsync
        (ICsContext csContext
        , ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
        , DateTime utcNow
        , String IsNewAsString
        , String IdAsString = ""
        , String CodeAsString = ""
        , String IntegrationCodeAsString = ""
        , String CsConceptCodeAsString = ""
        , String PersistenceCsDatabaseEnumAsString = ""
        , String TargetCsDatabaseEnumAsString = ""
        , String CsSystemCodeAsString = ""
        , String VersionAsString = ""
        , String CreationDateTimeUTCAsString = ""
        , String LastModifiedDateTimeUTCAsString = ""
        )
        {
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String csConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsSystemCode = String.Empty;
            Double localVersion = 0;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            csConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: TargetCsDatabaseEnumAsString);
            localCsSystemCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsSystemCodeAsString);
            // The number parsed here feeds both the unique index key and the computed display
            // name.
            localVersion = (Double)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "double", fieldValueAsString: VersionAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);

            // Same resolution as the row loader: a null or empty code gives Guid.Empty with no
            // lookup, and any other code is fetched from CsConcept's default database.
            Guid localCsConceptId = !String.IsNullOrEmpty(csConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: csConceptCode)).Id : default;

            // Assignment waits until all conversions and the lookup have succeeded, so an
            // exception in any of them leaves the current values in place.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsSystemCode = localCsSystemCode;
            Version = localVersion;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reported last, so the notification covers the complete set of newly assigned values.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);

        }

        #endregion Other Members
    }
}
