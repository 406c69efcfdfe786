/*
 * Creates, fills, saves and validates menu records, handing lookups, creation and persistence to
 * the menu-typed action manager passed in at construction. GetNewTAsync takes a bare model from
 * that manager, sets its fields from the arguments or empty defaults, applies defaults and marks
 * it modified. The two add-or-update methods decide between insert and update, either from an
 * explicit flag or by looking the record up by code. Then they fill the fields, mark the model
 * modified and call add or update. The two populate methods gather values into locals, turn
 * concept codes into Guids through a short-lived concept action manager, and then assign every
 * field at once. Validation runs the base checks first, then menu rules that stop at the first
 * failure.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.CsActionManagerTShared {

    /// <summary>
    /// Menu-specific shared layer over the generic action-manager base, typed to the CsMenu model;
    /// every data operation goes through the manager given to the constructor.
    /// </summary>
    public class CsMenuCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsMenu> {

        /// <summary>
        /// The list label is the menu name; passing a model that is not a CsMenu throws
        /// InvalidCastException from the cast.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel) {
            return Task.FromResult(((Models.CsMenu)csModel).MenuName);
        }

        /// <summary>
        /// Re-cast on every access, so a manager that does not implement ICsMenuCsActionManagerT
        /// fails with InvalidCastException at first use, not at construction.
        /// </summary>
        protected ICsMenuCsActionManagerT CastCsActionManagerT => (ICsMenuCsActionManagerT)CsActionManager;
        /// <summary>
        /// Only stores the manager through the base constructor; nothing is loaded or checked here.
        /// </summary>
        public CsMenuCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

        /*
        * Returns new initialized CsModel.
        */
        public async Task<Models.CsMenu> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid AccessCsConceptId,
            string MenuIconText,
            CsMenuPositionEnum CsMenuPositionEnum,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string? MenuName = null,
            string? MenuDescription = null) {
            // Step one of three: the manager builds a model with Id, the code cast to string,
            // parent and persistence target set, but without the required aspects. These are
            // filled in below before defaults run.
            Models.CsMenu csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                Models.CsMenu.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                (string?)Code,
                utcNow);
            // Required values are copied as given; an empty icon text or a Guid.Empty access
            // concept is not rejected here but fails in ValidateAspectsAsync later.
            csModel.AccessCsConceptId = AccessCsConceptId;
            csModel.MenuIconText = MenuIconText;
            csModel.CsMenuPositionEnum = CsMenuPositionEnum;
            // Each optional argument left null becomes the type's empty value, e.g. MenuName null
            // gives string.Empty and CreationDateTimeUtc null gives DateTime.MinValue.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.MenuName = MenuName ?? string.Empty;
            csModel.MenuDescription = MenuDescription ?? string.Empty;

            // Defaults are applied only after the explicit values are set, and this call receives
            // the original nullable Code rather than the string cast used above.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext,
                Models.CsMenu.StaticDefaultTargetPersistenceCsDatabaseEnum,
                csModel,
                Code,
                parentCsModel,
                utcNow);
            // Last step: the model is flagged as modified with utcNow, but it is not saved; the
            // caller must add it through the manager.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel? parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string AccessCsConceptCodeAsString = "",
            string MenuNameAsString = "",
            string MenuDescriptionAsString = "",
            string MenuIconTextAsString = "",
            string CsMenuPositionEnumAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "" //if left empty, the system will infer.
        ) {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
            // FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            string Code = CodeAsString;
            ICsMenu? csModel = null;

            //process AddOrUpdate flags.
            bool? isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
            // The true fallback only holds when the flag was given; a null flag is replaced by the
            // lookup result on the next lines.
            bool isNew_processed = isNew ?? true;
            if (isNew == null) {
                // The lookup runs only when the caller left the decision open; its result is kept
                // so the model need not be fetched twice.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A found record whose Id is still Guid.Empty counts as new, e.g. no flag and code
                // "MAIN" absent gives null and so an insert.
                isNew_processed = csModel == null || csModel.Id == Guid.Empty;
            }

            // An insert always starts from a new model, even if the lookup found one; the populate
            // call after this branch is given the model's current Id string, not IdAsString.
            if(isNew_processed) {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    Models.CsMenu.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csModel == null) {
                // Reached only when the caller passed "false", because no lookup has run yet; if
                // no record has that code, csModel stays null and the Id access in the populate
                // call throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            //Populate Properties
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext,
                csModel!,
                utcNow,
                csModel!.Id.ToString(),
                CodeAsString,
                IntegrationCodeAsString,
                PersistenceCsDatabaseEnumAsString,
                CsConceptCodeAsString,
                AccessCsConceptCodeAsString,
                MenuNameAsString,
                MenuDescriptionAsString,
                MenuIconTextAsString,
                CsMenuPositionEnumAsString,
                CreationDateTimeUtcAsString,
                LastModifiedDateTimeUtcAsString,
                IsNewAsString);

            //Mark as modified and save
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel!, utcNow);
            
            //save if new
            if (isNew_processed) {
                // createCsDeviceDataRecords is inverted into the option, so false suppresses the
                // extra data record that adding would otherwise create.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel!, new() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared only after the add has completed, so a failed add leaves the
                // model still flagged new.
                csModel!.IsNew = false;
            }
            else {
                // Existing records are updated in place; the same inverted flag controls the
                // change data record.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel!, new() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // The same instance that was filled and saved is returned, typed as ICsModel.
            return csModel;
        }

        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel? parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsConceptCode,
            string AccessCsConceptCode,
            string MenuName,
            string MenuDescription,
            string MenuIconText,
            CsMenuPositionEnum CsMenuPositionEnum,
            DateTime CreationDateTimeUtc,
            DateTime LastModifiedDateTimeUtc,
            bool? IsNew //if left null, system will infer.
        ) {
            // Same insert-or-update decision as the string version, but with typed arguments and a
            // nullable bool instead of text.
            ICsMenu? csModel = null;

            //process AddOrUpdate flags.
            bool isNew_processed = IsNew ?? true;
            // Only a null IsNew triggers the lookup by code; true forces an insert and false
            // forces an update.
            if (IsNew == null) {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A found record with an empty Id is treated as new, matching the string version.
                isNew_processed = csModel == null || csModel.Id == Guid.Empty;
            }

            // For an insert the lookup result, if any, is replaced by a new model built from the
            // given Id and Code.
            if(isNew_processed) {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    Models.CsMenu.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csModel == null) {
                // IsNew false skips the lookup above, so the record is fetched here; a missing
                // code leaves csModel null and the property assignments below throw
                // NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            //get all guid references, as needed
            Guid CsConceptId = Guid.Empty;
            // Concept codes become Ids through a concept action manager created for this single
            // lookup and disposed by the using block as soon as the Id is returned.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            // The access concept gets its own manager instance, resolved from AccessCsConceptCode
            // the same way as the concept above.
            Guid AccessCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                AccessCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), AccessCsConceptCode);
            }

            //Populate Properties
            if (isNew_processed) csModel.Id = Id;
            // Only a new model takes the caller's Id on the line above; an existing record keeps
            // its stored Id, while every other field here, both timestamps included, is
            // overwritten with the arguments.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.AccessCsConceptId = AccessCsConceptId;
            csModel.MenuName = MenuName;
            csModel.MenuDescription = MenuDescription;
            csModel.MenuIconText = MenuIconText;
            csModel.CsMenuPositionEnum = CsMenuPositionEnum;
            // Timestamps are copied exactly as passed, so DateTime.MinValue arguments are stored
            // unchanged.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            //Mark as modified and save
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel!, utcNow);
            
            //save if new
            if (isNew_processed) {
                // As in the string version, the inverted flag turns off the data record that
                // adding creates, and IsNew is cleared after the add.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel!, new() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel!.IsNew = false;
            }
            else {
                // Updates go through UpdateModelAsync with the change data record controlled by
                // the same flag.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel!, new() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow
        ) {
            // Every local starts at its empty value, so a field missing from the row overwrites
            // the model's value with empty, Guid.Empty or DateTime.MinValue.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string CsConceptCodeAsString = string.Empty;
            string localAccessCsConceptCode = string.Empty;
            string localMenuName = string.Empty;
            string localMenuDescription = string.Empty;
            string localMenuIconText = string.Empty;
            CsMenuPositionEnum localCsMenuPositionEnum = CsMenuPositionEnum.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The as-cast yields null for a model that is not an ICsMenu, which then throws
            // NullReferenceException at the first assignment after the loop.
            ICsMenu populateCsMenu = csModel as ICsMenu;

            CsDataImportTableRowField csDataImportTableRowField;
            // Fields are matched by name in row order; names not listed are ignored, and a name
            // that appears twice keeps the later value.
            for (int tableRowFieldIndex = 0; tableRowFieldIndex < csDataImportTableRow.Fields.Length; tableRowFieldIndex++) {
                csDataImportTableRowField = csDataImportTableRow.Fields[tableRowFieldIndex];
                switch (csDataImportTableRowField.FieldNameAsString) {
                    case nameof(CsMenu.Id):
                        // Each value is converted by the field itself from a type name string, and
                        // the result is unboxed with a cast that throws InvalidCastException if
                        // the returned object has another type.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(CsMenu.Code):
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(CsMenu.IntegrationCode):
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(CsMenu.PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    // The concept is imported by code, not by Id; this name is not a model
                    // property, and the text is turned into a Guid after the loop.
                    case "CsConceptCode":
                        CsConceptCodeAsString = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AccessCsConceptCode":
                        localAccessCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(CsMenu.MenuName):
                        localMenuName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(CsMenu.MenuDescription):
                        localMenuDescription = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(CsMenu.MenuIconText):
                        localMenuIconText = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(CsMenu.CsMenuPositionEnum):
                        localCsMenuPositionEnum = (CsMenuPositionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsMenuPositionEnum");
                        break;
                    case nameof(CsMenu.CreationDateTimeUtc):
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(CsMenu.LastModifiedDateTimeUtc):
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }


//populate csConceptId_CsConceptId
Guid localCsConceptId = Guid.Empty;
// Self-reference case: when the imported code and the default instance's type name both match the
// concept code, the row's own Id is used and no lookup happens.
if (localCode.Value.Equals(Models.CsCodes.CsConcept)
    && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept)) {
    localCsConceptId = localId; //assume that if CsConcept is imported, CsConcept is "REFERRING" self (don't flip object)
}
else {
	// Otherwise the concept code is resolved through a concept manager that exists only for this
	// lookup.
	using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
        localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), CsConceptCodeAsString);
    }
}

//populate accessCsConceptId_CsConceptId
Guid localAccessCsConceptId = Guid.Empty;
// The access concept follows the same self-reference rule as the concept above, using the same
// condition on the imported code.
if (localCode.Value.Equals(Models.CsCodes.CsConcept)
    && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept)) {
    localAccessCsConceptId = localId; //assume that if CsConcept is imported, CsConcept is "REFERRING" self (don't flip object)
}
else {
	// The access concept code is resolved with its own short-lived concept manager.
	using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
        localAccessCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localAccessCsConceptCode);
    }
}



            // All fields are assigned only after both lookups finish, so a failed lookup leaves
            // the model untouched.
            populateCsMenu.Id = localId;
            populateCsMenu.Code = localCode;
            populateCsMenu.IntegrationCode = localIntegrationCode;
            populateCsMenu.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsMenu.CsConceptId = localCsConceptId;
            populateCsMenu.AccessCsConceptId = localAccessCsConceptId;
            populateCsMenu.MenuName = localMenuName;
            populateCsMenu.MenuDescription = localMenuDescription;
            populateCsMenu.MenuIconText = localMenuIconText;
            populateCsMenu.CsMenuPositionEnum = localCsMenuPositionEnum;
            populateCsMenu.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsMenu.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            // The model is marked modified but not saved; persisting it is the caller's job.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMenu, utcNow);
        }

        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string AccessCsConceptCodeAsString = "",
            string MenuNameAsString = "",
            string MenuDescriptionAsString = "",
            string MenuIconTextAsString = "",
            string CsMenuPositionEnumAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "" //if left empty, the system will infer.
        ) {
            // As with the import row, blank inputs still overwrite the model, here with whatever
            // empty value the conversion below returns.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localAccessCsConceptCode = string.Empty;
            string localMenuName = string.Empty;
            string localMenuDescription = string.Empty;
            string localMenuIconText = string.Empty;
            CsMenuPositionEnum localCsMenuPositionEnum = CsMenuPositionEnum.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // A non-menu model gives null here and fails at the assignments below.
            ICsMenu populateCsMenu = csModel as ICsMenu;


            // The helper converts each string by the named type, and the cast unboxes the result,
            // so a returned object of another type throws InvalidCastException.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            // Concept codes stay as text here and are replaced by Guids in the lookups that
            // follow.
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localAccessCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AccessCsConceptCodeAsString);
            localMenuName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MenuNameAsString);
            localMenuDescription = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MenuDescriptionAsString);
            localMenuIconText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MenuIconTextAsString);
            localCsMenuPositionEnum = (CsMenuPositionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsMenuPositionEnum", CsMenuPositionEnumAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

//populate csConceptId_CsConceptId
Guid localCsConceptId = Guid.Empty;
// Same self-reference rule as the import path: a matching code and default instance type name
// reuse the parsed Id.
if (localCode.Value.Equals(Models.CsCodes.CsConcept)
    && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept)) {
    localCsConceptId = localId; //assume that if CsConcept is imported, CsConcept is "REFERRING" self (don't flip object)
}
else {
	// Otherwise the concept code is resolved through a concept manager created and disposed for
	// this one lookup.
	using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
        localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localCsConceptCode);
    }
}

//populate accessCsConceptId_CsConceptId
Guid localAccessCsConceptId = Guid.Empty;
// The access concept follows the same rule, with a separate lookup in the else branch.
if (localCode.Value.Equals(Models.CsCodes.CsConcept)
    && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(Models.CsCodes.CsConcept)) {
    localAccessCsConceptId = localId; //assume that if CsConcept is imported, CsConcept is "REFERRING" self (don't flip object)
}
else {
	// Each lookup gets its own manager instance rather than sharing the one used for the concept
	// above.
	using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
        localAccessCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, Models.CsCodes.CsConcept.ToString(), localAccessCsConceptCode);
    }
}



            // Assignment happens only after all conversions and lookups succeed, so a throwing
            // conversion leaves the model unchanged.
            populateCsMenu.Id = localId;
            populateCsMenu.Code = localCode;
            populateCsMenu.IntegrationCode = localIntegrationCode;
            populateCsMenu.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsMenu.CsConceptId = localCsConceptId;
            populateCsMenu.AccessCsConceptId = localAccessCsConceptId;
            populateCsMenu.MenuName = localMenuName;
            populateCsMenu.MenuDescription = localMenuDescription;
            populateCsMenu.MenuIconText = localMenuIconText;
            populateCsMenu.CsMenuPositionEnum = localCsMenuPositionEnum;
            populateCsMenu.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsMenu.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


            // Marks the model modified with utcNow; AddOrUpdateByStringParametersAsync then marks
            // it again before saving.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMenu, utcNow);
        }

        /// <summary>
        /// Loads both referenced concept objects onto the model in turn, the concept first and the
        /// access concept second; the model must be an ICsMenu or the cast throws.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel) {
            await this.UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsMenu)csModel);
            await this.UpdateAndGetSelected_AccessCsConceptId_CsConceptAsync(csContext, (ICsMenu)csModel);
        }

        /// <summary>
        /// The concept with CsConceptId is fetched by a temporary concept manager, stored on the
        /// model, and returned; the manager is disposed after the return value is read.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsMenu csModelT) {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Same as above for AccessCsConceptId, filling the access selection property.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_AccessCsConceptId_CsConceptAsync(ICsContext csContext, ICsMenu csModelT) {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                csModelT.Selected_AccessCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.AccessCsConceptId);
                return csModelT.Selected_AccessCsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Returns the first failure found; menu rules run only when the base validation passes,
        /// and each check returns straight away, so later rules are not reached.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(
            ICsContext csContext,
            ICsModel csModel,
            ICsValidationResult? csValidationResult
        ) {
            // The base may replace the passed result, so the returned object is the one used from
            // here on.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            // A failed base result goes straight to the final return with its own message.
            if (csValidationResult.ResultIsSuccessful) {
                // optional validations.
                CsMenu csMenu = (CsMenu)csModel;


                    if (csValidationResult.ResultIsSuccessful) {
                        // A null icon counts as empty, e.g. MenuIconText null gives "Icon Not
                        // Specified!".
                        if ((csMenu.MenuIconText ?? string.Empty).Equals(string.Empty)) {
                            csValidationResult.ResultMessage = "Icon Not Specified!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                    if (csValidationResult.ResultIsSuccessful) {
                        // A menu with no access concept (Guid.Empty) is rejected even if every
                        // other field is valid.
                        if (csMenu.AccessCsConceptId.Equals(Guid.Empty)) {
                            csValidationResult.ResultMessage = "Access Concept Not Specified!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                    if (csValidationResult.ResultIsSuccessful) {
                        // The position must be set to a value other than the Empty member.
                        if (csMenu.CsMenuPositionEnum.Equals(CsMenuPositionEnum.Empty)) {
                            csValidationResult.ResultMessage = "Position Not Specified!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }


                if (csValidationResult.ResultIsSuccessful) {
                    if ((csMenu.MenuName ?? string.Empty).ToString().Length < 0) {
                        csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Names longer than 255 characters fail, e.g. a 300-character name with icon,
                    // access concept and position set yields this message.
                    if ((csMenu.MenuName ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csMenu.MenuDescription ?? string.Empty).ToString().Length < 0) {
                        csValidationResult.ResultMessage = "Description Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Descriptions have the same 255-character limit as names.
                    if ((csMenu.MenuDescription ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Description exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Null icon text counts as zero length for this minimum check.
                    if ((csMenu.MenuIconText ?? string.Empty).ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Icon Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Icons longer than 255 characters are rejected.
                    if ((csMenu.MenuIconText ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Icon exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csMenu.AccessCsConceptId.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Access Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Checks the length of the Guid's text form against 36 characters.
                    if (csMenu.AccessCsConceptId.ToString().Length > 36) {
                        csValidationResult.ResultMessage = "Access Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Position length checks measure the enum member's name as returned by
                    // ToString.
                    if (csMenu.CsMenuPositionEnum.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Position Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csMenu.CsMenuPositionEnum.ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Position exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Returned whether it passed or not; callers read ResultIsSuccessful and
            // ResultMessage.
            return csValidationResult;
        }
    }
}
