/*
 * Creates, imports, updates and validates CsValidationResult records on top of a shared action
 * manager, reaching its type-specific operations through a cast to
 * ICsValidationResultCsActionManagerT. The add-or-update methods look for an existing record by
 * Code. If none is found they build a new model, then fill in the fields, mark the model modified,
 * and either add or update it through the manager. Related concept codes are turned into Guid keys
 * by a short-lived concept action manager that is disposed after each lookup, and the same kind of
 * manager loads the selected concept objects back onto the model. Validation runs the base checks
 * first and then stops at the first failing field rule.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;

using GalaSoft.MvvmLight.Command;

using talretra.cs.core.net;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Every typed operation goes through the action manager handed to the base constructor. This
    /// class adds the CsValidationResult field handling, the concept code lookups and the field
    /// rules on top of it.
    /// </summary>
    public class CsValidationResultCsActionManagerTShared : CsActionManagerTSharedBase<CsValidationResult>
    {
        /// <summary>
        /// The list name is the record's Id in Guid string form, returned as an already completed
        /// task. A model that is not a CsValidationResult makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsValidationResult)csModel).Id.ToString());
        }

        /// <summary>
        /// The cast is repeated on each access. A manager that does not implement
        /// ICsValidationResultCsActionManagerT therefore fails with InvalidCastException at the
        /// first call that uses this property, not in the constructor.
        /// </summary>
        protected ICsValidationResultCsActionManagerT CastCsActionManagerT => (ICsValidationResultCsActionManagerT)CsActionManager;

        // Constructor

        public CsValidationResultCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        { 
        }

        // Special CRUD Methods

        public async Task<CsValidationResult> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel, 
            bool createCsDeviceDataRecords, 
            System.DateTime? utcNow,
            System.Guid ValidatingCsConceptId, 
            string ResultMessage, 
            System.Guid ValidatingId, 
            bool IsCompleted, 
            bool ResultIsSuccessful, 
            // the above fields are required, the following default if not specified
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            System.Guid? Id = null,
            System.Guid? CsConceptId = null, 
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            System.DateTime? CreationDateTimeUtc = null,
            System.DateTime? LastModifiedDateTimeUtc = null
            )
        { 
            // The blank model comes from the manager with the default target database, the parent,
            // and the optional Id and Code. The required values passed in are written only
            // afterwards, over whatever this call put in those fields.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, 
                parentCsModel, 
                Id, 
                Code, 
                utcNow
                );
            // The five required values are copied as given, with no check here. An empty
            // ResultMessage or a Guid.Empty id passes through and is only rejected later by
            // ValidateAspectsAsync.
            csModel.ValidatingCsConceptId = ValidatingCsConceptId;
            csModel.ResultMessage = ResultMessage;
            csModel.ValidatingId = ValidatingId;
            csModel.IsCompleted = IsCompleted;
            csModel.ResultIsSuccessful = ResultIsSuccessful;

            // Each optional argument left null falls back to an empty value: CsLongString.Empty,
            // Guid.Empty, the Empty database enum, or DateTime.MinValue for either timestamp. For
            // example, passing only CreationDateTimeUtc leaves LastModifiedDateTimeUtc at
            // DateTime.MinValue at this point.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults are applied after all fields are set, so the manager sees both the caller's
            // values and the fallbacks. It receives the original Code argument, which may still be
            // null.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext,
                CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum,
                csModel,
                Code,
                parentCsModel,
                utcNow
                );

            // The model is marked modified with the same utcNow used to create it.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // The model is returned without being added to storage; saving it is left to the
            // caller.
            return csModel;
        }

        /// <summary>
        /// Takes every field as text, decides between insert and update, and persists the record
        /// through the manager. createCsDeviceDataRecords is inverted into the options, so passing
        /// false sets DisableCreateDataAddModel or DisableCreateDataChangeModel to true.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ValidatingCsConceptCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ResultMessageAsString = "",
            string ValidatingIdAsString = "",
            string IsCompletedAsString = "",
            string ResultIsSuccessfulAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
            )
        {      
            // A blank IdAsString gives Guid.Empty. A malformed string makes the Guid constructor
            // throw FormatException before anything is looked up.
            System.Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? System.Guid.Empty : new Guid(IdAsString);
            // Code stays raw text. It is the lookup key and is also handed unconverted to a newly
            // built model.
            string Code = CodeAsString;

            CsValidationResult csModel = null;
            // A blank IsNewAsString counts as new for the moment. Other text goes through
            // Convert.ToBoolean, which accepts only true or false in any letter case and throws
            // FormatException otherwise.
            bool isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : true;
            // The store is searched by Code unless the caller explicitly said true. Blank or false
            // text with a Code that finds a record with a non-empty Id leads to an update. Blank
            // text with no match leads to an insert. True skips the search and always inserts,
            // even when a record with that Code exists.
            if (string.IsNullOrWhiteSpace(IsNewAsString) || !isNew)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code);
                // A found record whose Id is Guid.Empty is treated as missing.
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }

            // When a model is built here, any record returned by the lookup is discarded. That
            // only happens when its Id was Guid.Empty.
            if (isNew)
            { 
                // The new model gets the Id parsed above, which is Guid.Empty when IdAsString was
                // blank.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, 
                    parentCsModel, 
                    Id, 
                    Code, 
                    utcNow
                    );
            }

            // Every field but Id, which the record keeps, is overwritten from the strings, and on
            // an existing record too. Blank strings are converted by GetValueTyped rather than
            // skipped.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext,
                csModel,
                utcNow,
                csModel.Id.ToString(),
                CodeAsString,
                IntegrationCodeAsString,
                ValidatingCsConceptCodeAsString,
                CsConceptCodeAsString,
                PersistenceCsDatabaseEnumAsString,
                ResultMessageAsString,
                ValidatingIdAsString,
                IsCompletedAsString,
                ResultIsSuccessfulAsString,
                CreationDateTimeUtcAsString,
                LastModifiedDateTimeUtcAsString,
                IsNewAsString
                );

            // The modification mark is made after the fields are populated and before the add or
            // update, so it is made on the final values.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {   
                // A false createCsDeviceDataRecords becomes DisableCreateDataAddModel = true.
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csModel,
                    new CsAddModelOptions { DisableCreateDataAddModel = !(createCsDeviceDataRecords)}
                    );
                // IsNew is cleared only after AddModelAsync returns. If the add throws, the model
                // keeps its previous IsNew value.
                csModel.IsNew = false;
            }
            else
            {
                // An existing record is updated in place, with the inverted flag passed as
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csModel,
                    new CsUpdateModelOptions { DisableCreateDataChangeModel = !(createCsDeviceDataRecords) }
                    );
            }
            // The returned object is the model that was added or updated, typed as ICsModel.
            return csModel;
        }
        
        /// <summary>
        /// Typed counterpart of the string overload. The two related concepts arrive as codes and
        /// are resolved to ids here, and every other field is assigned directly without conversion.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            System.DateTime? utcNow,
            System.Guid Id,
            CsLongString Code,
            CsLongString IntegrationCode,
            string ValidatingCsConceptCode,
            string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ResultMessage,
            System.Guid ValidatingId,
            bool IsCompleted,
            bool ResultIsSuccessful,
            System.DateTime CreationDateTimeUtc,
            System.DateTime LastModifiedDateTimeUtc,
            bool? IsNew
            )
        {
            CsValidationResult csModel = null;
            bool isNew = IsNew ?? true; // honor IsNew being passed in on call if not null
            // Only an explicit true skips the lookup by Code. With null or false the search result
            // decides, so IsNew set to false with an unknown Code still inserts a new record.
            if (IsNew == null || !isNew)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(
                    csContext,
                    Code);
                isNew = (csModel == null || csModel.Id == System.Guid.Empty);
            }

            if (isNew)
            { 
                // The passed Id reaches a new model twice: through this call and again by the
                // explicit assignment further down.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, 
                    parentCsModel, 
                    Id, 
                    Code, 
                    utcNow
                    );
            }

            // The validating concept code is resolved to its Guid by a concept action manager
            // created for this one lookup. The using block disposes it as soon as the awaited
            // lookup finishes.
            System.Guid ValidatingCsConceptId = System.Guid.Empty;
            using (var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                ValidatingCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync (
                    csContext, localValidatingCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ValidatingCsConceptCode);
            }

            // The second concept code is resolved the same way with its own manager. The two
            // lookups run one after the other, not in parallel.
            System.Guid CsConceptId = System.Guid.Empty;
            using (var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync (
                    csContext, localValidatingCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            // All fields are assigned as given, including Code and the timestamps. The passed Id
            // is used only for a new record; an existing one keeps its stored Id.
            if (isNew) csModel.Id = Id;
            // Code, IntegrationCode and both timestamps are overwritten on update too. Passing
            // DateTime.MinValue as CreationDateTimeUtc for an existing record therefore replaces
            // its stored creation time.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.ValidatingCsConceptId = ValidatingCsConceptId;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ResultMessage = ResultMessage;
            csModel.ValidatingId = ValidatingId;
            csModel.IsCompleted = IsCompleted;
            csModel.ResultIsSuccessful = ResultIsSuccessful;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // The modification call sees the fields exactly as assigned above and runs before the
            // add or update.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {   
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csModel,
                    new CsAddModelOptions { DisableCreateDataAddModel = !(createCsDeviceDataRecords)}
                    );
                // As in the string overload, IsNew turns false only after the add has completed.
                csModel.IsNew = false;
            }
            else
            {
                // An update uses DisableCreateDataChangeModel, the counterpart of the add flag.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csModel,
                    new CsUpdateModelOptions { DisableCreateDataChangeModel = !(createCsDeviceDataRecords) }
                    );
            }
            return csModel;
        }

        /// <summary>
        /// Fills a model from one import row by matching each field's name. Columns with other
        /// names are ignored. When a name appears more than once, each occurrence is converted and
        /// the last one wins.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext, 
            ICsModel csModel, 
            System.DateTime? utcNow, // For consistency of composition, similar to DateTime.UtcNow but no passing in changes each time desired
            CsDataImportTableRow csDataImportTableRow
            )
        {
            // Each local starts at the empty value that is written to the model when the row has
            // no column for it. A row lacking CreationDateTimeUtc, for example, sets that property
            // to DateTime.MinValue.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localValidatingCsConceptCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localResultMessage = string.Empty;
            System.Guid localValidatingId = System.Guid.Empty; // caution when not of parent Type, this could be Empty, but would be required
            bool localIsCompleted = false;
            bool localResultIsSuccessful = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // csModel must implement ICsValidationResult. Otherwise the as cast yields null and
            // the first property assignment below throws NullReferenceException, after the concept
            // lookups have already run.
            var populateCsValidationResult = csModel as ICsValidationResult;

            // The field count is read once, before the loop. A null Fields array throws
            // NullReferenceException here.
            int fieldIndex, fieldsCount = csDataImportTableRow.Fields.Length;
            for (fieldIndex = 0; fieldIndex < fieldsCount; fieldIndex++)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[fieldIndex];
                // Names are compared exactly and case-sensitively with the property names. The two
                // concept columns use literal names because the model stores ids, not codes.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(CsValidationResult.Id):
                        // GetValueTyped is asked for the named type and its result is unboxed. A
                        // value of another type makes the cast throw InvalidCastException.
                        localId = (System.Guid)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "Guid");
                        break;
                    case nameof(CsValidationResult.Code):
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "CsLongString");
                        break;
                    case nameof(CsValidationResult.IntegrationCode):
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "CsLongString");
                        break;
                    // This code is kept only for the lookup below and is never stored on the
                    // model.
                    case "ValidatingCsConceptCode":
                        localValidatingCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case nameof(CsValidationResult.PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case nameof(CsValidationResult.ResultMessage):
                        localResultMessage = (string)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case nameof(CsValidationResult.ValidatingId):
                        localValidatingId = (System.Guid)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "Guid");
                        break;
                    case nameof(CsValidationResult.IsCompleted):
                        localIsCompleted = (bool)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "bool");
                        break;
                    case nameof(CsValidationResult.ResultIsSuccessful):
                        localResultIsSuccessful = (bool)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "bool");
                        break;
                    case nameof(CsValidationResult.CreationDateTimeUtc):
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "DateTime");
                        break;
                    case nameof(CsValidationResult.LastModifiedDateTimeUtc):
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(
                            csContext, true, "DateTime");
                        break;
                }
            }

            var validatingCsConceptId = System.Guid.Empty; 
            // The row's own Id becomes the concept id, with no lookup, only when the row's Code
            // equals CsCodes.CsConcept and the manager's default instance has that type name. In
            // every other case the code column is resolved through a concept manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                validatingCsConceptId = localId;
            }
            else
            { 
                // The manager is disposed in the finally block, so it is released even when the
                // lookup throws.
                var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                { 
                    validatingCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localValidatingCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localValidatingCsConceptCode);
                }
                finally
                {
                    if (localValidatingCsConceptIdCsConceptCsActionManagerT != null)
                        localValidatingCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }

            var csConceptId = System.Guid.Empty; 
            // The same test is evaluated again for the second concept id. When it holds, both ids
            // end up equal to the row's Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                csConceptId = localId;
            }
            else
            { 
                var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                { 
                    csConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localValidatingCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
                }
                finally
                {
                    if (localValidatingCsConceptIdCsConceptCsActionManagerT != null)
                        localValidatingCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }

            // All twelve properties are overwritten, Id included. Values already on the model are
            // replaced either by the row's values or by the empty defaults.
            populateCsValidationResult.Id = localId;
            populateCsValidationResult.Code = localCode;
            populateCsValidationResult.IntegrationCode = localIntegrationCode;
            populateCsValidationResult.ValidatingCsConceptId = validatingCsConceptId;
            populateCsValidationResult.CsConceptId = csConceptId;
            populateCsValidationResult.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsValidationResult.ResultMessage = localResultMessage;
            populateCsValidationResult.ValidatingId = localValidatingId;
            populateCsValidationResult.IsCompleted = localIsCompleted;
            populateCsValidationResult.ResultIsSuccessful = localResultIsSuccessful;
            populateCsValidationResult.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsValidationResult.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // The model is marked modified but not saved.
            await CastCsActionManagerT.IndicateModificationAsync (csContext, populateCsValidationResult, utcNow);
        }

        /// <summary>
        /// Does the same work as the import row method but from named string arguments. Every field
        /// is converted whether or not a value was supplied, so each omitted argument reaches
        /// GetValueTyped as an empty string.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext, 
            ICsModel csModel, 
            System.DateTime? utcNow, // For consistency of composition, similar to DateTime.UtcNow but no passing in changes each time desired
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ValidatingCsConceptCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ResultMessageAsString = "",
            string ValidatingIdAsString = "",
            string IsCompletedAsString = "",
            string ResultIsSuccessfulAsString = "",
            string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = ""
            )
        {
            // Start all DataProperties and StandardProperties declararions
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localValidatingCsConceptCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localResultMessage = string.Empty;
            System.Guid localValidatingId = System.Guid.Empty; // caution when not of parent Type, this could be Empty, but would be required
            bool localIsCompleted = false;
            bool localResultIsSuccessful = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // End all DataProperties and StandardProperties declararions

            var populateCsValidationResult = csModel as ICsValidationResult;

            // Start all DataProperties and StandardProperties assignment/defaulting

            localId = (Guid)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "Guid", 
                IdAsString);

            // The stored Code is this converted CsLongString. AddOrUpdateByStringParametersAsync
            // searched with the raw CodeAsString before calling here.
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "CsLongString", 
                CodeAsString);

            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "CsLongString", 
                IntegrationCodeAsString);

            // Both concept codes stay strings. They are used only for the lookups below and never
            // stored on the model.
            localValidatingCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "string", 
                ValidatingCsConceptCodeAsString);

            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "string", 
                CsConceptCodeAsString);

            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "CsEnums.CsDatabaseEnum", 
                PersistenceCsDatabaseEnumAsString);

            localResultMessage = (string)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "string", 
                ResultMessageAsString);

            // ValidatingId is converted from text directly and is not looked up by code like the
            // two concept ids.
            localValidatingId = (Guid)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "Guid", 
                ValidatingIdAsString);

            localIsCompleted = (bool)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "bool", 
                IsCompletedAsString);

            localResultIsSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "bool", 
                ResultIsSuccessfulAsString);

            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "DateTime", 
                CreationDateTimeUtcAsString);

            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(
                csContext, true, "DateTime", 
                LastModifiedDateTimeUtcAsString);

            // Start Foreign Keys logic, extra fields and assignment, not directly in CsDataModel
            var validatingCsConceptId = System.Guid.Empty; 
            // The same self-reference rule as for import rows: a record coded CsConcept, handled
            // by a concept manager, gets its own converted Id as both concept ids.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                validatingCsConceptId = localId;
            }
            else
            { 
                // Each lookup gets its own concept manager, disposed in the finally block even
                // when the lookup throws.
                var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                { 
                    validatingCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localValidatingCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localValidatingCsConceptCode);
                }
                finally
                {
                    if (localValidatingCsConceptIdCsConceptCsActionManagerT != null)
                        localValidatingCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }

            var csConceptId = System.Guid.Empty; 
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                csConceptId = localId;
            }
            else
            { 
                var localValidatingCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                { 
                    csConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(
                        csContext,
                        localValidatingCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
                }
                finally
                {
                    if (localValidatingCsConceptIdCsConceptCsActionManagerT != null)
                        localValidatingCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }
            // End Foriegn Keys logic, extra fields and assignment, not directly in CsDataModel

            populateCsValidationResult.Id = localId;
            // Every property, Id included, is overwritten. AddOrUpdateByStringParametersAsync
            // passes the model's own Id string, so an existing record keeps its Id.
            populateCsValidationResult.Code = localCode;
            populateCsValidationResult.IntegrationCode = localIntegrationCode;
            populateCsValidationResult.ValidatingCsConceptId = validatingCsConceptId;
            populateCsValidationResult.CsConceptId = csConceptId;
            populateCsValidationResult.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsValidationResult.ResultMessage = localResultMessage;
            populateCsValidationResult.ValidatingId = localValidatingId;
            populateCsValidationResult.IsCompleted = localIsCompleted;
            populateCsValidationResult.ResultIsSuccessful = localResultIsSuccessful;
            populateCsValidationResult.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsValidationResult.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // End all DataProperties and StandardProperties assignment/defaulting

            await CastCsActionManagerT.IndicateModificationAsync (csContext, populateCsValidationResult, utcNow);
        }

        /// <summary>
        /// Loads both related concept objects onto the model from its current ids, the validating
        /// concept first. The cast throws InvalidCastException if csModel is not an
        /// ICsValidationResult.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(
            ICsContext csContext, 
            ICsModel csModel
            )
        {
            // Start Foreign Keys
            await UpdateAndGetSelected_ValidatingCsConceptId_CsConceptAsync(
                csContext, 
                (ICsValidationResult)csModel);

            // Starts only after the first load has completed, because each await finishes before
            // the next call.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(
                csContext, 
                (ICsValidationResult)csModel);
            // End Foreign Keys
        }

        // Start Foreign Key CRUD Methods

        public async Task<CsConcept> UpdateAndGetSelected_ValidatingCsConceptId_CsConceptAsync(
            ICsContext csContext, 
            ICsValidationResult csModelT
            )
        { 
            // A fresh concept manager fetches the concept by ValidatingCsConceptId. The result is
            // stored on the model and also returned, and the manager is disposed when the using
            // block ends.
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            { 
                csModelT.Selected_ValidatingCsConceptId_CsConcept = 
                    await genericCsConceptCsActionManagerT.GetModelTAsync(
                        csContext, csModelT.ValidatingCsConceptId); // just by the ValidatingCsConceptId
                return csModelT.Selected_ValidatingCsConceptId_CsConcept;
            }
        }

        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext, 
            ICsValidationResult csModelT
            )
        { 
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            { 
                // Whatever GetModelTAsync returns for this id, including for Guid.Empty, is stored
                // unchanged in the property.
                csModelT.Selected_CsConceptId_CsConcept = 
                    await genericCsConceptCsActionManagerT.GetModelTAsync(
                        csContext, csModelT.CsConceptId); // just by the CsConceptId
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        // End Foreign Key CRUD Methods

        // Start Aspects Transformations and Aspects Validations

        // Start Transformations
        // End Transformations

        // Start Validations

        public override async Task<ICsValidationResult> ValidateAspectsAsync (
            ICsContext csContext, 
            ICsModel csModel,
            ICsValidationResult csValidationResult)
        {
            // Base validation runs first. If it has already failed, the result is returned
            // unchanged and none of the field rules below run.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
               // The model being checked and csValidationResult are separate objects. The rules
               // read the model and write their message to the result. Any model that is not a
               // CsValidationResult throws InvalidCastException here.
               var localCsModel = (CsValidationResult)csModel;

               if (csValidationResult.ResultIsSuccessful) // IsRequired
               { 
                   // A null ResultMessage is treated as empty, so both null and an empty string
                   // fail with the Not Specified message. Text made only of whitespace passes this
                   // check.
                   if ((localCsModel.ResultMessage ?? String.Empty).Equals(String.Empty))
                   { 
                       csValidationResult.ResultMessage = "ResultMessage Not Specified!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // IsRequired
               { 
                   // Guid.Empty counts as not specified, here and for ValidatingId below.
                   if (localCsModel.ValidatingCsConceptId.Equals(System.Guid.Empty))
                   { 
                       csValidationResult.ResultMessage = "ValidatingCsConceptId Not Specified!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // IsRequired
               { 
                   if (localCsModel.ValidatingId.Equals(System.Guid.Empty))
                   { 
                       csValidationResult.ResultMessage = "ValidatingId Not Specified!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               // Empty messages were already rejected above, so any message reaching this check
               // has at least one character.
               if (csValidationResult.ResultIsSuccessful) // CharacterMinimum
               { 
                   if ((localCsModel.ResultMessage ?? String.Empty).ToString().Length < 1)
                   { 
                       csValidationResult.ResultMessage = "ResultMessage Does not meet minimum number of characters!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMaximum
               { 
                   // The upper limit is 255 characters: a message of 255 characters passes and one
                   // of 256 fails.
                   if ((localCsModel.ResultMessage ?? String.Empty).ToString().Length > 255)
                   { 
                       csValidationResult.ResultMessage = "ResultMessage exceeds the maximum number of characters allowed!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMinimum
               { 
                   // A Guid's default string form is 32 hex digits plus four hyphens, 36
                   // characters in all, so this check and the next pass for every Guid value.
                   if (localCsModel.ValidatingCsConceptId.ToString().Length < 1)
                   { 
                       csValidationResult.ResultMessage = "ValidatingCsConceptId Does not meet minimum number of characters!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMaximum
               { 
                   if (localCsModel.ValidatingCsConceptId.ToString().Length > 36)
                   { 
                       csValidationResult.ResultMessage = "ValidatingCsConceptId exceeds the maximum number of characters allowed!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMinimum
               { 
                   // ValidatingId is held to the same 1 to 36 character bounds, which its Guid
                   // string always meets.
                   if (localCsModel.ValidatingId.ToString().Length < 1)
                   { 
                       csValidationResult.ResultMessage = "ValidatingId Does not meet minimum number of characters!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMaximum
               { 
                   if (localCsModel.ValidatingId.ToString().Length > 36)
                   { 
                       csValidationResult.ResultMessage = "ValidatingId exceeds the maximum number of characters allowed!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMinimum
               { 
                   // bool.ToString gives True (4 characters) or False (5), so both values fall
                   // inside the 1 to 5 range checked here and in the next check.
                   if (localCsModel.IsCompleted.ToString().Length < 1)
                   { 
                       csValidationResult.ResultMessage = "IsCompleted Does not meet minimum number of characters!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMaximum
               { 
                   if (localCsModel.IsCompleted.ToString().Length > 5)
                   { 
                       csValidationResult.ResultMessage = "IsCompleted exceeds the maximum number of characters allowed!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMinimum
               { 
                   // This reads the model's own ResultIsSuccessful field, not the flag on
                   // csValidationResult that guards each rule. Both bool strings fit the same 1 to
                   // 5 range.
                   if (localCsModel.ResultIsSuccessful.ToString().Length < 1)
                   { 
                       csValidationResult.ResultMessage = "ResultIsSuccessful Does not meet minimum number of characters!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }

               if (csValidationResult.ResultIsSuccessful) // CharacterMaximum
               { 
                   if (localCsModel.ResultIsSuccessful.ToString().Length > 5)
                   { 
                       csValidationResult.ResultMessage = "ResultIsSuccessful exceeds the maximum number of characters allowed!";
                       csValidationResult.ResultIsSuccessful = false;
                       return csValidationResult;
                   }
               }
            }

            // Reached when every rule passes or when the base had already failed. The returned
            // object is the one the base call returned.
            return csValidationResult;
        }
        // End Validations

        // End Aspects Transformations and Aspects Validations
    }
}
