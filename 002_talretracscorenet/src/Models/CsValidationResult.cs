/*
 * Holds the outcome of one validation run (a completion flag, a success flag, a message, and the
 * ids of the validating concept and the validated item) as a model whose default persistence
 * database is App. Two loaders fill it, one from an import table row and one from separate
 * strings. Both follow the same order: convert every value into locals, resolve concept codes to
 * ids through the concept data manager, assign all properties, and only then report the change
 * through IndicateModificationAsync. The navigation member keeps the resolved validating concept
 * in a private field, which the synchronous property reads back.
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
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Represents a Validation Result in the Conceptual System.
    /// </summary>
    public class CsValidationResult : CsModelBaseT<CsValidationResult>, ICsValidationResult
    {
        #region Property Members

        /// <summary>
        /// Backing field for the id of the concept doing the validation. The loaders set it by
        /// looking up a concept code, not from a raw Guid.
        /// Selected_ValidatingCsConceptId_CsConceptAsync uses it as the key when it resolves the
        /// cached concept.
        /// </summary>
        private Guid _ValidatingCsConceptId;
        /// <summary>
        /// Inline Member implementation of 'ValidatingCsConceptId'
        /// </summary>
        public Guid ValidatingCsConceptId
        {
            get { return _ValidatingCsConceptId; }
            // Writes go through SetProperty instead of assigning the field directly, so whatever
            // the base class does on a property change also runs here; every setter in this class
            // works the same way.
            set { SetProperty(ref _ValidatingCsConceptId, value); }
        }

        private Boolean _IsCompleted;
        /// <summary>
        /// Inline Member implementation of 'IsCompleted'
        /// </summary>
        public Boolean IsCompleted
        {
            get { return _IsCompleted; }
            set { SetProperty(ref _IsCompleted, value); }
        }

        private Boolean _ResultIsSuccessful;
        /// <summary>
        /// Inline Member implementation of 'ResultIsSuccessful'
        /// </summary>
        public Boolean ResultIsSuccessful
        {
            get { return _ResultIsSuccessful; }
            set { SetProperty(ref _ResultIsSuccessful, value); }
        }

        /// <summary>
        /// Null after the default constructor, so ResultMessage and the list name built from it
        /// stay null until something assigns it. The import-row loader leaves it as String.Empty
        /// when the row has no ResultMessage field.
        /// </summary>
        private String _ResultMessage;
        /// <summary>
        /// Inline Member implementation of 'ResultMessage'
        /// </summary>
        public String ResultMessage
        {
            get { return _ResultMessage; }
            set { SetProperty(ref _ResultMessage, value); }
        }

        /// <summary>
        /// The list name for a validation result is its message alone. No lookup is made, so the
        /// context and connection container go unused, and the result is null while ResultMessage
        /// is unset.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return ResultMessage;
        }

        /// <summary>
        /// Backing field for the id of the item that was validated. Unlike ValidatingCsConceptId,
        /// it is read straight from the input as a Guid and not resolved from a code.
        /// </summary>
        private Guid _ValidatingId;
        /// <summary>
        /// Inline Member implementation of 'ValidatingId'
        /// </summary>
        public Guid ValidatingId
        {
            get { return _ValidatingId; }
            set { SetProperty(ref _ValidatingId, value); }
        }

        #endregion Property Members

        #region Constructors

        /// <summary>
        /// Static, so callers can choose the database without an instance; the instance override
        /// below falls back to this value.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get { return CsEnums.CsDatabaseEnum.App; }
        }

        public CsValidationResult()
        {
        }

        /// <summary>
        /// An instance whose runtime type implements ICsDeviceDataSyncRecord, such as a derived
        /// class, persists to that record's own TargetCsDatabaseEnum. Every other instance uses App
        /// from the static property.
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

        #region Navigation Property Members

        /// <summary>
        /// Holds the concept most recently resolved for ValidatingCsConceptId. It is typed as the
        /// interface so the async resolver can store any ICsConcept, while the public property
        /// narrows it to CsConcept.
        /// </summary>
        private ICsConcept _Selected_ValidatingCsConceptId_CsConcept;
        /// <summary>
        /// The as-cast in the getter returns null when the cached value is an ICsConcept that is
        /// not a CsConcept. JsonIgnore keeps the concept object out of Newtonsoft JSON output, so
        /// only its id travels with this model.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ValidatingCsConceptId_CsConcept { get => _Selected_ValidatingCsConceptId_CsConcept as CsConcept; set => _Selected_ValidatingCsConceptId_CsConcept = value; }
        /// <summary>
        /// This method returns the value of Selected 'ValidatingCsConceptId' CsConcept by ValidatingCsConceptId
        /// </summary>
        public async Task<ICsConcept> Selected_ValidatingCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Passes both the cached concept and the current id to the helper and keeps whatever
            // model it returns. The concept is looked up in CsConcept's own default database, not
            // in this model's App database.
            var updatedCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ValidatingCsConceptId_CsConcept, ValidatingCsConceptId);
            // Storing the result back in the field makes the synchronous
            // Selected_ValidatingCsConceptId_CsConcept property return this same object
            // afterwards. The explicit cast throws InvalidCastException if the helper returns
            // something that is not an ICsConcept.
            _Selected_ValidatingCsConceptId_CsConcept = (ICsConcept)updatedCsModel;
            return _Selected_ValidatingCsConceptId_CsConcept;
        }

        #endregion Navigation Property Members

        #region Other Members

        /// <summary>
        /// Fills this result from one imported row. Each value starts at a neutral default
        /// (Guid.Empty, String.Empty, CsDatabaseEnum.Empty, false or DateTime.MinValue) and keeps
        /// it when the row lacks that field. Field names not listed in the switch are ignored, and
        /// when a name repeats, the last occurrence wins.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {

            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String csConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String validatingCsConceptCode = String.Empty;
            Boolean localIsCompleted = false;
            Boolean localResultIsSuccessful = false;
            String localResultMessage = String.Empty;
            Guid localValidatingId = Guid.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            foreach (var fields in csDataImportTableRow.Fields)
            {
                // A C# switch on a string compares exactly and case-sensitively, so a field named
                // "resultMessage" matches no case and is silently skipped.
                switch (fields.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped returns object, so each explicit cast must match the
                        // fieldDataTypeAsString string passed beside it. A mismatch throws
                        // InvalidCastException.
                        localId = (Guid)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    // The row carries concept references as codes, not ids. The code is only held
                    // here and is turned into an id after the loop ends.
                    case "CsConceptCode":
                        csConceptCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "ValidatingCsConceptCode":
                        validatingCsConceptCode = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IsCompleted":
                        localIsCompleted = (Boolean)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "ResultIsSuccessful":
                        localResultIsSuccessful = (Boolean)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "ResultMessage":
                        localResultMessage = (String)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "ValidatingId":
                        localValidatingId = (Guid)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)fields.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                }
            }

            // A null or empty code gives Guid.Empty without any lookup. Any other code is fetched
            // from CsConcept's default database and only its Id is kept. For example, a row whose
            // CsConceptCode is "" leaves CsConceptId at Guid.Empty.
            Guid localCsConceptId = !String.IsNullOrEmpty(csConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: csConceptCode)).Id : default;
            // The validating concept is resolved the same way. The two lookups are awaited one
            // after the other, so a row holding both codes makes two sequential calls to the
            // concept data manager.
            Guid localValidatingCsConceptId = !String.IsNullOrEmpty(validatingCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: validatingCsConceptCode)).Id : default;

            // No property changes until every conversion and both lookups have finished, so an
            // exception from a cast or a lookup leaves this instance exactly as it was before the
            // call.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ValidatingCsConceptId = localValidatingCsConceptId;
            IsCompleted = localIsCompleted;
            ResultIsSuccessful = localResultIsSuccessful;
            ResultMessage = localResultMessage;
            ValidatingId = localValidatingId;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after the whole state has been assigned, so the modification is
            // reported for the complete set of new values and not part-way through.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);

        }

        /// <summary>
        /// Fills this result from text values, for callers that hold each field as a string. The
        /// conversions go through csContext.CsModelHelper, not through a row field. Each value
        /// parameter defaults to "", and unlike the import-row loader, all twelve values are
        /// converted on every call, so an omitted value becomes whatever GetValueTyped produces
        /// from an empty string of that type.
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
        , String ValidatingCsConceptCodeAsString = ""
        , String IsCompletedAsString = ""
        , String ResultIsSuccessfulAsString = ""
        , String ResultMessageAsString = ""
        , String ValidatingIdAsString = ""
        , String CreationDateTimeUTCAsString = ""
        , String LastModifiedDateTimeUTCAsString = ""
        )
        {
            // Same neutral defaults as the row loader. Each one is overwritten below, because
            // every conversion runs unconditionally.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String csConceptCode = String.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String validatingCsConceptCode = String.Empty;
            Boolean localIsCompleted = false;
            Boolean localResultIsSuccessful = false;
            String localResultMessage = String.Empty;
            Guid localValidatingId = Guid.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Each conversion names its target type explicitly. The cast on the left must stay in
            // step with the fieldDataTypeAsString string.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            // As in the row loader, concept references arrive as codes and become ids only after
            // every value has been converted.
            csConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            validatingCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: ValidatingCsConceptCodeAsString);
            localIsCompleted = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsCompletedAsString);
            localResultIsSuccessful = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: ResultIsSuccessfulAsString);
            localResultMessage = (String)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: ResultMessageAsString);
            localValidatingId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: ValidatingIdAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext: csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);

            // A null or empty code gives Guid.Empty with no lookup; any other code is looked up in
            // CsConcept's default database and only its Id is kept.
            Guid localCsConceptId = !String.IsNullOrEmpty(csConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: csConceptCode)).Id : default;
            Guid localValidatingCsConceptId = !String.IsNullOrEmpty(validatingCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext: csContext, persistenceCsDatabaseEnum: CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, code: validatingCsConceptCode)).Id : default;

            // Assignment again waits until every conversion and both lookups have succeeded, so a
            // failure in any of them leaves the current property values untouched.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ValidatingCsConceptId = localValidatingCsConceptId;
            IsCompleted = localIsCompleted;
            ResultIsSuccessful = localResultIsSuccessful;
            ResultMessage = localResultMessage;
            ValidatingId = localValidatingId;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reported last, as in the row loader, so the notification covers all twelve assigned
            // properties.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this);

        }

        #endregion Other Members
    }
}
