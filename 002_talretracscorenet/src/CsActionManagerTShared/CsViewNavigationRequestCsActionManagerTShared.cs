/*
 * Creates, validates, imports and resolves view navigation request records. Each record names an
 * action, the view and concept of a target item, that item's id, whether the item is new, and a
 * parent request. Storage and lookups go through the wrapped action manager, either directly as
 * CsActionManager or cast to its typed interface through CastCsActionManagerT. The creation and
 * upsert paths share one order: build or load the model, set its fields, call
 * IndicateModificationAsync, then add or update it. Related records that arrive as codes are
 * turned into ids through short-lived managers that are disposed right after each lookup.
 * Validation runs the base checks first and then this type's checks, stopping at the first
 * failure.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

//NullGuard
#pragma warning disable CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8603 // Possible null reference return.

#pragma warning disable CS0162
namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Closes the generic base over CsViewNavigationRequest and adds request-specific creation,
    /// import, lookup and validation on top of the wrapped action manager handed to the
    /// constructor.
    /// </summary>
    public class CsViewNavigationRequestCsActionManagerTShared : CsActionManagerTSharedBase<CsViewNavigationRequest>
    {
        /// <summary>
        /// Checks the arguments, builds a request through the typed manager, adds it, and returns
        /// the added model. Preconditions: the action is not Empty, the view and concept ids are
        /// not empty, the item id is non-empty unless the item is new, and the parent id is
        /// non-empty unless isInitialView is true. For example, isItemNew true with itemId
        /// Guid.Empty passes, and the stored request keeps an empty ItemId, which GetItemCsModel
        /// later hands to the item manager when it builds the new item.
        /// </summary>
        public async Task<CsViewNavigationRequest> CreateAsync(
            ICsContext csContext,
            CsEnums.CsActionEnum csActionEnum,
            string csActionCustomText,
            Guid itemCsViewId,
            Guid itemCsConceptId,
            Guid itemId,
            bool isItemNew,
            ICsModel parentCsModel,
            Guid parentCsViewNavigationRequestId,
            bool isInitialView = false)
        {
            // All argument checks throw before anything is built or added, so a rejected call
            // stores no record.
            if (csActionEnum == CsActionEnum.Empty)
            {
                throw new CsBreakoutException($"{nameof(csActionEnum)} is Empty!");
            }

            // The view and concept ids must both be set because GetItemCsModel later picks the
            // item's manager by concept id, and the validation below also requires both.
            if (itemCsViewId.Equals(Guid.Empty))
            {
                throw new CsBreakoutException($"{nameof(itemCsViewId)} is Empty!");
            }

            if (itemCsConceptId.Equals(Guid.Empty))
            {
                throw new CsBreakoutException($"{nameof(itemCsConceptId)} is Empty!");
            }

            // An empty item id is accepted only together with isItemNew true; a request for an
            // existing item must carry that item's id.
            if (!isItemNew && itemId.Equals(Guid.Empty))
            {
                throw new CsBreakoutException($"{nameof(itemId)} is Empty and {nameof(isItemNew)} is True!");
            }

            // This id is generated on every call but is read only on the initial-view branch
            // below.
            Guid newParentCsViewNavigationRequestId = Guid.NewGuid();
            // A first view in a chain has no parent request, so it receives the freshly generated
            // id as its parent id. Every other call must pass a real parent id. Without this,
            // ValidateAspectsAsync would reject initial requests for an empty parent.
            if (isInitialView)
            {
                parentCsViewNavigationRequestId = newParentCsViewNavigationRequestId;
            }

            // Runs after the initial-view substitution, so only non-initial calls with an empty
            // parent id reach this throw.
            if (parentCsViewNavigationRequestId.Equals(Guid.Empty))
            {
                throw new CsBreakoutException($"{nameof(parentCsViewNavigationRequestId)} is Empty!");
            }

            // Positional arguments follow the order of the GetNewTAsync signature in this class:
            // no device data records, no explicit utcNow, then action, view id, parent id, concept
            // id, item id and the new-item flag, then the replayable flag as false, with the
            // custom text passed by name.
            CsViewNavigationRequest openCsViewNavigationRequest = await CastCsActionManagerT
                .GetNewTAsync(
                    csContext,
                    parentCsModel,
                    false,
                    null,
                    csActionEnum, itemCsViewId, parentCsViewNavigationRequestId, itemCsConceptId, itemId, isItemNew,
                    false,
                    CsActionCustomText: csActionCustomText);

            // The request is added before it is returned, so callers always get a model that has
            // already gone through AddModelAsync; if the add throws, nothing is returned.
            await CsActionManager.AddModelAsync(csContext, openCsViewNavigationRequest);

            return openCsViewNavigationRequest;
        }

        /// <summary>
        /// Lists show a request only by its Id, in the Guid's default 36-character hyphenated form.
        /// The cast throws InvalidCastException if a model of another type is passed in.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            CsViewNavigationRequest csViewNavigationRequest = (CsViewNavigationRequest)csModel;

            // The value is already known, so it is wrapped in a completed task instead of awaiting
            // anything.
            return Task.FromResult(csViewNavigationRequest.Id.ToString());
        }

        /// <summary>
        /// Resolves the item a request points at: loads the request by id, picks the action manager
        /// for the request's item concept, then either builds a new item model or loads the stored
        /// one. The returned model has not been added to storage when the item is new.
        /// </summary>
        public async Task<ICsModel> GetItemCsModel(ICsContext csContext, ICsActionManager callingCsActionManager, Guid csViewNavigationRequestId)
        {
            // The third argument here is true, while the item load below passes false.
            CsViewNavigationRequest? csViewNavigationRequest =
                await CastCsActionManagerT.GetModelTAsync(csContext, csViewNavigationRequestId, true);

            // The null-conditional covers both cases with one test: a missing request gives null,
            // which is not true, and a request with an empty id gives false; either way the method
            // throws.
            if(csViewNavigationRequest?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException($"{nameof(csViewNavigationRequest)} is Empty!");
            }

            // The manager is chosen from the stored ItemCsConceptId, so one request type can point
            // at items of any concept, and the concept id must be valid for this lookup.
            ICsActionManager csActionManager = await csContext.CsActionManagerHelper
                .GetBasedOnCsConceptIdAsync(csContext, csViewNavigationRequest.ItemCsConceptId, null);

            ICsModel itemCsModel = null;
            // A new item has nothing to load, so a model without required aspects is built
            // instead, with the request's ItemId passed in; this model is not added to storage
            // here.
            if (csViewNavigationRequest.IsItemNew)
            {
                itemCsModel = await csActionManager
                    .GetNewWithoutRequiredAspectsAsCsModelAsync(csContext, null, csViewNavigationRequest.ItemId);
            }
            else
            {
                // An existing item is loaded by ItemId and returned as-is, so whatever
                // GetModelAsync yields for an id with no record reaches the caller unchanged.
                itemCsModel = await csActionManager
                    .GetModelAsync(
                        csContext,
                        csViewNavigationRequest.ItemId,
                        false);
            }

            return itemCsModel;
        }
        /// <summary>
        /// Adds one rule to the base pre-action validation, applied only when the base result
        /// succeeded and only for Add and Save. This rule throws a CsBreakoutException rather than
        /// returning a failed result, whatever throwExceptionWhenValidationFails holds.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateModelBeforeActionAsync(
            ICsContext csContext,
            ICsModel csModel,
            CsEnums.CsActionEnum csActionEnum,
            string csActionCustomText,
            bool throwExceptionWhenValidationFails)
        {
            // The cast runs before the base validation, so the typed instance is ready for the
            // action-specific check below.
            CsViewNavigationRequest instance = CastToT(csModel);

            ICsValidationResult csValidationResult = await base.ValidateModelBeforeActionAsync(
                csContext,
                csModel,
                csActionEnum,
                csActionCustomText,
                throwExceptionWhenValidationFails);

            if (csValidationResult.ResultIsSuccessful)
            {
                // Add falls through into the Save block, so both actions share the same check;
                // every other action returns the base result unchanged.
                switch (csActionEnum)
                {
                    case CsActionEnum.Add:
                    case CsActionEnum.Save:
                    {
                        // Same rule CreateAsync enforces on its arguments: an existing item needs
                        // an id. Example: ItemId empty with IsItemNew true passes; ItemId empty
                        // with IsItemNew false throws.
                        if (instance.ItemId.Equals(Guid.Empty) && instance.IsItemNew == false)
                        {
                            throw new CsBreakoutException(
                                $"{nameof(instance.ItemId)} is Empty and {nameof(instance.IsItemNew)} is False!");
                        }

                        break;
                    }
                }
            }
            // On success this is the base result object, unchanged by the extra check.
            return csValidationResult;
        }

        /// <summary>
        /// Casts the wrapped manager to the typed interface on every access. If the manager does
        /// not implement ICsViewNavigationRequestCsActionManagerT, each member that uses this
        /// property throws InvalidCastException at that point.
        /// </summary>
        protected ICsViewNavigationRequestCsActionManagerT CastCsActionManagerT =>
            (ICsViewNavigationRequestCsActionManagerT)CsActionManager;

        /// <summary>
        /// The manager passed in goes to the base class; all storage and lookups in this class then
        /// use it through CsActionManager and CastCsActionManagerT.
        /// </summary>
        public CsViewNavigationRequestCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds an unsaved request. A model without required aspects is created for the default
        /// target database with the parent, Id and Code. Every field is then set from the
        /// arguments, defaults are applied, and the modification is recorded. Nothing is added to
        /// storage here; CreateAsync adds the result itself. Optional arguments left null become
        /// CsLongString.Empty, CsDatabaseEnum.Empty, Guid.Empty, DateTime.MinValue, an empty string
        /// or CsActionEnum.Empty.
        /// </summary>
        public async Task<CsViewNavigationRequest> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, CsEnums.CsActionEnum CsActionEnum, Guid ItemCsViewId, Guid ParentCsViewNavigationRequestId, Guid ItemCsConceptId, Guid ItemId, bool IsItemNew, bool IsCsActionEnumReplayable, CsLongString? Code = null, CsLongString? IntegrationCode = null, Guid? Id = null, CsDatabaseEnum? PersistenceCsDatabaseEnum = null, Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, string? CsActionCustomText = null, CsEnums.CsActionEnum? FallbackCsActionEnum = null, CsEnums.CsActionEnum? FallbackCsActionCustomEnum = null)
        {
            // The explicit (string) conversion of the CsLongString Code is passed both here and to
            // ApplyDefaultsAsync below, so both calls see the same code text.
            CsViewNavigationRequest csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsViewNavigationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            
            // The required values are copied straight from the arguments, with no checks;
            // CreateAsync validates them before calling in.
            csModel.CsActionEnum = CsActionEnum;
            csModel.ItemCsViewId = ItemCsViewId;
            csModel.ParentCsViewNavigationRequestId = ParentCsViewNavigationRequestId;
            csModel.ItemCsConceptId = ItemCsConceptId;
            csModel.ItemId = ItemId;
            csModel.IsItemNew = IsItemNew;
            csModel.IsCsActionEnumReplayable = IsCsActionEnumReplayable;
            
            // Example: with no IntegrationCode argument, CsLongString.Empty is converted to a
            // string and stored.
            csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // Both timestamps default to DateTime.MinValue when not given.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.CsActionCustomText = CsActionCustomText ?? string.Empty;
            // Both fallback actions default to CsActionEnum.Empty, so a request built through
            // CreateAsync never carries a fallback.
            csModel.FallbackCsActionEnum = FallbackCsActionEnum ?? CsEnums.CsActionEnum.Empty;
            csModel.FallbackCsActionCustomEnum = FallbackCsActionCustomEnum ?? CsEnums.CsActionEnum.Empty;
            
            // Defaults are applied only after every explicit field is set, so ApplyDefaultsAsync
            // sees the filled model together with the target database, the code, the parent and
            // utcNow.
            await CsActionManager.ApplyDefaultsAsync(csContext, CsViewNavigationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);

            // The modification is recorded last, with the caller's utcNow, which may be null.
            await CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Adds or updates a request from text values. When IsNewAsString is given, it decides
        /// newness; otherwise a lookup by Code decides. The model is then filled by
        /// PopulateFromStringValuesAsync, marked modified, and added or updated.
        /// createCsDeviceDataRecords false sets the matching Disable option to true on the add or
        /// update.
        /// </summary>
        public async Task<ICsModel?> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel? parentCsModel,
            bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "",
            string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "", string CsActionEnumAsString = "", string CsActionCustomTextAsString = "", string FallbackCsActionEnumAsString = "", string FallbackCsActionCustomEnumAsString = "", string ItemCsViewCodeAsString = "", string ParentCsViewNavigationRequestCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string IsItemNewAsString = "", string IsCsActionEnumReplayableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // Blank or whitespace text gives Guid.Empty. Any other text must parse as a Guid, or
            // the Guid constructor throws FormatException before any lookup runs.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code is taken as given, so lookups compare against the exact text passed in.
            string Code = CodeAsString;

            CsViewNavigationRequest? csModel = null;

            // Convert.ToBoolean accepts "True" or "False" in any letter case, ignoring surrounding
            // whitespace, and throws FormatException for other text. Blank text leaves the flag
            // null, so the Code lookup decides instead.
            bool? dynamicIsNew = (!string.IsNullOrWhiteSpace(IsNewAsString))
                ? Convert.ToBoolean(IsNewAsString)
                : null;

            // Example: with IsNewAsString blank and a stored record whose Code is "A1" and whose
            // id is non-empty, isNew is false and the record is updated; with no such record, a
            // new one is added. With IsNewAsString "true", the lookup is skipped and a new record
            // is always added.
            bool isNew = dynamicIsNew ?? true;
            if (dynamicIsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A record found with an empty id still counts as new, so it is replaced by a
                // freshly built model instead of being updated.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // When the caller states IsNew explicitly, the lookup above is skipped. An explicit
            // "False" then loads the record by Code here before it is populated.
            if (isNew)
            {
                // The incoming Id and Code go to the new model here. PopulateFromStringValuesAsync
                // later writes this model's own Id back, so a new record keeps the Id passed in.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    CsViewNavigationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code,
                    utcNow);
            }
            else if (csModel == null)
            {
                // Only an explicit "False" reaches this branch, because the lookup above did not
                // run.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // All string values, including Code, are written onto the model here. The model keeps
            // its own Id, so a record found by Code is not given the incoming Id.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, CsActionEnumAsString, CsActionCustomTextAsString, FallbackCsActionEnumAsString, FallbackCsActionCustomEnumAsString, ItemCsViewCodeAsString, ParentCsViewNavigationRequestCodeAsString, ItemCsConceptCodeAsString, ItemIdAsString, IsItemNewAsString, IsCsActionEnumReplayableAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // PopulateFromStringValuesAsync already called IndicateModificationAsync; it runs
            // again here with the same utcNow, right before the model is saved.
            await CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // The option is the inverse of the argument: createCsDeviceDataRecords true gives
                // DisableCreateDataAddModel false.
                await CsActionManager.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });
                // Cleared after the add, so the returned model no longer reports itself as new.
                csModel.IsNew = false;
            }
            else
            {
                // The update uses the same inversion, through DisableCreateDataChangeModel.
                await CsActionManager.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            // The returned model is the one that was added or updated, holding the resolved ids
            // and, for an update, the stored record's Id.
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of the string overload, with the same newness decision. Here the view,
        /// parent and concept references arrive as codes and are resolved to ids inside this
        /// method, and the fields are assigned directly instead of through
        /// PopulateFromStringValuesAsync.
        /// </summary>
        public async Task<ICsModel?> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel? parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, CsEnums.CsActionEnum CsActionEnum, string CsActionCustomText, CsEnums.CsActionEnum FallbackCsActionEnum, CsEnums.CsActionEnum FallbackCsActionCustomEnum, string ItemCsViewCode, string ParentCsViewNavigationRequestCode, string ItemCsConceptCode, Guid ItemId, bool IsItemNew, bool IsCsActionEnumReplayable, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            CsViewNavigationRequest? csModel = null;

            // This uses the same decision as the string overload. An explicit IsNew skips the Code
            // lookup here (an explicit false loads by Code below), and null means the model counts
            // as new unless a record with this Code and a non-empty id exists.
            bool isNew = IsNew ?? true;
            if (IsNew == null)
            {
                // CsLongString's explicit string conversion gives the text used for the lookup;
                // the same conversion is used below for the new model and for the Code field.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // Both branches leave csModel set to the model the fields are written onto below.
            if (isNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsViewNavigationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            }

            // Each related code is resolved through its own manager for the related type, created
            // from the typed manager and disposed as soon as its lookup ends. The id starts at
            // Guid.Empty, and the lookup's result replaces it.
            Guid localCsConceptIdCsConceptCsActionManagerId = Guid.Empty;
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptIdCsConceptCsActionManagerId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            Guid localItemCsViewIdCsViewCsActionManagerId = Guid.Empty;
            // The item's view is given by its code and becomes ItemCsViewId below.
            using (ICsViewCsActionManagerT localItemCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                localItemCsViewIdCsViewCsActionManagerId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsViewIdCsViewCsActionManagerT, CsCodes.CsView.ToString(), ItemCsViewCode);
            }

            Guid localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerId = Guid.Empty;
            // The parent is looked up through a new manager of this same request type, by the
            // parent request's Code.
            using (ICsViewNavigationRequestCsActionManagerT localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT))
            {
                localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), ParentCsViewNavigationRequestCode);
            }

            Guid localItemCsConceptIdCsConceptCsActionManagerId = Guid.Empty;
            // The item concept gets its own concept manager, separate from the one used for
            // CsConceptId, even though both look up the same type.
            using (ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localItemCsConceptIdCsConceptCsActionManagerId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ItemCsConceptCode);
            }

            // Every field but the Id of an existing record is overwritten, including both
            // timestamps, so an update also replaces CreationDateTimeUtc with the value passed in.
            if (isNew) csModel.Id = Id;
            // All lookups finish before any field is written, so if one of them throws, the model
            // keeps its previous values.
            csModel.Code = (string)Code;
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // CsConceptId is never taken from the caller directly; it is whatever
            // GetRelatedIdFromCodeAsync returns for CsConceptCode.
            csModel.CsConceptId = localCsConceptIdCsConceptCsActionManagerId;
            csModel.CsActionEnum = CsActionEnum;
            csModel.CsActionCustomText = CsActionCustomText;
            csModel.FallbackCsActionEnum = FallbackCsActionEnum;
            csModel.FallbackCsActionCustomEnum = FallbackCsActionCustomEnum;
            // The view, parent and item concept ids likewise come only from the code lookups
            // above.
            csModel.ItemCsViewId = localItemCsViewIdCsViewCsActionManagerId;
            csModel.ParentCsViewNavigationRequestId = localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerId;
            csModel.ItemCsConceptId = localItemCsConceptIdCsConceptCsActionManagerId;
            // ItemId is taken as a Guid, not resolved from a code, unlike the view, parent and
            // concept references.
            csModel.ItemId = ItemId;
            csModel.IsItemNew = IsItemNew;
            csModel.IsCsActionEnumReplayable = IsCsActionEnumReplayable;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // The modification is recorded after every field is assigned, so it covers the new
            // values before the add or update.
            await CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // createCsDeviceDataRecords true gives DisableCreateDataAddModel false; false
                // disables it.
                await CsActionManager.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });
                // Cleared only after the add completes, so the returned model no longer reports
                // itself as new.
                csModel.IsNew = false;
            }
            else
            {
                // Updates use the inverse of createCsDeviceDataRecords for
                // DisableCreateDataChangeModel.
                await CsActionManager.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one imported table row and records the modification, but
        /// does not save it. Fields are matched by exact name; names not listed are skipped, and
        /// fields missing from the row keep the defaults set below. When a name appears twice, the
        /// later field wins because the loop overwrites the local. Related records arrive as codes
        /// and are resolved to ids after the loop.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel? csModel, DateTime? utcNow, 
            CsDataImportTableRow csDataImportTableRow)
        {
            // These defaults are what the model receives for any field the row lacks, for example
            // DateTime.MinValue for a missing CreationDateTimeUtc.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsActionEnum localCsActionEnum = CsEnums.CsActionEnum.Empty;
            string localCsActionCustomText = string.Empty;
            CsEnums.CsActionEnum localFallbackCsActionEnum = CsEnums.CsActionEnum.Empty;
            CsEnums.CsActionEnum localFallbackCsActionCustomEnum = CsEnums.CsActionEnum.Empty;
            string localItemCsViewCode = string.Empty;
            string localParentCsViewNavigationRequestCode = string.Empty;
            string localItemCsConceptCode = string.Empty;
            Guid localItemId = Guid.Empty;
            bool localIsItemNew = default(bool);
            bool localIsCsActionEnumReplayable = default(bool);
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The as operator yields null when the model is not a CsViewNavigationRequest.
            CsViewNavigationRequest? populateCsViewNavigationRequest = csModel as CsViewNavigationRequest;

            // The field count is read once before the loop.
            int csDataImportTableRowFieldsCount = csDataImportTableRow.Fields.Length;
            for (int r = 0; r < csDataImportTableRowFieldsCount; r++)
            {
                CsDataImportTableRowField csField = csDataImportTableRow.Fields[r];
                // The switch on the name is exact and case-sensitive, so a field named "itemid"
                // matches no case and is skipped.
                switch (csField.FieldNameAsString)
                {
                    case "Id":
                        // The type name string tells GetValueTyped which type to produce. The cast
                        // that follows must match that type exactly, or the unboxing cast throws
                        // InvalidCastException.
                        localId = (Guid)csField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); 
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsActionEnum":
                        // Enum fields are produced by type name and cast to the enum; the fallback
                        // action fields below use the same conversion.
                        localCsActionEnum = (CsEnums.CsActionEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsActionEnum");
                        break;
                    case "CsActionCustomText":
                        localCsActionCustomText = (string)csField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FallbackCsActionEnum":
                        localFallbackCsActionEnum = (CsEnums.CsActionEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsActionEnum");
                        break;
                    case "FallbackCsActionCustomEnum":
                        localFallbackCsActionCustomEnum = (CsEnums.CsActionEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsActionEnum");
                        break;
                    case "ItemCsViewCode":
                        localItemCsViewCode = (string)csField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ParentCsViewNavigationRequestCode":
                        localParentCsViewNavigationRequestCode = (string)csField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ItemCsConceptCode":
                        localItemCsConceptCode = (string)csField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ItemId":
                        // ItemId arrives as a Guid, while the view, parent and concept references
                        // arrive as codes.
                        localItemId = (Guid)csField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "IsItemNew":
                        localIsItemNew = (bool)csField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsCsActionEnumReplayable":
                        localIsCsActionEnumReplayable = (bool)csField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    }
            }
            
            // Each of the four related ids is chosen by the same test: when both Equals calls
            // return true, comparing the row's Code and the typed manager's default instance type
            // name with CsCodes.CsConcept, the row's own Id is used. Otherwise the matching code
            // is looked up through a manager for the related type.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // The using declaration disposes this concept manager when the else block ends,
                // right after the lookup.
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            Guid localItemCsViewId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localItemCsViewId = localId;
            }
            else
            {
                using ICsViewCsActionManagerT localItemCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT);
                // An empty or unmatched view code yields whatever GetRelatedIdFromCodeAsync
                // returns for it; ValidateAspectsAsync later rejects an empty ItemCsViewId.
                localItemCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsViewIdCsViewCsActionManagerT, CsCodes.CsView.ToString(), localItemCsViewCode);
            }

            Guid localParentCsViewNavigationRequestId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsViewNavigationRequestId = localId;
            }
            else
            {
                using ICsViewNavigationRequestCsActionManagerT localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT);
                // The parent reference is resolved through a manager of this same request type.
                localParentCsViewNavigationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), localParentCsViewNavigationRequestCode);
            }

            Guid localItemCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localItemCsConceptId = localId;
            }
            else
            {
                using ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // Resolved separately from CsConceptId, even though both use concept managers.
                localItemCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localItemCsConceptCode);
            }


            // Every field, Id included, is overwritten from the row. A row without an Id field
            // therefore sets the model's Id to Guid.Empty.
            populateCsViewNavigationRequest.Id = localId;
            populateCsViewNavigationRequest.Code = (string)localCode;
            populateCsViewNavigationRequest.IntegrationCode = (string)localIntegrationCode;
            populateCsViewNavigationRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewNavigationRequest.CsConceptId = localCsConceptId;
            populateCsViewNavigationRequest.CsActionEnum = localCsActionEnum;
            populateCsViewNavigationRequest.CsActionCustomText = localCsActionCustomText;
            populateCsViewNavigationRequest.FallbackCsActionEnum = localFallbackCsActionEnum;
            populateCsViewNavigationRequest.FallbackCsActionCustomEnum = localFallbackCsActionCustomEnum;
            populateCsViewNavigationRequest.ItemCsViewId = localItemCsViewId;
            populateCsViewNavigationRequest.ParentCsViewNavigationRequestId = localParentCsViewNavigationRequestId;
            populateCsViewNavigationRequest.ItemCsConceptId = localItemCsConceptId;
            populateCsViewNavigationRequest.ItemId = localItemId;
            populateCsViewNavigationRequest.IsItemNew = localIsItemNew;
            populateCsViewNavigationRequest.IsCsActionEnumReplayable = localIsCsActionEnumReplayable;
            populateCsViewNavigationRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewNavigationRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
        
            // The modification is recorded here, but nothing is added or updated; the caller
            // decides whether and how to save the model.
            await CsActionManager.IndicateModificationAsync(csContext, populateCsViewNavigationRequest, utcNow);
        }

        /// <summary>
        /// Same steps as the table-row variant, but each field comes from its own string argument
        /// and is converted through the context's CsModelHelper. Arguments left as "" are converted
        /// too rather than skipped, so the result for blank text depends on GetValueTyped.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel? csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsActionEnumAsString = "", string CsActionCustomTextAsString = "", string FallbackCsActionEnumAsString = "", string FallbackCsActionCustomEnumAsString = "", string ItemCsViewCodeAsString = "", string ParentCsViewNavigationRequestCodeAsString = "", string ItemCsConceptCodeAsString = "", string ItemIdAsString = "", string IsItemNewAsString = "", string IsCsActionEnumReplayableAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsActionEnum localCsActionEnum = CsEnums.CsActionEnum.Empty;
            string localCsActionCustomText = string.Empty;
            CsEnums.CsActionEnum localFallbackCsActionEnum = CsEnums.CsActionEnum.Empty;
            CsEnums.CsActionEnum localFallbackCsActionCustomEnum = CsEnums.CsActionEnum.Empty;
            string localItemCsViewCode = string.Empty;
            string localParentCsViewNavigationRequestCode = string.Empty;
            string localItemCsConceptCode = string.Empty;
            Guid localItemId = Guid.Empty;
            bool localIsItemNew = default(bool);
            bool localIsCsActionEnumReplayable = default(bool);
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            CsViewNavigationRequest? populateCsViewNavigationRequest = csModel as CsViewNavigationRequest;

            // Every value is converted whether or not it is blank; a conversion that throws stops
            // the method before any field is written.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsActionEnum = (CsEnums.CsActionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionEnum", CsActionEnumAsString);
            localCsActionCustomText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsActionCustomTextAsString);
            localFallbackCsActionEnum = (CsEnums.CsActionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionEnum", FallbackCsActionEnumAsString);
            localFallbackCsActionCustomEnum = (CsEnums.CsActionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionEnum", FallbackCsActionCustomEnumAsString);
            localItemCsViewCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ItemCsViewCodeAsString);
            localParentCsViewNavigationRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsViewNavigationRequestCodeAsString);
            localItemCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ItemCsConceptCodeAsString);
            localItemId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ItemIdAsString);
            // Both flags use the same "bool" conversion, so their accepted texts match.
            localIsItemNew = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsItemNewAsString);
            localIsCsActionEnumReplayable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsCsActionEnumReplayableAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            
            // The related ids are chosen by the same test as in the table-row variant: both Equals
            // calls returning true selects the parsed Id, and otherwise a lookup by code runs.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // The concept manager is disposed at the end of the else block by the using
                // declaration.
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }

            Guid localItemCsViewId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localItemCsViewId = localId;
            }
            else
            {
                using ICsViewCsActionManagerT localItemCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT);
                // The view manager lives only for this lookup.
                localItemCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsViewIdCsViewCsActionManagerT, CsCodes.CsView.ToString(), localItemCsViewCode);
            }

            Guid localParentCsViewNavigationRequestId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsViewNavigationRequestId = localId;
            }
            else
            {
                using ICsViewNavigationRequestCsActionManagerT localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT);
                // The parent request is found by its code through a manager of this same type.
                localParentCsViewNavigationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsViewNavigationRequestIdCsViewNavigationRequestCsActionManagerT, CsCodes.CsViewNavigationRequest.ToString(), localParentCsViewNavigationRequestCode);
            }

            Guid localItemCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localItemCsConceptId = localId;
            }
            else
            {
                using ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                // Uses a concept manager of its own, separate from the one used for CsConceptId.
                localItemCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localItemCsConceptCode);
            }


            // Id is overwritten with the parsed value; AddOrUpdateByStringParametersAsync passes
            // the model's own Id here, so that path keeps it.
            populateCsViewNavigationRequest.Id = localId;
            populateCsViewNavigationRequest.Code = (string)localCode;
            populateCsViewNavigationRequest.IntegrationCode = (string)localIntegrationCode;
            populateCsViewNavigationRequest.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewNavigationRequest.CsConceptId = localCsConceptId;
            populateCsViewNavigationRequest.CsActionEnum = localCsActionEnum;
            populateCsViewNavigationRequest.CsActionCustomText = localCsActionCustomText;
            populateCsViewNavigationRequest.FallbackCsActionEnum = localFallbackCsActionEnum;
            populateCsViewNavigationRequest.FallbackCsActionCustomEnum = localFallbackCsActionCustomEnum;
            populateCsViewNavigationRequest.ItemCsViewId = localItemCsViewId;
            populateCsViewNavigationRequest.ParentCsViewNavigationRequestId = localParentCsViewNavigationRequestId;
            populateCsViewNavigationRequest.ItemCsConceptId = localItemCsConceptId;
            populateCsViewNavigationRequest.ItemId = localItemId;
            populateCsViewNavigationRequest.IsItemNew = localIsItemNew;
            populateCsViewNavigationRequest.IsCsActionEnumReplayable = localIsCsActionEnumReplayable;
            populateCsViewNavigationRequest.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewNavigationRequest.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
        
            // Records the modification without saving; the upsert methods add or update
            // afterwards.
            await CsActionManager.IndicateModificationAsync(csContext, populateCsViewNavigationRequest, utcNow);
        }

        /// <summary>
        /// Loads the four referenced records into the model's Selected_ properties, in order:
        /// concept, item view, parent request, item concept. Each load is awaited before the next
        /// starts. The cast to ICsViewNavigationRequest throws InvalidCastException for a model of
        /// another type.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel? csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsViewNavigationRequest)csModel);
            await UpdateAndGetSelected_ItemCsViewId_CsViewAsync(csContext, (ICsViewNavigationRequest)csModel);
            await UpdateAndGetSelected_ParentCsViewNavigationRequestId_CsViewNavigationRequestAsync(csContext, (ICsViewNavigationRequest)csModel);
            await UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(csContext, (ICsViewNavigationRequest)csModel);
        }

        /// <summary>
        /// Loads the concept named by CsConceptId through a new concept manager, stores it on the
        /// model and returns it. Whatever GetModelTAsync yields for an id with no record is stored
        /// as-is. The manager is disposed when the method ends.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewNavigationRequest csModelT)
        {
            using ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            // The property is written before it is returned, so the caller and the model share the
            // same loaded object.
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.CsConceptId,
                    false);

            return csModelT.Selected_CsConceptId_CsConcept;
        }
        /// <summary>
        /// Loads the item's view by ItemCsViewId through a view manager that is disposed when the
        /// method returns, caches it on the model, and returns it.
        /// </summary>
        public async Task<CsView> UpdateAndGetSelected_ItemCsViewId_CsViewAsync(ICsContext csContext, ICsViewNavigationRequest csModelT)
        {
            using ICsViewCsActionManagerT genericCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_ItemCsViewId_CsView = await genericCsViewCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.ItemCsViewId,
                    false);

            return csModelT.Selected_ItemCsViewId_CsView;
        }
        /// <summary>
        /// Loads the parent request by ParentCsViewNavigationRequestId through another manager of
        /// this same type. For an initial view, the parent id is the generated id from CreateAsync,
        /// so the result is whatever GetModelTAsync returns for that id.
        /// </summary>
        public async Task<CsViewNavigationRequest> UpdateAndGetSelected_ParentCsViewNavigationRequestId_CsViewNavigationRequestAsync(ICsContext csContext, ICsViewNavigationRequest csModelT)
        {
            using ICsViewNavigationRequestCsActionManagerT genericCsViewNavigationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsViewNavigationRequestCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_ParentCsViewNavigationRequestId_CsViewNavigationRequest = await genericCsViewNavigationRequestCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.ParentCsViewNavigationRequestId,
                    false);

            return csModelT.Selected_ParentCsViewNavigationRequestId_CsViewNavigationRequest;
        }

        /// <summary>
        /// Loads the item's concept by ItemCsConceptId; this property is separate from
        /// Selected_CsConceptId_CsConcept, though both hold concepts.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(ICsContext csContext, ICsViewNavigationRequest csModelT)
        {
            using ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_ItemCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(
                    csContext,
                    csModelT.ItemCsConceptId,
                    false);

            return csModelT.Selected_ItemCsConceptId_CsConcept;
        }
    
        /// <summary>
        /// Runs the base aspect checks, then this type's checks in a fixed order, returning at the
        /// first failure with its message. Required references are checked first (action, item
        /// view, parent, item concept), then text length limits. A model that fails several checks
        /// reports only the first one.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {

            // When the base fails, its result is returned unchanged and none of the checks below
            // run.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if( csValidationResult.ResultIsSuccessful)
            {
            // The cast happens only after the base checks succeed, so a failing base result is
            // returned even for a model of another type.
            CsViewNavigationRequest csModelT = (CsViewNavigationRequest)csModel;



                if (csValidationResult.ResultIsSuccessful)
                {
                    // The action must be set; CsActionEnum.Empty is the value GetNewTAsync uses
                    // when no action is given.
                    if (csModelT.CsActionEnum.Equals(CsEnums.CsActionEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "Action Not Specified!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ItemCsViewId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Item View Not Specified!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Every request needs a parent id, including an initial one; CreateAsync gives
                    // initial views a generated parent id so they pass this check.
                    if (csModelT.ParentCsViewNavigationRequestId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Parent CsViewNavigationRequest Not Specified!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The item concept is required because GetItemCsModel picks the item's manager
                    // by this id.
                    if (csModelT.ItemCsConceptId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Item Concept Not Specified!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csModelT.CsActionCustomText ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Action Custom Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Custom text may hold at most 255 characters, and null counts as empty.
                    // Example: 255 characters pass; 256 fail with the exceeds message.
                    if((csModelT.CsActionCustomText ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Action Custom exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.CsActionEnum.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Action Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // An enum's text is its member name, or its number when the value is not a
                    // named member; the limit is 255 characters.
                    if((csModelT.CsActionEnum.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Action exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.FallbackCsActionEnum.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Fallback Action Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Fallback actions follow the same 255-character limit as the main action.
                    if((csModelT.FallbackCsActionEnum.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Fallback Action exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.FallbackCsActionCustomEnum.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Fallback Action Custom Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if((csModelT.FallbackCsActionCustomEnum.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Fallback Action Custom exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ItemCsViewId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Item View Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A Guid in its default format is always 36 characters, exactly this limit.
                    if((csModelT.ItemCsViewId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Item View exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ParentCsViewNavigationRequestId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Parent CsViewNavigationRequest Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The parent id uses the same 36-character limit as the view id.
                    if((csModelT.ParentCsViewNavigationRequestId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Parent CsViewNavigationRequest exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ItemCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Item Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The item concept id also uses the 36-character Guid limit.
                    if((csModelT.ItemCsConceptId.ToString() ?? string.Empty).ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Item Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ItemId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Item Id Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // ItemId uses the same Guid format but is allowed up to 255 characters.
                    if((csModelT.ItemId.ToString() ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Item Id exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.IsItemNew.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Item New? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A bool's text is "True" (4 characters) or "False" (5), so both values fit
                    // this limit of 5.
                    if((csModelT.IsItemNew.ToString() ?? string.Empty).ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Item New? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.IsCsActionEnumReplayable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Action Replayable? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The replayable flag uses the same 5-character limit as IsItemNew.
                    if((csModelT.IsCsActionEnumReplayable.ToString() ?? string.Empty).ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Action Replayable? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful =
                            false;
                        return csValidationResult;
                    }
                }
            }

            // Returns the base result object, either as the base left it when it failed, or after
            // every check here has passed.
            return csValidationResult;
        }
    }
}
#pragma warning restore CS0162

//NullGuard
#pragma warning restore CS8618 // Non-nullable field is uninitialized. Consider declaring as nullable.
#pragma warning restore CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning restore CS8602 // Dereference of a possibly null reference.
#pragma warning restore CS8603 // Possible null reference return.
