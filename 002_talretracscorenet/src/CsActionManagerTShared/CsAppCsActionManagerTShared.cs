/*
 * Manages CsApp records on top of a shared action-manager base. It builds new apps, adds or
 * updates them from typed or text values, and fills them from import rows or strings. It also
 * loads their linked concept and language, validates them and applies defaults. Every call goes
 * through CastCsActionManagerT, the injected action manager seen as ICsAppCsActionManagerT, so
 * creation, lookup by code, population, IndicateModificationAsync and add/update all run on that
 * manager. Concept and base-language codes are turned into ids by short-lived concept and language
 * action managers, each disposed after its lookup. The add-or-update paths mark the model modified
 * before AddModelAsync or UpdateModelAsync, and clear IsNew only after an add returns.
 */
namespace talretra.cs.core.net.CsActionManagerTShared;

using Interfaces;
using Models;
using Types;
using Enums;
using Helpers;
using Exceptions;
using Models.Helper;

/// <summary>
/// Specializes the generic base for CsApp. The base supplies CsActionManager and the
/// ValidateAspectsAsync and ApplyDefaultsAsync steps that the overrides below call first.
/// </summary>
public class CsAppCsActionManagerTShared : CsActionManagerTSharedBase<CsApp> {
    # region constructors

        /// <summary>
        /// Hands the action manager to the base unchanged. Nothing here checks that it implements
        /// ICsAppCsActionManagerT, so a wrong type only fails when CastCsActionManagerT is first
        /// read.
        /// </summary>
        public CsAppCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

    # endregion

    # region properties

        /// <summary>
        /// Re-casts on every access instead of caching. The explicit cast throws
        /// InvalidCastException if CsActionManager does not implement ICsAppCsActionManagerT, and
        /// yields null if CsActionManager is null.
        /// </summary>
        protected ICsAppCsActionManagerT CastCsActionManagerT {
            get {
                return (ICsAppCsActionManagerT) CsActionManager;
            }
        }

    # endregion

    # region model aspect member methods

        /// <summary>
        /// Builds an unsaved CsApp. The manager first creates a bare model for the default target
        /// database with the given parent, Id and Code, then the caller's values are copied onto
        /// it. The model is only marked modified, and this method does not add it, so the caller
        /// must persist it.
        /// </summary>
        public async Task<CsApp> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string AppName, Guid BaseCsLanguageId, string VersionName, decimal VersionNumber, bool IsAppOfflineModeAllowed, bool IsAppActive, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null) {
            // The bare model comes back without required aspects; defaults are applied further
            // down, only after the caller's values are in place.
            CsApp csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string) Code, utcNow);
            csModel.AppName = AppName;
            csModel.BaseCsLanguageId = BaseCsLanguageId;
            csModel.VersionName = VersionName;
            csModel.VersionNumber = VersionNumber;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsAppActive = IsAppActive;
            // Null optional arguments are stored as empty or minimum values rather than null. For
            // example, a null CsConceptId becomes Guid.Empty and a null CreationDateTimeUtc
            // becomes DateTime.MinValue.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            // Runs after the caller's values are set; a non-empty BaseCsLanguageId passed in is
            // restored afterward, so the default active language fills it only when the passed
            // id is empty.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string) Code, parentCsModel, utcNow);
            if (BaseCsLanguageId != System.Guid.Empty) {
                csModel.BaseCsLanguageId = BaseCsLanguageId;
            }
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        /// <summary>
        /// Adds or updates an app from text values. When IsNewAsString reads as true, the stored
        /// record is not looked up; a "false" value looks it up by code.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = @"", string CodeAsString = @"", string IntegrationCodeAsString = @"", string CsConceptCodeAsString = @"", string PersistenceCsDatabaseEnumAsString = @"", string AppNameAsString = @"", string BaseCsLanguageCodeAsString = @"", string VersionNameAsString = @"", string VersionNumberAsString = @"", string IsAppOfflineModeAllowedAsString = @"", string IsAppActiveAsString = @"", string CreationDateTimeUtcAsString = @"", string LastModifiedDateTimeUtcAsString = @"", string IsNewAsString = @"") {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new System.Guid(IdAsString);
            // Code is used verbatim, neither trimmed nor converted, both for the lookup and for a
            // newly created model.
            string Code = CodeAsString;
            ICsApp csModel = null;
            // Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
            // spaces. It throws FormatException for anything else, such as "1" or "yes". A blank
            // value starts isNew at true, but the next block then replaces it with the lookup
            // result.
            bool isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : true;
            // Only a blank IsNewAsString asks the store here. For example, blank with a Code no
            // record has gives isNew true; a found record with a non-empty Id gives isNew false
            // and is kept as csModel.
            if (!(!string.IsNullOrWhiteSpace(IsNewAsString))) {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }
            // A true value, or a blank value whose lookup found nothing, creates a new model from
            // the passed Id and Code. A "false" value reaches the else branch instead.
            if (isNew) {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null) {
                // Reached for "false", which skipped the first lookup, so the record is fetched by
                // Code here.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            // Every field except Id is taken from the text values, so an existing record keeps its
            // own Id and is otherwise overwritten field by field, not merged.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, AppNameAsString, BaseCsLanguageCodeAsString, VersionNameAsString, VersionNumberAsString, IsAppOfflineModeAllowedAsString, IsAppActiveAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Called after population and before the add or update, so the modification mark is
            // set on the fully populated model.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew) {
                // createCsDeviceDataRecords is inverted into the Disable flag, so passing false
                // suppresses the data-add record. IsNew is cleared only after AddModelAsync
                // returns, so an exception from the add leaves it set.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else {
                // The same inversion applies to updates: false for createCsDeviceDataRecords sets
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. A null or false IsNew looks the
        /// record up by Code; true skips the lookup.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AppName, string BaseCsLanguageCode, string VersionName, decimal VersionNumber, bool IsAppOfflineModeAllowed, bool IsAppActive, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew) {
            ICsApp csModel = null;
            // A null IsNew starts as true but triggers the code lookup below, which sets isNew
            // from whether a record with a non-empty Id was found. An explicit true or false is
            // used as given.
            bool isNew = IsNew ?? true;
            if (!(IsNew != null)) {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }
            if (isNew) {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string) Code, utcNow);
            }
            else if (csModel == null) {
                // IsNew false skipped the first lookup, so the existing record is fetched by Code
                // here.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            Guid CsConceptId = System.Guid.Empty;
            // Each related code is resolved by a fresh concept or language action manager built
            // from this one and disposed right after the lookup. Both lookups run after the model
            // is chosen and before any field is written.
            using (ICsConceptCsActionManagerT CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            Guid BaseCsLanguageId = System.Guid.Empty;
            using (ICsLanguageCsActionManagerT BaseCsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT)) {
                BaseCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, BaseCsLanguageIdCsLanguageCsActionManagerT, CsCodes.CsLanguage.ToString(), BaseCsLanguageCode);
            }
            // The passed Id is set only on add; a record found by code keeps its own id.
            if (isNew) csModel.Id = Id;
            // Every remaining field, Code included, is overwritten from the arguments on both add
            // and update; nothing is merged with the stored values.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.AppName = AppName;
            csModel.BaseCsLanguageId = BaseCsLanguageId;
            csModel.VersionName = VersionName;
            csModel.VersionNumber = VersionNumber;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsAppActive = IsAppActive;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // The model is marked modified after all fields are set and before it is added or
            // updated.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew) {
                // As in the string path, a false createCsDeviceDataRecords disables the data-add
                // record, and IsNew is cleared only after the add returns.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one import row without saving it. Each field is matched by
        /// exact, case-sensitive name and converted to the named type. Unknown names are ignored, a
        /// repeated name keeps its last value, and a missing one keeps the default set above. For
        /// example, a row with no VersionNumber field leaves 0, and one with no CreationDateTimeUtc
        /// leaves DateTime.MinValue.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow) {
            Guid localId = System.Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localAppName = string.Empty;
            string localBaseCsLanguageCode = string.Empty;
            string localVersionName = string.Empty;
            decimal localVersionNumber = new decimal();
            bool localIsAppOfflineModeAllowed = new bool();
            bool localIsAppActive = new bool();
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // The as-cast gives null when csModel is not an ICsApp. The failure then surfaces only
            // at the first assignment below, after the related-id lookups have already run.
            ICsApp populateCsApp = csModel as ICsApp;
            int fieldsLength = csDataImportTableRow.Fields.Length;
            for (int fieldsLoopIndex = 0; fieldsLoopIndex < fieldsLength; fieldsLoopIndex++) {
                CsDataImportTableRowField fieldsLoopField = csDataImportTableRow.Fields[fieldsLoopIndex];
                switch (fieldsLoopField.FieldNameAsString) {
                    case @"Id":
                    // Each converted value is unboxed with a direct cast, so a value of another
                    // runtime type throws InvalidCastException and stops the loop before any model
                    // field is written.
                    localId = (Guid) fieldsLoopField.GetValueTyped(csContext, true, @"Guid");
                    break;
                    case @"Code":
                    localCode = (CsLongString) fieldsLoopField.GetValueTyped(csContext, true, @"CsLongString");
                    break;
                    case @"IntegrationCode":
                    localIntegrationCode = (CsLongString) fieldsLoopField.GetValueTyped(csContext, true, @"CsLongString");
                    break;
                    case @"CsConceptCode":
                    localCsConceptCode = (string) fieldsLoopField.GetValueTyped(csContext, true, @"string");
                    break;
                    case @"PersistenceCsDatabaseEnum":
                    localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) fieldsLoopField.GetValueTyped(csContext, true, @"CsEnums.CsDatabaseEnum");
                    break;
                    case @"AppName":
                    localAppName = (string) fieldsLoopField.GetValueTyped(csContext, true, @"string");
                    break;
                    case @"BaseCsLanguageCode":
                    localBaseCsLanguageCode = (string) fieldsLoopField.GetValueTyped(csContext, true, @"string");
                    break;
                    case @"VersionName":
                    localVersionName = (string) fieldsLoopField.GetValueTyped(csContext, true, @"string");
                    break;
                    case @"VersionNumber":
                    localVersionNumber = (decimal) fieldsLoopField.GetValueTyped(csContext, true, @"decimal");
                    break;
                    case @"IsAppOfflineModeAllowed":
                    localIsAppOfflineModeAllowed = (bool) fieldsLoopField.GetValueTyped(csContext, true, @"bool");
                    break;
                    case @"IsAppActive":
                    localIsAppActive = (bool) fieldsLoopField.GetValueTyped(csContext, true, @"bool");
                    break;
                    case @"CreationDateTimeUtc":
                    localCreationDateTimeUtc = (DateTime) fieldsLoopField.GetValueTyped(csContext, true, @"DateTime");
                    break;
                    case @"LastModifiedDateTimeUtc":
                    localLastModifiedDateTimeUtc = (DateTime) fieldsLoopField.GetValueTyped(csContext, true, @"DateTime");
                    break;
                }
            }
            Guid localCsConceptId = System.Guid.Empty;
            // The row's own Id is used directly, with no lookup, when its Code equals
            // CsCodes.CsConcept and the manager's DefaultInstance type carries that name.
            // Otherwise the concept code is resolved through a short-lived concept action manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name).Equals(CsCodes.CsConcept)) {
                localCsConceptId = localId;
            }
            else {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localBaseCsLanguageId = System.Guid.Empty;
            // Uses the same test as the concept id, so in that case the base language id is also
            // set to the row's own Id rather than looked up by BaseCsLanguageCode.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name).Equals(CsCodes.CsConcept)) {
                localBaseCsLanguageId = localId;
            }
            else {
                using (ICsLanguageCsActionManagerT localBaseCsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT)) {
                    localBaseCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localBaseCsLanguageIdCsLanguageCsActionManagerT, CsCodes.CsLanguage.ToString(), localBaseCsLanguageCode);
                }
            }
            // Unlike AddOrUpdateByParametersAsync, Id is overwritten too, so a row with no Id
            // field leaves the model with Guid.Empty.
            populateCsApp.Id = localId;
            populateCsApp.Code = localCode;
            populateCsApp.IntegrationCode = localIntegrationCode;
            populateCsApp.CsConceptId = localCsConceptId;
            populateCsApp.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsApp.AppName = localAppName;
            populateCsApp.BaseCsLanguageId = localBaseCsLanguageId;
            populateCsApp.VersionName = localVersionName;
            populateCsApp.VersionNumber = localVersionNumber;
            populateCsApp.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            populateCsApp.IsAppActive = localIsAppActive;
            populateCsApp.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsApp.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Only marks the model modified; adding or updating it is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsApp, utcNow);
        }

        /// <summary>
        /// String counterpart of the import-row method. Each argument, blank or not, is converted
        /// by CsModelHelper.GetValueTyped to its type, and all fields, Id included, are
        /// overwritten. AddOrUpdateByStringParametersAsync reaches this logic through the manager
        /// and passes the model's own Id as IdAsString.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = @"", string CodeAsString = @"", string IntegrationCodeAsString = @"", string CsConceptCodeAsString = @"", string PersistenceCsDatabaseEnumAsString = @"", string AppNameAsString = @"", string BaseCsLanguageCodeAsString = @"", string VersionNameAsString = @"", string VersionNumberAsString = @"", string IsAppOfflineModeAllowedAsString = @"", string IsAppActiveAsString = @"", string CreationDateTimeUtcAsString = @"", string LastModifiedDateTimeUtcAsString = @"", string IsNewAsString = @"") {
            Guid localId = System.Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localAppName = string.Empty;
            string localBaseCsLanguageCode = string.Empty;
            string localVersionName = string.Empty;
            bool localIsAppOfflineModeAllowed = new bool();
            bool localIsAppActive = new bool();
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            ICsApp populateCsApp = csModel as ICsApp;
            // Conversions run in parameter order, and each result is unboxed with a direct cast. A
            // bad value throws here, before any field of the model is touched.
            localId = (Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, @"Guid", IdAsString);
            localCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true, @"CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true, @"CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, @"string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, @"CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localAppName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, @"string", AppNameAsString);
            localBaseCsLanguageCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, @"string", BaseCsLanguageCodeAsString);
            localVersionName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, @"string", VersionNameAsString);
            decimal localVersionNumber = (decimal) csContext.CsModelHelper.GetValueTyped(csContext, true, @"decimal", VersionNumberAsString);
            localIsAppOfflineModeAllowed = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, @"bool", IsAppOfflineModeAllowedAsString);
            localIsAppActive = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, @"bool", IsAppActiveAsString);
            localCreationDateTimeUtc = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, @"DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true, @"DateTime", LastModifiedDateTimeUtcAsString);
            Guid localCsConceptId = System.Guid.Empty;
            // Same self-reference test as the import path: a Code equal to CsCodes.CsConcept,
            // under a manager whose DefaultInstance type has that name, takes the parsed Id as
            // both related ids.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name).Equals(CsCodes.CsConcept)) {
                localCsConceptId = localId;
            }
            else {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localBaseCsLanguageId = System.Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name).Equals(CsCodes.CsConcept)) {
                localBaseCsLanguageId = localId;
            }
            else {
                using (ICsLanguageCsActionManagerT localBaseCsLanguageIdCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT)) {
                    localBaseCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localBaseCsLanguageIdCsLanguageCsActionManagerT, CsCodes.CsLanguage.ToString(), localBaseCsLanguageCode);
                }
            }
            // Writes happen only after every conversion and lookup has succeeded, so a failure
            // above leaves the model unchanged.
            populateCsApp.Id = localId;
            populateCsApp.Code = localCode;
            populateCsApp.IntegrationCode = localIntegrationCode;
            populateCsApp.CsConceptId = localCsConceptId;
            populateCsApp.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsApp.AppName = localAppName;
            populateCsApp.BaseCsLanguageId = localBaseCsLanguageId;
            populateCsApp.VersionName = localVersionName;
            populateCsApp.VersionNumber = localVersionNumber;
            populateCsApp.IsAppOfflineModeAllowed = localIsAppOfflineModeAllowed;
            populateCsApp.IsAppActive = localIsAppActive;
            populateCsApp.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsApp.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsApp, utcNow);
        }

    # endregion

    # region crud member methods

        /// <summary>
        /// Finds the app whose Code equals the context's SystemCode, passing
        /// initSelectedAndUiProperties through to the lookup. An exit entry is logged at warning
        /// level whether or not a record came back.
        /// </summary>
        public async Task<ICsApp> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties) {
            CsApp csApp = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, csContext.SystemCode, initSelectedAndUiProperties);
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelTByCsContextAsync", "EXITING", null);
            return csApp;
        }

    # endregion

    # region action member methods

        /// <summary>
        /// Loads the linked concept and then the base language into the model's Selected_
        /// properties, one after the other. The cast throws InvalidCastException if csModel is not
        /// an ICsApp.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel) {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsApp) csModel);
            await UpdateAndGetSelected_BaseCsLanguageId_CsLanguageAsync(csContext, (ICsApp) csModel);
        }

        /// <summary>
        /// Fetches by the model's current CsConceptId, so the id must be set first. The fetched
        /// concept is stored on the model and returned; the temporary manager is disposed when the
        /// using block exits, after the return value is read.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsApp csModelT) {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Same pattern for BaseCsLanguageId. A language id changed later is not reflected in
        /// Selected_BaseCsLanguageId_CsLanguage until this runs again.
        /// </summary>
        public async Task<CsLanguage> UpdateAndGetSelected_BaseCsLanguageId_CsLanguageAsync(ICsContext csContext, ICsApp csModelT) {
            using (ICsLanguageCsActionManagerT genericCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT)) {
                csModelT.Selected_BaseCsLanguageId_CsLanguage = await genericCsLanguageCsActionManagerT.GetModelTAsync(csContext, csModelT.BaseCsLanguageId, false);
                return csModelT.Selected_BaseCsLanguageId_CsLanguage;
            }
        }

    # endregion

    # region validate aspects member methods

        /// <summary>
        /// Runs the base checks first and returns their result untouched if they fail. The App
        /// checks then run in a fixed order and stop at the first failure, so one message is
        /// reported. For example, an app with an empty AppName and a zero VersionNumber reports
        /// only "App Name Not Specified!". The same result object is mutated and returned.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult) {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful) {
                // A direct cast: a model that is not a CsApp throws InvalidCastException instead
                // of producing a failed result.
                CsApp csModelT = ((CsApp) (csModel));
                if (csValidationResult.ResultIsSuccessful) {
                    // Null and empty names are treated alike through the coalesce. A name made
                    // only of spaces is not empty and passes.
                    if ((csModelT.AppName ?? string.Empty).Equals(string.Empty)) {
                        csValidationResult.ResultMessage = "App Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.VersionName ?? string.Empty).Equals(string.Empty)) {
                        csValidationResult.ResultMessage = "Version Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // A language id of Guid.Empty, whether never set or not resolved from a code,
                    // fails validation here.
                    if (csModelT.BaseCsLanguageId.Equals(System.Guid.Empty)) {
                        csValidationResult.ResultMessage = "Base Language Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The int 0 converts to decimal for the comparison, so any zero such as 0.00
                    // fails; negative version numbers pass.
                    if (csModelT.VersionNumber.Equals(0)) {
                        csValidationResult.ResultMessage = "Version Number Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.AppName ?? string.Empty).ToString().Length < 1) {
                        csValidationResult.ResultMessage = "App Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The bound is inclusive: a 255-character name passes and a 256-character name
                    // fails. VersionName below uses the same limit.
                    if ((csModelT.AppName ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "App Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.VersionName ?? string.Empty).ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Version Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.VersionName ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Version Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.BaseCsLanguageId.ToString()).Length < 1) {
                        csValidationResult.ResultMessage = "Base Language Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.BaseCsLanguageId.ToString()).Length > 36) {
                        csValidationResult.ResultMessage = "Base Language exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.VersionNumber.ToString()).Length < 1) {
                        csValidationResult.ResultMessage = "Version Number Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.VersionNumber.ToString()).Length > 255) {
                        csValidationResult.ResultMessage = "Version Number exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.IsAppOfflineModeAllowed.ToString()).Length < 1) {
                        csValidationResult.ResultMessage = "Offline Mode Allowed ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.IsAppOfflineModeAllowed.ToString()).Length > 5) {
                        csValidationResult.ResultMessage = "Offline Mode Allowed ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.IsAppActive.ToString()).Length < 1) {
                        csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csModelT.IsAppActive.ToString()).Length > 5) {
                        csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Reached when every App check passed, or when the base checks had already failed.
            return csValidationResult;
        }
    # endregion

    # region default applicator(s)

        /// <summary>
        /// Runs the base defaults first, then requires a CsApp whose IsIdNotEmpty returns true. A
        /// model of another type, or one failing that check, throws CsBreakoutException with the
        /// same type message. An active default language with a non-empty Id then overwrites
        /// BaseCsLanguageId; if none is found, the existing value stays.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null) {
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);
            var csAppModel = csModel as CsApp;
            if (!(csAppModel?.IsIdNotEmpty() == true)) {
                throw new CsBreakoutException("csModel is not of type CsApp!");
            }
            // The language manager is built from this manager and disposed when the block ends,
            // even if the query throws.
            using (var baseCsLanguageCsActionManagerT = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT)) {
                var baseCsLanguage = await baseCsLanguageCsActionManagerT.GetByIsActiveTrueAndIsDefaultTrueAsync(csContext);
                if (baseCsLanguage != null && baseCsLanguage.IsIdNotEmpty()) {
                    csAppModel.BaseCsLanguageId = baseCsLanguage.Id;
                }
            }
        }

        #endregion

    # region enum type convenience methods

        /// <summary>
        /// Uses AppName as the list label and returns it as an already completed task. A model that
        /// is not a CsApp throws InvalidCastException, and a null AppName is returned as null.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel) {
            CsApp csModelT = (CsApp) csModel;
            return System.Threading.Tasks.Task.FromResult(csModelT.AppName);
        }

    # endregion

}
