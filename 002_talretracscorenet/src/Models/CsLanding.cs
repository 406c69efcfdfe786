/*
 * Models a landing record whose list display name is its Code, with no fields beyond the shared
 * base properties. Two population paths, one from an import table row and one from individual
 * string values, convert raw values into locals. Each path then resolves the concept code to an
 * id, assigns all properties together and finally awaits IndicateModificationAsync. The default
 * persistence target is the Cs database, unless the instance is also an ICsDeviceDataSyncRecord,
 * which supplies its own target.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

#nullable enable

namespace talretra.cs.core.net.Models
{
    public class CsLanding : CsModelBaseT<CsLanding>, ICsLanding
    {
        /// <summary>
        /// Completes synchronously and returns Code as it stands, with no lookup or formatting.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        /// <summary>
        /// Fixed read-only default that GetDefaultTargetPersistenceCsDatabaseEnum falls back to.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get; } = CsEnums.CsDatabaseEnum.Cs;

        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // An instance that also implements ICsDeviceDataSyncRecord takes its target from that
            // interface. Any other instance uses the static Cs default.
            if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
                return StaticDefaultTargetPersistenceCsDatabaseEnum;

            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        /// <summary>
        /// Populate this model from an array of raw strings, each representing a database entity property
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // These initial values are what a missing column leaves in the model: empty id, empty
            // strings, CsDatabaseEnum.Empty and DateTime.MinValue.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // The loop visits each field once, and a field's position in the row is irrelevant.
            // Only its name selects the target local, and a repeated name keeps the last value.
            for (int fieldIndex = 0; fieldIndex < csDataImportTableRow.Fields.Length; fieldIndex++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[fieldIndex];

                // GetValueTyped is given a type label per column, and its object result is cast to
                // that type. A mismatched result, or null for Guid, enum or DateTime, throws here
                // before any property is touched.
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
                    // Matches a column literally named "CsConceptCode". The value is kept as a
                    // code here and becomes CsConceptId only after the lookup below.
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
                    // Columns this model does not know are silently skipped.
                    default:
                        break;
                }
            }

            // A null or empty code skips the lookup, so a row without a concept column gives an
            // empty concept id; a lookup that finds nothing throws here.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // Because assignment waits until parsing and the lookup finish, a failure in either
            // leaves the existing property values intact. Example: a row with only Id, Code and
            // CreationDateTimeUTC gives an empty IntegrationCode, Guid.Empty for CsConceptId and
            // DateTime.MinValue for LastModifiedDateTimeUTC.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Invoked only after the full set of assignments, so it observes a consistent model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Populate this model from an array of strings, each representing a database entity property
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            // These defaults are all replaced by the conversions that follow.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Each argument is converted unconditionally, even one left at its "" default, and the
            // helper decides what an empty string yields. Arguments bind by position unless named,
            // so positional callers must match this exact order.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // An empty concept code skips the lookup; for a given code, a missing concept makes
            // this line throw instead of leaving the id empty.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // Assignment is deferred until every conversion and the lookup have completed.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reports the change once, after all properties hold their new values.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
