/*
 * Models a home record that adds no fields of its own. It fills the shared base properties from
 * either an import table row or a list of loose string values. Both paths convert the values into
 * locals, turn the concept code into a concept id through the concept data manager, and assign all
 * properties in one batch. Only then do they report the change through IndicateModificationAsync.
 * The persistence target is the fixed Cs database unless the instance is also a device data sync
 * record.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

#nullable enable

namespace talretra.cs.core.net.Models
{
    public class CsHome : CsModelBaseT<CsHome>, ICsHome
    {
        /// <summary>
        /// Read-only and fixed to CsDatabaseEnum.Cs. It is also the fallback returned by
        /// GetDefaultTargetPersistenceCsDatabaseEnum.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get; } = CsEnums.CsDatabaseEnum.Cs;

        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // When the runtime instance implements ICsDeviceDataSyncRecord, that record's own
            // TargetCsDatabaseEnum takes precedence. Otherwise the static Cs default is returned.
            if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
                return StaticDefaultTargetPersistenceCsDatabaseEnum;

            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        /// <summary>
        /// Populate this model from an array of raw strings, each representing a database entity property
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Each local starts at the value the model receives when the row lacks that column:
            // Guid.Empty, empty strings, CsDatabaseEnum.Empty or DateTime.MinValue.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Columns are matched by name, not position, so row order does not matter. If a name
            // appears twice, the later field overwrites the earlier local.
            for (int fieldIndex = 0; fieldIndex < csDataImportTableRow.Fields.Length; fieldIndex++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[fieldIndex];

                // Each case converts through GetValueTyped with a type label and then casts the
                // result. A value of another type throws at the cast, and so does null for the
                // Guid, enum and DateTime cases.
                switch (field.FieldNameAsString)
                {
                    case nameof(Id):
                        localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(Code):
                        localCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IntegrationCode):
                        localIntegrationCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    // The concept arrives as a code, not an id. This label evaluates to
                    // "CsConceptCode", and the code is resolved to an id after the loop.
                    case $"{nameof(CsConcept)}{nameof(Code)}":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    // Unrecognised column names are ignored rather than rejected.
                    default:
                        break;
                }
            }

            // A null or empty code, as when the concept column is missing, gives an empty concept
            // id; a failed lookup for a given code throws on the dereference.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // Properties are assigned only after every conversion and the concept lookup have
            // succeeded, so an earlier throw leaves the model unchanged. Example: a row holding
            // only Id and Code leaves IntegrationCode empty, CsConceptId at Guid.Empty and both
            // timestamps at DateTime.MinValue.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Awaited once, after the whole batch of assignments, so it sees the completed model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Populate this model from an array of strings, each representing a database entity property
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Unlike the import path, every value is converted here, including parameters left at
            // their "" default. CsModelHelper.GetValueTyped decides what an empty string becomes.
            // Callers that pass arguments positionally must follow the parameter order exactly.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // As in the import path, an empty concept code skips the lookup; a given code must
            // find a concept or this line throws.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // As in the import path, properties change only once all parsing and the lookup are
            // done.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called last, so the modification is reported for the fully assigned model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
