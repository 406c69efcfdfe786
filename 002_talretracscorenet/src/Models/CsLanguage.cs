/*
 * Models a language with a display name, a default flag, a right-to-left flag and an active flag,
 * on top of the shared base properties. The language's list display name is its LanguageName. An
 * import table row or a set of loose string values is converted into locals, the concept code is
 * resolved to an id, and every property is assigned together. IndicateModificationAsync is then
 * awaited as the final step. The default persistence target is the Cs database unless the instance
 * also implements ICsDeviceDataSyncRecord.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

#nullable enable

namespace talretra.cs.core.net.Models
{
    public class CsLanguage : CsModelBaseT<CsLanguage>, ICsLanguage
    {
        /// <summary>
        /// Backing fields for the four language-specific properties, written only through
        /// SetProperty in the setters.
        /// </summary>
        private string _LanguageName;
        private bool _IsDefaultLanguage;
        private bool _IsRightToLeftLanguage;
        private bool _IsActive;

        /// <summary>
        /// Completes synchronously with LanguageName. Since _LanguageName has no initializer, this
        /// returns null until the name is set.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
        {
            return LanguageName;
        }
        /// <summary>
        /// Read-only Cs default, also the fallback in GetDefaultTargetPersistenceCsDatabaseEnum.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get; } = CsEnums.CsDatabaseEnum.Cs;

        /// <summary>
        /// Ex.: French
        /// </summary>
        public string LanguageName
        {
            get => _LanguageName;
            set => SetProperty(ref _LanguageName, value);
        }

        /// <summary>
        /// Stored as given. This class does not compare the flag against other languages.
        /// </summary>
        public bool IsDefaultLanguage
        {
            get => _IsDefaultLanguage;
            set => SetProperty(ref _IsDefaultLanguage, value);
        }

        /// <summary>
        /// Plain flag stored through SetProperty. Nothing in this class reads it.
        /// </summary>
        public bool IsRightToLeftLanguage
        {
            get => _IsRightToLeftLanguage;
            set => SetProperty(ref _IsRightToLeftLanguage, value);
        }

        /// <summary>
        /// Ex.: Even if a main language might exist as deleted, a language with a different code will inherently different anyways
        /// </summary>
        public bool IsActive
        {
            // Plain flag. Both population paths default it to false when no value is supplied from
            // a row.
            get => _IsActive;
            set => SetProperty(ref _IsActive, value);
        }

        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // Instances that implement ICsDeviceDataSyncRecord use that record's
            // TargetCsDatabaseEnum. All others get the static Cs default.
            if (this is not ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
                return StaticDefaultTargetPersistenceCsDatabaseEnum;

            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        /// <summary>
        /// Populate this model from an array of raw strings, each representing a database entity property
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Each local holds the value the model ends up with when the row has no matching
            // column.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            string localLanguageName = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            // Missing boolean columns leave all three flags false. An imported row without
            // IsActive therefore yields an inactive language.
            bool localIsDefaultLanguage = false;
            bool localIsRightToLeftLanguage = false;
            bool localIsActive = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are matched by name, so their order in the row does not matter. A name
            // repeated in the row keeps its last value.
            for (int fieldIndex = 0; fieldIndex < csDataImportTableRow.Fields.Length; fieldIndex++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[fieldIndex];

                // Every case passes a type label to GetValueTyped and casts the object it returns.
                // A result of another type throws at the cast, as does null for the Guid, enum,
                // bool and DateTime cases.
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
                    // This label evaluates to "CsConceptCode". The code stays a string until it is
                    // looked up after the loop.
                    case $"{nameof(CsConcept)}{nameof(Code)}":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(LanguageName):
                        localLanguageName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    // The three flag columns are converted with the "bool" label, so each must
                    // yield a boolean or the cast throws.
                    case nameof(IsDefaultLanguage):
                        localIsDefaultLanguage = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IsRightToLeftLanguage):
                        localIsRightToLeftLanguage = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IsActive):
                        localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    // Any other column name is skipped without error.
                    default:
                        break;
                }
            }

            // An empty code skips the lookup and leaves an empty concept id; a missing concept for
            // a given code throws on the dereference.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // Properties change only after all conversions and the concept lookup succeed, so a
            // throw earlier leaves the model as it was. Example: a row with Id, Code, LanguageName
            // and IsActive set to true gives IsDefaultLanguage and IsRightToLeftLanguage false,
            // CsConceptId Guid.Empty and both timestamps DateTime.MinValue.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            LanguageName = localLanguageName;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            IsDefaultLanguage = localIsDefaultLanguage;
            IsRightToLeftLanguage = localIsRightToLeftLanguage;
            IsActive = localIsActive;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Awaited once, after every property has been assigned, so it sees the finished model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Populate this model from an array of strings, each representing a database entity property
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string LanguageNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsDefaultLanguageAsString = "", string IsRightToLeftLanguageAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            // Same starting values as the import path, each replaced by the conversions below.
            Guid localId = Guid.Empty;
            string localCode = String.Empty;
            string localIntegrationCode = String.Empty;
            string localCsConceptCode = String.Empty;
            string localLanguageName = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            bool localIsDefaultLanguage = false;
            bool localIsRightToLeftLanguage = false;
            bool localIsActive = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Every parameter is converted, even one left at its "" default. What an empty string
            // becomes for Guid, enum, bool or DateTime is decided by CsModelHelper.GetValueTyped,
            // not here. Arguments bind by position unless named, so callers passing them
            // positionally must keep this order.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localLanguageName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LanguageNameAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            // The flags go through the "bool" conversion, and the cast throws if the helper
            // returns anything other than a boolean.
            localIsDefaultLanguage = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultLanguageAsString);
            localIsRightToLeftLanguage = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRightToLeftLanguageAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // An empty concept code skips the lookup; a given code must return a concept or this
            // line throws.
            Guid localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)!).Id : Guid.Empty;

            // As in the import path, assignment waits until all parsing and the lookup are done.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            LanguageName = localLanguageName;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            IsDefaultLanguage = localIsDefaultLanguage;
            IsRightToLeftLanguage = localIsRightToLeftLanguage;
            IsActive = localIsActive;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reports the modification last, once the model is fully assigned.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
