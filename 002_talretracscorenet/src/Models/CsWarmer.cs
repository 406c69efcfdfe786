/*
 * Models a warmer record: the base fields plus a database enum name and a warmer name, both plain
 * auto-properties. The import path reads eight named fields, resolves the concept code to an Id,
 * writes the values and reports the object to the model helper as modified. The string path does
 * the same for seven values. The list label is CsDatabaseEnumName.
 */
namespace talretra.cs.core.net.Models {
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Transactions;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Enums;
    using Newtonsoft.Json;
    using talretra.cs.core.net.Attributes;
    using CsDatabaseEnum = talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;
    public class CsWarmer : CsModelBaseT<CsWarmer>, ICsWarmer {
        /// <summary>
        /// An auto-property with no SetProperty, so changing it raises no change notification.
        /// Only the data import populate method sets it.
        /// </summary>
        public string CsDatabaseEnumName { get; set; }
        /// <summary>
        /// No populate path or label reads or writes this, so only outside callers set it.
        /// </summary>
        public string WarmerName { get; set; }

        /// <summary>
        /// The label is the enum name, which starts null on a new object. The method has no await,
        /// so the task is already complete.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) {
            return CsDatabaseEnumName;
        }

        /// <summary>
        /// This is static, so it is picked by the compile-time type.
        /// GetDefaultTargetPersistenceCsDatabaseEnum falls back to it.
        /// </summary>
        public static new CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum {
            get {
                return CsDatabaseEnum.Cs;
            }
        }
        public CsWarmer() { }

        /// <summary>
        /// Uses the object's own target only when the runtime object implements
        /// ICsDeviceDataSyncRecord. This class does not declare that interface, so a plain instance
        /// gets CsDatabaseEnum.Cs.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum() {
            if (this is ICsDeviceDataSyncRecord deviceDataAssetRecord) {
                return deviceDataAssetRecord.TargetCsDatabaseEnum;
            } else {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Every other local starts at a fixed default, so any field the row lacks is reset when
        /// the properties are written.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow) {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            // Seeded from the current property instead of a default, so a row without
            // CsDatabaseEnumName keeps the existing name. Example: an object with a name set,
            // given a row holding only Id and Code, keeps its name while CreationDateTimeUTC
            // becomes DateTime.MinValue.
            string localCsDatabaseEnumName = CsDatabaseEnumName;
            {
                // Length is read once. The same field name twice keeps the later value, since each
                // match overwrites the local.
                int fieldsLen = csDataImportTableRow.Fields.Length;
                for (var i = 0; i < fieldsLen; i++) {
                    CsDataImportTableRowField curField = csDataImportTableRow.Fields[i];
                    // Only these eight names are read. Any other field in the row is skipped.
                    switch (curField.FieldNameAsString) {
                        case "Id":
                            localId = (Guid)curField.GetValueTyped(csContext, true, "Guid");
                            break;
                        case "Code":
                            localCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "IntegrationCode":
                            localIntegrationCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "CsConceptCode":
                            localCsConceptCode = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                        case "PersistenceCsDatabaseEnum":
                            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)curField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                            break;
                        case "CreationDateTimeUTC":
                            localCreationDateTimeUTC = (DateTime)curField.GetValueTyped(csContext, true, "DateTime");
                            break;
                        case "LastModifiedDateTimeUTC":
                            localLastModifiedDateTimeUTC = (DateTime)curField.GetValueTyped(csContext, true, "DateTime");
                            break;
                        case "CsDatabaseEnumName":
                            localCsDatabaseEnumName = (string)curField.GetValueTyped(csContext, true, "string");
                            break;
                    }
                }
            }
            // The concept lookup is skipped for a null or empty code. An unknown code reaches the
            // lookup, and a null result throws when its Id is read.
            Guid localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id: Guid.Empty;
            // Nothing is written until the concept lookup has finished, so a lookup that throws
            // leaves every property unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            CsDatabaseEnumName = localCsDatabaseEnumName;
            // Reported once, after all eight writes.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Takes seven values matching the base fields. Each goes through the model helper's
        /// GetValueTyped with a type name, and omitted parameters arrive as empty strings that are
        /// still converted.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "") {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            {
                // Every conversion runs and replaces the default above, so the result for an empty
                // string depends on GetValueTyped.
                localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
                localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
                localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
                localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
                localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
                localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
                localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);
            }
            // The same check as the import path.
            Guid localCsConceptId = (!string.IsNullOrEmpty(localCsConceptCode)) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id: Guid.Empty;
            // As on the import path, the writes come after the lookup, and each of these seven
            // properties is overwritten.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            // The change is reported once, after the writes.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
