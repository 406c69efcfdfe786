/*
 * Builds, fills, saves and validates MFA processor records by delegating storage and lookup work
 * to the action manager passed to its constructor, which every method reads through
 * CastCsActionManagerT. Writes follow one order: create a new model or look one up by Code, assign
 * every field, call IndicateModificationAsync, then AddModelAsync or UpdateModelAsync, depending
 * on whether the record counted as new. The import-row and string-value paths turn text or typed
 * fields into locals, resolve concept and view-navigation-request codes to Ids through short-lived
 * related managers, and then overwrite every field on the model. Validation runs the base checks
 * first and then stops at the first failing rule for this record type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Shared action manager logic for CsMfaProcessor models.
    /// </summary>
    public class CsMfaProcessorCsActionManagerTShared : CsActionManagerTSharedBase<CsMfaProcessor>
    {
        /// <summary>
        /// Compute UiListName and return.
        /// </summary>
        /// <returns></returns>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // Returns the record's Id in Guid's default hyphenated text form as the list name. The
            // cast to CsMfaProcessor throws InvalidCastException for any other model type.
            // Task.FromResult wraps the value because no awaiting is needed.
            return Task.FromResult(((CsMfaProcessor)csModel).Id.ToString());
        }

        /// <summary>
        /// Every method here reaches the manager through this property, so the cast runs on each
        /// read. If the manager handed to the constructor does not implement
        /// ICsMfaProcessorCsActionManagerT, the first read throws InvalidCastException.
        /// </summary>
        protected ICsMfaProcessorCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsMfaProcessorCsActionManagerT)CsActionManager;
            }

        }

        /// <summary>
        /// The manager is only handed to the base class here. This class's own cast to the typed
        /// interface happens later, each time CastCsActionManagerT is read.
        /// </summary>
        public CsMfaProcessorCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Asychronously Get and Return New CsMfaProcessor
        /// </summary>
        /// <returns>
        /// CsMfaProcessor
        /// </returns>
        public async Task<CsMfaProcessor> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel,
                                        bool createCsDeviceDataRecords, DateTime? utcNow,
                                        CsEnums.CsMfaTypeEnum CsMfaTypeEnum,
                                        Guid CallerCsConceptId,
                                        Guid CallerCsViewNavigationRequestId,
                                        Guid CallerItemId,
                                        CsLongString Code = default,
                                        CsLongString IntegrationCode = default, 
                                        Guid? Id = default, 
                                        Guid? CsConceptId = default, 
                                        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default, 
                                        DateTime? LastModifiedDateTimeUtc = default,
                                        DateTime? CreationDateTimeUtc = default,
                                        CsLongString Result = default,
                                        bool? IsProcessed = default)
        {
            // Create the model
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                                                        CsMfaProcessor.StaticDefaultTargetPersistenceCsDatabaseEnum,
                                                        parentCsModel, Id, Code, utcNow);
            // Set the Parameter properties on the model
            csModel.CsMfaTypeEnum = CsMfaTypeEnum;
            // The three caller values are assigned as given, with no default. ValidateAspectsAsync
            // later rejects Guid.Empty in any of them, so callers must pass real Ids for the
            // record to validate.
            csModel.CallerCsConceptId = CallerCsConceptId;
            // CallerCsViewNavigationRequestId is one of the Ids that ValidateAspectsAsync requires
            // to be non-empty.
            csModel.CallerCsViewNavigationRequestId = CallerCsViewNavigationRequestId;
            // CallerItemId is stored as a raw Guid. Unlike the concept and navigation-request Ids,
            // it is never resolved from a code in any method of this class.
            csModel.CallerItemId = CallerItemId;
            
            // From here on, each optional parameter left null falls back to an empty value. For
            // example, omitting IntegrationCode stores CsLongString.Empty, and omitting
            // IsProcessed stores false.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            
            // CsConceptId may stay Guid.Empty, because ValidateAspectsAsync does not check it,
            // unlike the caller Ids.
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            
            // This stored enum is separate from StaticDefaultTargetPersistenceCsDatabaseEnum,
            // which is passed to the create and defaults calls. An omitted value becomes
            // CsDatabaseEnum.Empty, not the static default.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
            
            // An omitted timestamp becomes DateTime.MinValue rather than utcNow. utcNow is passed
            // on separately to the create, defaults and modification calls.
            csModel.LastModifiedDateTimeUtc =
                LastModifiedDateTimeUtc ?? DateTime.MinValue;
            
            // The same MinValue fallback applies to the creation timestamp.
            csModel.CreationDateTimeUtc =
                CreationDateTimeUtc ?? DateTime.MinValue;
            
            // An omitted Result becomes an empty string, which passes validation. Only Result
            // values longer than 255 characters are rejected there.
            csModel.Result = Result ?? CsLongString.Empty;
            
            // Defaults are applied only after all the caller's values are assigned. The model is
            // then marked as modified and returned without being added to storage, so saving it is
            // left to the caller.
            csModel.IsProcessed = IsProcessed ?? false;
            
            // Apply Defaults
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext, CsMfaProcessor.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Indicate the model was modified
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // Return the model
            return csModel;
        }

        /// <summary>
        /// Add or Update CsModel
        /// </summary>
        /// <param name="IsNewAsString">
        /// If IsNewAsString is null or empty...we will attempt to lookup the model...if lookup succeeds, Update the record.
        /// If the lookup fails we will do a create.
        /// If 'True' - Force a Create!
        /// If 'False' - Force an Update!
        /// </param>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel,
                                        bool createCsDeviceDataRecords, DateTime? utcNow,
                                        string IdAsString = "",
                                        string CodeAsString = "",
                                        string IntegrationCodeAsString = "",
                                        string CsConceptCodeAsString = "",
                                        string PersistenceCsDatabaseEnumAsString = "",
                                        string CsMfaTypeEnumAsString = "",
                                        string CallerCsConceptCodeAsString = "",
                                        string CallerCsViewNavigationRequestCodeAsString = "",
                                        string CallerItemIdAsString = "",
                                        string ResultAsString = "",
                                        string IsProcessedAsString = "",
                                        string LastModifiedDateTimeUtcAsString = "",
                                        string CreationDateTimeUtcAsString = "",
                                        string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
            // FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code is the lookup key for an existing record and is also given to the create call
            // when a new record is built.
            string Code = CodeAsString;
            // csModel stays null until the lookup or create below assigns it. A forced update
            // (IsNewAsString "False") skips the first lookup and relies on the second one.
            ICsMfaProcessor csModel = null;
            // Convert.ToBoolean on a string accepts "True" or "False" in any letter case and with
            // surrounding whitespace; any other text throws FormatException. For example, "false"
            // gives isNew false, which forces an update.
            bool isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? true : Convert.ToBoolean(IsNewAsString);
            // Blank or whitespace text means automatic mode, where the lookup result decides
            // between add and update.
            if (string.IsNullOrWhiteSpace(IsNewAsString))
            {
                // The record is looked up by Code alone. IdAsString plays no part in finding an
                // existing record.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A null result, or a record whose Id is Guid.Empty, counts as not found, so a new
                // record is created.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            // This branch runs both when automatic mode found nothing and when IsNewAsString is
            // "True". In the forced case, no lookup is made, so an existing record with the same
            // Code is never consulted.
            if (isNew)
            {
                // The parsed Id and the Code are given to the create call. Together with the
                // default persistence target, this produces the model that the string values are
                // then written onto.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsMfaProcessor.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // This runs only for a forced update. If the lookup yields null, reading
                // csModel.Id in the populate call below throws NullReferenceException. In
                // automatic mode this line is skipped, because the model from the first lookup is
                // reused.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }
            // This overwrites every field but a found record's Id with the values converted from
            // text. A found record is therefore otherwise fully replaced, not merged.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow,
                                    csModel.Id.ToString(),
                                    CodeAsString,
                                    IntegrationCodeAsString,
                                    CsConceptCodeAsString,
                                    PersistenceCsDatabaseEnumAsString,
                                    CsMfaTypeEnumAsString,
                                    CallerCsConceptCodeAsString,
                                    CallerCsViewNavigationRequestCodeAsString,
                                    CallerItemIdAsString,
                                    ResultAsString,
                                    IsProcessedAsString,
                                    LastModifiedDateTimeUtcAsString,
                                    CreationDateTimeUtcAsString,
                                    IsNewAsString);
            // The model is marked as modified after it is populated and before it is stored, so
            // the marking sees the final field values.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew)
            {
                // createCsDeviceDataRecords is inverted into the disable flag: true leaves
                // DisableCreateDataAddModel false. IsNew is cleared after the add, so the returned
                // model no longer reads as new.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // The update path uses its own options type, which gets the same inverted flag as
                // the add path.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            // The same model instance that was populated and stored is returned, typed as
            // ICsModel.
            return csModel;
        }

        /// <summary>
        /// Add or Update CsModel
        /// </summary>
        /// <param name="IsNew">
        /// If IsNew is null...we will attempt to lookup the model...if lookup succeeds, Update the record.
        /// If the lookup fails we will do a create.
        /// If true - Force a Create!
        /// If false - Force an Update!
        /// </param>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel,
                                        bool createCsDeviceDataRecords, DateTime? utcNow,
                                        Guid Id, 
                                        CsLongString Code, 
                                        CsLongString IntegrationCode, 
                                        string CsConceptCode,
                                        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, 
                                        CsEnums.CsMfaTypeEnum CsMfaTypeEnum,
                                        string CallerCsConceptCode, 
                                        string CallerCsViewNavigationRequestCode, 
                                        Guid CallerItemId,
                                        CsLongString Result,
                                        bool IsProcessed,
                                        DateTime LastModifiedDateTimeUtc,
                                        DateTime CreationDateTimeUtc, 
                                        bool? IsNew)
        {
            // As in the string overload, a forced update (IsNew false) leaves this null until the
            // lookup in the else-if branch below.
            ICsMfaProcessor csModel = null;
            // A null IsNew means look the record up first to decide; false loads the record by
            // Code below.
            bool isNew = IsNew ?? true;
            // Only a null IsNew triggers the lookup that decides between add and update.
            if (!IsNew.HasValue)
            {
                // The lookup is by Code only. The Id parameter is used only if a new record is
                // created.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A missing record, or one with an empty Id, makes this an add.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            // A true IsNew creates a record without any lookup, even if one with this Code already
            // exists.
            if (isNew)
            {
                // The new model is built from Id and Code. The Id is assigned again below, only
                // when the record is new.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsMfaProcessor.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Forced-update lookup. If it yields null, the first field assignment below
                // (csModel.Code) throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            // Related codes are resolved to Ids for both adds and updates, after the model has
            // been obtained. An unresolvable code yields whatever GetRelatedIdFromCodeAsync
            // returns, which this method then stores as is.
            Guid CsConceptId = Guid.Empty;
            // Each lookup gets its own CsConcept manager, built from this manager. The using block
            // disposes it as soon as the Id is returned.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // CsCodes.CsConcept.ToString() names the related type to search; CsConceptCode is
                // the code to match.
                CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            // The caller concept is also a CsConcept, so it is resolved through a second, separate
            // CsConcept manager in the same way.
            Guid CallerCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // This Id is the one ValidateAspectsAsync requires to be non-empty.
                CallerCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CallerCsConceptCode);
            }

            // The caller navigation request is resolved through a CsViewNavigationRequest manager
            // rather than a concept manager.
            Guid CallerCsViewNavigationRequestId = Guid.Empty;
            using (var localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT))
            {
                // The result feeds CallerCsViewNavigationRequestId, which validation also requires
                // to be non-empty.
                CallerCsViewNavigationRequestId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), CallerCsViewNavigationRequestCode);
            }

            // Every field but a found record's Id is overwritten from the parameters, including both
            // timestamps. An update therefore replaces the stored values, including CreationDateTimeUtc.
            if (isNew) csModel.Id = Id;
            // For a found record this writes back the same Code it was found by, because Code is
            // the lookup key in both branches.
            csModel.Code = Code;
            // Unlike GetNewTAsync, no null fallback is applied here, so a null IntegrationCode is
            // stored as given.
            csModel.IntegrationCode = IntegrationCode;
            // The concept Ids written here are the resolved ones, not the codes the caller passed.
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsMfaTypeEnum = CsMfaTypeEnum;
            csModel.CallerCsConceptId = CallerCsConceptId;
            csModel.CallerCsViewNavigationRequestId = CallerCsViewNavigationRequestId;
            // CallerItemId is taken directly from the parameter, with no lookup.
            csModel.CallerItemId = CallerItemId;
            // Result is also stored without a null fallback. Validation treats null as an empty
            // string when it checks the length.
            csModel.Result = Result;
            csModel.IsProcessed = IsProcessed;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            // The model is marked as modified after all fields are set and before it is stored,
            // the same order as the string overload.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew)
            {
                // createCsDeviceDataRecords true means the add is not told to skip creating its
                // data record. IsNew is cleared afterwards.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // Updates receive the same inverted flag through CsUpdateModelOptions.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            // Returns the stored model instance, typed as ICsModel.
            return csModel;
        }

        /// <summary>
        /// Populate a csModel from the provided Db Interface object.
        /// </summary>
        /// <returns></returns>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            //
            // Step 1: Declare all of the local Parameter variables and set them to a Default value.
            //
            Guid localId = Guid.Empty;
            // These defaults remain for any field the row does not contain. Because every field is
            // written to the model in Step 5, a missing column clears that field on the model
            // rather than leaving its old value.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            var CsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsMfaTypeEnum localCsMfaTypeEnum = CsEnums.CsMfaTypeEnum.Empty;
            var localCallerCsConceptCode = string.Empty;
            var localCallerCsViewNavigationRequestCode = string.Empty;
            Guid localCallerItemId = Guid.Empty;
            CsLongString localResult = CsLongString.Empty;
            // A row without IsProcessed therefore stores false.
            bool localIsProcessed = false;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // Missing timestamps become DateTime.MinValue.
            DateTime localCreationDateTimeUtc = DateTime.MinValue;

            //
            // Step 2: Declare and set the CsModel
            //
            var populateCsMfaProcessor = csModel as ICsMfaProcessor;

            //
            // Step 3: Populate all of the local variables with the values provided
            //
            int rowFieldsLength = csDataImportTableRow.Fields.Length;
            // Fields.Length is read once, before the loop, and every field in the row is visited
            // in order.
            for (int i = 0; i < rowFieldsLength; i++)
            {
                var rowField = csDataImportTableRow.Fields[i];
                // Field names are matched exactly and case-sensitively, and unmatched names fall
                // to default and are ignored. If a name appears twice, the later field overwrites
                // the earlier value.
                switch (rowField.FieldNameAsString)
                {
                    case "Id":
                        // The result is unboxed to Guid, which succeeds only if GetValueTyped
                        // returns a boxed Guid. A null or differently typed result throws.
                        localId = (Guid)rowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        // The type name passed as a string tells GetValueTyped which conversion to
                        // perform. The cast must match the type it returns.
                        localCode = (CsLongString)rowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)rowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsConceptCode":
                        // A reference cast to string lets a null result through without throwing,
                        // unlike the Guid, bool, DateTime and enum unboxing casts.
                        CsConceptCode = (string)rowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The enum type is named by its qualified text "CsEnums.CsDatabaseEnum",
                        // not by the bare enum name.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)rowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsMfaTypeEnum":
                        // The MFA type read here is the value ValidateAspectsAsync rejects when it
                        // equals CsMfaTypeEnum.Empty.
                        localCsMfaTypeEnum = (CsEnums.CsMfaTypeEnum)rowField.GetValueTyped(csContext, true, "CsEnums.CsMfaTypeEnum");
                        break;
                    case "CallerCsConceptCode":
                        // Only codes are read for the caller relations; they are turned into Ids
                        // in Step 4.
                        localCallerCsConceptCode = (string)rowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CallerCsViewNavigationRequestCode":
                        localCallerCsViewNavigationRequestCode = (string)rowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CallerItemId":
                        // CallerItemId comes from the row as a Guid directly, with no code lookup.
                        localCallerItemId = (Guid)rowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Result":
                        localResult = (CsLongString)rowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IsProcessed":
                        // Unboxing to bool requires GetValueTyped to return a boxed bool.
                        localIsProcessed = (bool)rowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)rowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "CreationDateTimeUtc":
                        // The last known column. Any later unknown columns are skipped by the
                        // default case.
                        localCreationDateTimeUtc = (DateTime)rowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    default:
                        break;
                }
            }

            //
            // Step 4: Set the value of the relationship Id fields using the appropriate CsCodeCsAction methods.
            //
            Guid localCsConceptId = Guid.Empty;
            // The record's own Id is used as the concept Id only when both parts hold: the row's
            // Code equals the CsConcept code, and the manager's default instance has a type name
            // equal to it. Otherwise the code is resolved through a separate concept manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                // In that case the Id read from the row stands in for the related Id, with no
                // lookup.
                localCsConceptId = localId;
            }
            else
            {
                // A new CsConcept manager is created from this one for the lookup and is disposed
                // when the using block ends.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    // CsConceptCode is empty if the row had no CsConceptCode column. The stored Id
                    // is then whatever the lookup returns for an empty code.
                    localCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
                }
            }

            Guid localCallerCsConceptId = Guid.Empty;
            // The same two-part test as above decides whether the caller concept Id comes from the
            // row's own Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCallerCsConceptId = localId;
            }
            else
            {
                // The caller concept is resolved through its own short-lived concept manager,
                // separate from the one used for CsConceptId.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    // The resolved caller concept Id must not be Guid.Empty for the record to pass
                    // validation later.
                    localCallerCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCallerCsConceptCode);
                }
            }

            Guid localCallerCsViewNavigationRequestId = Guid.Empty;
            // The same test is applied again, this time for the view-navigation-request relation,
            // even though that relation points to a different type.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCallerCsViewNavigationRequestId = localId;
            }
            else
            {
                // The navigation request code is resolved through a CsViewNavigationRequest
                // manager, which is disposed after the call.
                using (var localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT))
                {
                    // CsCodes.CsViewNavigationRequest.ToString() names the type searched for
                    // localCallerCsViewNavigationRequestCode.
                    localCallerCsViewNavigationRequestId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), localCallerCsViewNavigationRequestCode);
                }
            }


            //
            // Step 5: Populate the csModel.
            //
            populateCsMfaProcessor.Id = localId;
            // Every field, including Id, is overwritten from the locals. The model must implement
            // ICsMfaProcessor: the earlier as-cast yields null otherwise, and the Id assignment
            // just above throws NullReferenceException.
            populateCsMfaProcessor.Code = localCode;
            populateCsMfaProcessor.IntegrationCode = localIntegrationCode;
            // Resolved Ids are stored here, not the codes read from the row.
            populateCsMfaProcessor.CsConceptId = localCsConceptId;
            populateCsMfaProcessor.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsMfaProcessor.CsMfaTypeEnum = localCsMfaTypeEnum;
            populateCsMfaProcessor.CallerCsConceptId = localCallerCsConceptId;
            populateCsMfaProcessor.CallerCsViewNavigationRequestId = localCallerCsViewNavigationRequestId;
            populateCsMfaProcessor.CallerItemId = localCallerItemId;
            populateCsMfaProcessor.Result = localResult;
            populateCsMfaProcessor.IsProcessed = localIsProcessed;
            populateCsMfaProcessor.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // After this, all thirteen fields reflect the row or its defaults, and the model is
            // then marked as modified.
            populateCsMfaProcessor.CreationDateTimeUtc = localCreationDateTimeUtc;

            //
            // Step 6: Indicate the model has been modified
            //
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMfaProcessor, utcNow);
        }


        /// <summary>
        /// Update Parameter values in a csModel from field string values.
        /// </summary>
        /// <returns></returns>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
                                        string IdAsString = "",
                                        string CodeAsString = "",
                                        string IntegrationCodeAsString = "",
                                        string CsConceptCodeAsString = "",
                                        string PersistenceCsDatabaseEnumAsString = "",
                                        string CsMfaTypeEnumAsString = "",
                                        string CallerCsConceptCodeAsString = "",
                                        string CallerCsViewNavigationRequestCodeAsString = "",
                                        string CallerItemIdAsString = "",
                                        string ResultAsString = "",
                                        string IsProcessedAsString = "",
                                        string LastModifiedDateTimeUtcAsString = "",
                                        string CreationDateTimeUtcAsString = "",
                                        string IsNewAsString = "")
        {
            //
            // Step 1: Declare all of the local Parameter variables and set them to a Default value.
            //
            Guid localId = Guid.Empty;
            // Every one of these initial values is replaced in Step 3, because each string is
            // converted unconditionally. What an empty string becomes is decided by
            // CsModelHelper.GetValueTyped.
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            var CsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            CsEnums.CsMfaTypeEnum localCsMfaTypeEnum = CsEnums.CsMfaTypeEnum.Empty;
            var localCallerCsConceptCode = string.Empty;
            var localCallerCsViewNavigationRequestCode = string.Empty;
            Guid localCallerItemId = Guid.Empty;
            CsLongString localResult = CsLongString.Empty;
            bool localIsProcessed = false;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // As in the import path, the model fields are overwritten only in Step 5, after all
            // conversions and lookups have finished.
            DateTime localCreationDateTimeUtc = DateTime.MinValue;

            //
            // Step 2: Declare and set the CsModel
            //
            var populateCsMfaProcessor = csModel as ICsMfaProcessor;

            //
            // Step 3: Populate all of the local variables with the values provided
            //
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            // Each string is converted through the helper with a type-name argument, and the
            // result is cast. A conversion returning a different boxed type makes the cast throw.
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            CsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // Enum text is converted using the qualified enum name, the same way as in the import
            // path.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsMfaTypeEnum = (CsEnums.CsMfaTypeEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsMfaTypeEnum", CsMfaTypeEnumAsString);
            localCallerCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CallerCsConceptCodeAsString);
            localCallerCsViewNavigationRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CallerCsViewNavigationRequestCodeAsString);
            localCallerItemId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", CallerItemIdAsString);
            localResult = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", ResultAsString);
            // The bool cast is an unboxing cast, so the helper must return a boxed bool for
            // IsProcessedAsString.
            localIsProcessed = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsProcessedAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            // With no column-presence check, unlike the import path, every parameter reaches the
            // model, including defaulted empty strings.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);

            //
            // Step 4: Set the value of the relationship Id fields using the appropriate CsCodeCsAction methods.
            //
            Guid localCsConceptId = Guid.Empty;
            // The same two-part test as in the import path: the record's own Id is used only when
            // the Code and the default instance's type name both match the CsConcept code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsConceptId = localId;
            }
            else
            {
                // Otherwise the concept code is resolved through a disposable concept manager
                // created from this one.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
                }
            }

            Guid localCallerCsConceptId = Guid.Empty;
            // The same test governs the caller concept Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCallerCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    // The caller concept code goes through its own concept manager instance.
                    localCallerCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCallerCsConceptCode);
                }
            }

            Guid localCallerCsViewNavigationRequestId = Guid.Empty;
            // The same CsConcept test also governs the view-navigation-request Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCallerCsViewNavigationRequestId = localId;
            }
            else
            {
                using (var localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT))
                {
                    // The navigation request code is resolved through a CsViewNavigationRequest
                    // manager.
                    localCallerCsViewNavigationRequestId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCallerCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), localCallerCsViewNavigationRequestCode);
                }
            }


            //
            // Step 5: Populate the csModel.
            //
            populateCsMfaProcessor.Id = localId;
            // Id was set from IdAsString. AddOrUpdateByStringParametersAsync passes the model's
            // current Id as text, so in that path the Id is written back unchanged.
            populateCsMfaProcessor.Code = localCode;
            populateCsMfaProcessor.IntegrationCode = localIntegrationCode;
            // The concept Id stored is the resolved one, or the record's own Id when the CsConcept
            // test held.
            populateCsMfaProcessor.CsConceptId = localCsConceptId;
            populateCsMfaProcessor.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsMfaProcessor.CsMfaTypeEnum = localCsMfaTypeEnum;
            populateCsMfaProcessor.CallerCsConceptId = localCallerCsConceptId;
            populateCsMfaProcessor.CallerCsViewNavigationRequestId = localCallerCsViewNavigationRequestId;
            populateCsMfaProcessor.CallerItemId = localCallerItemId;
            populateCsMfaProcessor.Result = localResult;
            populateCsMfaProcessor.IsProcessed = localIsProcessed;
            populateCsMfaProcessor.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // All thirteen fields are now replaced, and the model is then marked as modified.
            populateCsMfaProcessor.CreationDateTimeUtc = localCreationDateTimeUtc;

            //
            // Step 6: Indicate the model has been modified
            //
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsMfaProcessor, utcNow);
        }

        /// <summary>
        /// Update Selected Properties
        /// </summary>
        /// <param name="csModel"></param>
        /// <returns></returns>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The three related models are loaded one after another, each awaited before the next
            // starts. The cast throws InvalidCastException if csModel is not an ICsMfaProcessor.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsMfaProcessor)csModel);
            await UpdateAndGetSelected_CallerCsConceptId_CsConceptAsync(csContext, (ICsMfaProcessor)csModel);
            await UpdateAndGetSelected_CallerCsViewNavigationRequestId_CsViewNavigationRequestAsync(csContext, (ICsMfaProcessor)csModel);
        }

        /// <summary>
        /// Update and Return the related model by CsConceptId to a Selected_CsConceptId_CsConcept property. 
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsMfaProcessor csModelT)
        {
            // A fresh concept manager is created for this single read and disposed when the block
            // ends, including after the return.
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Loads the concept by the model's current CsConceptId, so the Id must be set
                // before calling. The result is cached on the model as well as returned.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Update and Return the related model by CallerCsConceptId to a Selected_CallerCsConceptId_CsConcept property. 
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CallerCsConceptId_CsConceptAsync(ICsContext csContext, ICsMfaProcessor csModelT)
        {
            // Same pattern for the caller concept, using its own manager instance.
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Reads by CallerCsConceptId and stores the result in the caller-concept Selected_
                // property.
                csModelT.Selected_CallerCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CallerCsConceptId);
                return csModelT.Selected_CallerCsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Update and Return the related model by CallerCsViewNavigationRequestId to a Selected_CallerCsViewNavigationRequestId_CsViewNavigationRequest property. 
        /// </summary>
        public async Task<CsViewNavigationRequest> UpdateAndGetSelected_CallerCsViewNavigationRequestId_CsViewNavigationRequestAsync(ICsContext csContext, ICsMfaProcessor csModelT)
        {
            // The navigation request is read through a CsViewNavigationRequest manager, disposed
            // after the return.
            using (ICsViewNavigationRequestCsActionManagerT genericCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT))
            {
                // Reads by CallerCsViewNavigationRequestId and caches the result on the model.
                csModelT.Selected_CallerCsViewNavigationRequestId_CsViewNavigationRequest = await genericCsViewNavigationRequestCsActionManagerT.GetModelTAsync(csContext, csModelT.CallerCsViewNavigationRequestId);
                return csModelT.Selected_CallerCsViewNavigationRequestId_CsViewNavigationRequest;
            }
        }

        /// <summary>
        /// Validate the mandatory fields and field lengths of the model.
        /// </summary>
        /// <returns>The validation result</returns>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // Call base class method first
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            
            // The record-specific checks run only if the base validation succeeded. Otherwise the
            // base result is returned as it came back.
            if (csValidationResult.ResultIsSuccessful)
            {
                // The cast throws InvalidCastException if csModel is not a CsMfaProcessor.
                var csMfaProcessor = (CsMfaProcessor)csModel;

                #region Scalar Validation (MandatoryScalarFieldNames)


                //
                // Step: Validate CsMfaTypeEnum is set to a non-default value
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Each failing check sets one message and returns at once, so only the first
                    // failure in this order is reported: MFA type, caller concept, caller
                    // navigation request, caller item, then the length rules.
                    if (csMfaProcessor.CsMfaTypeEnum.Equals(CsEnums.CsMfaTypeEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "Mfa Type Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate Mandatory Caller Concept Property Guid has a value
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Only the caller concept Id is mandatory; CsConceptId is not checked anywhere
                    // in this method.
                    if (csMfaProcessor.CallerCsConceptId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Caller Concept Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate Mandatory Caller View Navigation Request Property Guid has a value
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The caller navigation request Id must be set. GetNewTAsync assigns it
                    // directly, and the other write paths resolve it from a code.
                    if (csMfaProcessor.CallerCsViewNavigationRequestId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Caller View Navigation Request Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate Mandatory Caller Item Property Guid has a value
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // CallerItemId must be non-empty.
                    if (csMfaProcessor.CallerItemId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Caller Item Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate Result CsLongString minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    if((csMfaProcessor.Result ?? CsLongString.Empty).ToString().Length < 0) 
                    {
                        csValidationResult.ResultMessage = "Result Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate Result CsLongString maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null Result is measured as an empty string. For example, 255 characters
                    // pass and 256 fail.
                    if((csMfaProcessor.Result ?? CsLongString.Empty).ToString().Length > 255) 
                    {
                        csValidationResult.ResultMessage = "Result exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CsMfaTypeEnum minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // An enum's ToString gives the member name, or the number as text for a value
                    // with no named member. This length check measures that text.
                    if(csMfaProcessor.CsMfaTypeEnum.ToString().Length < 1) 
                    {
                        csValidationResult.ResultMessage = "Mfa Type Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CsMfaTypeEnum maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The upper bound is 255 characters of the enum's text form.
                    if(csMfaProcessor.CsMfaTypeEnum.ToString().Length > 255) 
                    {
                        csValidationResult.ResultMessage = "Mfa Type exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerCsConceptId minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() without a format argument gives the 36-character hyphenated
                    // form, and that text is what is measured here.
                    if(csMfaProcessor.CallerCsConceptId.ToString().Length < 1) 
                    {
                        csValidationResult.ResultMessage = "Caller Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerCsConceptId maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The upper bound of 36 equals the length of that hyphenated form.
                    if(csMfaProcessor.CallerCsConceptId.ToString().Length > 36) 
                    {
                        csValidationResult.ResultMessage = "Caller Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerCsViewNavigationRequestId minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The same Guid text measure applies to the caller navigation request Id.
                    if(csMfaProcessor.CallerCsViewNavigationRequestId.ToString().Length < 1) 
                    {
                        csValidationResult.ResultMessage = "Caller View Navigation Request Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerCsViewNavigationRequestId maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The same 36-character upper bound applies.
                    if(csMfaProcessor.CallerCsViewNavigationRequestId.ToString().Length > 36) 
                    {
                        csValidationResult.ResultMessage = "Caller View Navigation Request exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerItemId minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The same measure applies to the caller item Id.
                    if(csMfaProcessor.CallerItemId.ToString().Length < 1) 
                    {
                        csValidationResult.ResultMessage = "Caller Item Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate CallerItemId maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The caller item Id is held to the same 36-character bound.
                    if(csMfaProcessor.CallerItemId.ToString().Length > 36) 
                    {
                        csValidationResult.ResultMessage = "Caller Item exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate IsProcessed minimum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    if(csMfaProcessor.IsProcessed.ToString().Length < 0) 
                    {
                        csValidationResult.ResultMessage = "Processed Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                //
                // Step: Validate IsProcessed maximum Length
                //
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString() gives "True" (4 characters) or "False" (5 characters), and
                    // the limit here is 5.
                    if(csMfaProcessor.IsProcessed.ToString().Length > 5) 
                    {
                        csValidationResult.ResultMessage = "Processed exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                #endregion

            }
            // Reached when the base validation failed, or when every check above passed and the
            // result was left successful.
            return csValidationResult;
        }

    }
}
