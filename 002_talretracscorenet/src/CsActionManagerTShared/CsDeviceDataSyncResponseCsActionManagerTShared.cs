/*
 * Manages CsDeviceDataSyncResponse records: it applies defaults, validates, looks up, builds and
 * saves them. Most work goes to the typed manager reached through CastCsActionManagerT, which is
 * the manager given to the constructor, cast to the response-specific interface. The add-or-update
 * methods choose between add and update by looking up the Code, then create or fetch the model,
 * fill every field, call IndicateModificationAsync, and finally add or update. The populate
 * methods convert raw text or import-row cells and resolve related codes to Ids through
 * short-lived managers for concepts, requests, devices, users and workspaces. Only after all of
 * that do they write to the model. Validation is split: ValidateModelBeforeActionAsync throws on
 * bad Add/Edit settings, while ValidateAspectsAsync reports the first failed rule in the result it
 * returns.
 */
namespace talretra.cs.core.net.CsActionManagerTShared
{
    using talretra.cs.core.net.Exceptions;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Helpers;
    using talretra.cs.core.net.Models;
    using talretra.cs.core.net.Types;
    using talretra.cs.core.net.Interfaces;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using System.Linq;
    using System.Threading.Tasks;
    using static talretra.cs.core.net.Enums.CsEnums;

    /// <summary>
    /// Extends the base manager typed to CsDeviceDataSyncResponse. It holds no state of its own
    /// beyond the manager kept by the base, and reaches the typed operations through
    /// CastCsActionManagerT.
    /// </summary>
    public class CsDeviceDataSyncResponseCsActionManagerTShared : CsActionManagerTSharedBase<CsDeviceDataSyncResponse>
    {
        /// <summary>
        /// Runs the base defaults, then requires a response with a non-empty Id and a parent
        /// CsDeviceDataSyncRequest with a non-empty Id, and links the response to that parent. A
        /// null, wrongly typed or Id-less parent throws CsBreakoutException, so a response cannot
        /// be defaulted without its request.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string? code = null, ICsModel? parentCsModel = null, DateTime? utcNow = null)
        {
            // Base defaults run before the Id check, so an Id the base assigns counts. A response
            // that still has an empty Id afterwards is rejected just below.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            if (csModel is not CsDeviceDataSyncResponse csDeviceDataSyncResponse || csDeviceDataSyncResponse.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csModel is not of type CsBreakoutException!");
            }

            // The as-cast yields null for a parent of any other type. The next check then rejects
            // it instead of the code failing with a cast exception.
            var csDeviceDataSyncRequest = parentCsModel as CsDeviceDataSyncRequest;

            if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csDeviceDataSyncRequest))
            {
                throw new CsBreakoutException("Cannot create CsDeviceDataSyncResponse without parent CsDeviceDataSyncRequest provided!");
            }

            // Copies the parent's Id into the foreign key, replacing whatever
            // CsDeviceDataSyncRequestId the model held before defaulting.
            if (csDeviceDataSyncRequest != null)
            {
                csDeviceDataSyncResponse.CsDeviceDataSyncRequestId = csDeviceDataSyncRequest.Id;
            }
        }

        /// <summary>
        /// Finds the response tied to one request by building a Select query and handing it to the
        /// typed manager for the chosen database. The result is nullable, so callers must handle
        /// the case where no response matches the request Id.
        /// </summary>
        public async Task<CsDeviceDataSyncResponse?> GetModelTByCsDeviceDataSyncRequestIdAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, System.Guid csDeviceDataSyncRequestId)
        {
            // Two aspects make up the query. The Select aspect asks for every field of the alias
            // currentModel, and the Where aspect compares that alias's CsDeviceDataSyncRequestId
            // field to the given Guid as a literal value.
            ICsDataQuery csDataQuery = new CsDataQuery(CsDataQueryTypeEnum.Select)
                .AddCsDataQueryAspect(new CsDataQueryAspect(
                    CsDataQueryAspectTypeEnum.Select
                    , "currentModel"
                    , "*"
                    , CsDataQueryAspectNameTypeEnum.QueryField
                    , CsDataQueryAspectComparisonOperatorEnum.Equals
                    , CsDataQueryAspectValueTypeEnum.LiteralValue))
                .AddCsDataQueryAspect(new CsDataQueryAspect(
                    CsDataQueryAspectTypeEnum.Where
                    , "currentModel"
                    , nameof(CsDeviceDataSyncResponse.CsDeviceDataSyncRequestId)
                    , CsDataQueryAspectNameTypeEnum.QueryField
                    , CsDataQueryAspectComparisonOperatorEnum.Equals
                    , CsDataQueryAspectValueTypeEnum.LiteralValue
                    , value: csDeviceDataSyncRequestId));

            return await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, persistenceCsDatabaseEnum, csDataQuery);
        }
        /// <summary>
        /// Lists a response by its Id text, the 36-character hyphenated Guid form. The direct cast
        /// throws InvalidCastException for any other model type.
        /// </summary>
        public override Task<string?> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(
                ((CsDeviceDataSyncResponse)csModel).Id.ToString()
                );
        }
        /// <summary>
        /// Checks Add and Edit requests for consistent sync settings. The rules run only when the
        /// incoming result is already successful. A broken rule throws CsBreakoutException at once,
        /// whatever throwExceptionWhenValidationFails says; the flag only decides whether an
        /// incoming failed result is turned into an exception.
        /// </summary>
        public Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string? csActionCustomText, ICsValidationResult csValidationResult, bool throwExceptionWhenValidationFails)
        {
            // A wrong model type or an empty Id throws before the incoming result is inspected at
            // all.
            if (csModel is not CsDeviceDataSyncResponse || ((CsDeviceDataSyncResponse)csModel).IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csModel is not of type CsDeviceDataSyncResponse!");
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (csActionEnum == CsActionEnum.Add || csActionEnum == CsActionEnum.Edit)
                {
                    // A target database must be named. CsDatabaseEnum.Empty, the value
                    // GetNewTAsync uses when none is given, throws here.
                    if (((CsDeviceDataSyncResponse)csModel).TargetCsDatabaseEnum.Equals(CsDatabaseEnum.Empty))
                    {
                        throw new CsBreakoutException("TargetCsDatabaseEnum must be specified!");
                    }
                    // CsDeviceId must name a device. Guid.Empty, which GetNewTAsync also uses as
                    // its default, throws.
                    if (((CsDeviceDataSyncResponse)csModel).CsDeviceId.Equals(Guid.Empty))
                    {
                        throw new CsBreakoutException("CsDeviceId must be specified!");
                    }
                    // This block and the next tie FilterCsWksId to the target: it is required
                    // exactly when the target is Workspace and must be empty otherwise. For
                    // example, a non-Workspace target with a workspace filter set throws, and so
                    // does a Workspace target with Guid.Empty as its filter.
                    if (((CsDeviceDataSyncResponse)csModel).TargetCsDatabaseEnum != CsDatabaseEnum.Workspace)
                    {
                        if (!((CsDeviceDataSyncResponse)csModel).FilterCsWksId.Equals(Guid.Empty))
                        {
                            throw new CsBreakoutException("FilterCsWksId must NOT be specified if NOT CsDatabaseEnum.Workspace!");
                        }
                    }
                    if (((CsDeviceDataSyncResponse)csModel).TargetCsDatabaseEnum == CsDatabaseEnum.Workspace)
                    {
                        if (((CsDeviceDataSyncResponse)csModel).FilterCsWksId.Equals(Guid.Empty))
                        {
                            throw new CsBreakoutException("FilterCsWksId must be specified if CsDatabaseEnum.Workspace!");
                        }
                    }
                    // Empty and NotSpecified are rejected here. The direction must be an explicit value.
                    if (((CsDeviceDataSyncResponse)csModel).CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.Empty))
                    {
                        throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum must be specified!");
                    }
                    if (((CsDeviceDataSyncResponse)csModel).CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.NotSpecified))
                    {
                        throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum");
                    }
                    // IsCompleted is set only on the successful path. A result that arrived
                    // already failed is left as it was.
                    csValidationResult.IsCompleted = true;
                }
                else
                {
                    // Actions other than Add and Edit skip every rule here and are only marked
                    // complete.
                    csValidationResult.IsCompleted = true;
                }
            }

            // An incoming failure reaches this point untouched, so when the flag is set, that
            // result's own ResultMessage becomes the exception text.
            if (throwExceptionWhenValidationFails && !csValidationResult.ResultIsSuccessful)
            {
                throw new CsBreakoutException(csValidationResult.ResultMessage);
            }

            return Task.FromResult(csValidationResult);
        }
        /// <summary>
        /// Casts the manager passed to the constructor to the response-specific interface on every
        /// access. A manager that does not implement that interface throws InvalidCastException the
        /// first time this is used, not at construction.
        /// </summary>
        protected ICsDeviceDataSyncResponseCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsDeviceDataSyncResponseCsActionManagerT)CsActionManager;
            }
        }
        /// <summary>
        /// Only forwards the manager to the base, which CastCsActionManagerT later reads back as
        /// CsActionManager.
        /// </summary>
        public CsDeviceDataSyncResponseCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds an unsaved response: it gets a bare model from the typed manager, copies the
        /// arguments onto it, applies defaults and marks it modified. Optional arguments left null
        /// become Guid.Empty, CsDatabaseEnum.Empty, the Empty direction, CsLongString.Empty or
        /// DateTime.MinValue. The model is created for the type's static default persistence
        /// database; the PersistenceCsDatabaseEnum argument is only stored as a field value.
        /// </summary>
        public async Task<CsDeviceDataSyncResponse> GetNewTAsync(ICsContext csContext, ICsModel? parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, int NoOfCsDeviceDataSyncResponseItems, bool IsSuccessful, System.Guid CsDeviceDataSyncRequestId, CsLongString? Code = null, CsLongString? IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsDatabaseEnum? PersistenceCsDatabaseEnum = null, CsDatabaseEnum? TargetCsDatabaseEnum = null, System.Guid? CsDeviceId = null, System.Guid? FilterCsUserId = null, System.Guid? FilterCsWksId = null, CsDeviceDataSyncDirectionEnum? CsDeviceDataSyncDirectionEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                csContext,
                CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel,
                Id,
                Code,
                utcNow);

            // The count is stored exactly as given. ValidateAspectsAsync later rejects 0, so a
            // caller must pass a non-zero count for the response to validate.
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.IsSuccessful = IsSuccessful;
            csModel.CsDeviceDataSyncRequestId = CsDeviceDataSyncRequestId;
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.CsDeviceId = CsDeviceId ?? Guid.Empty;
            csModel.FilterCsUserId = FilterCsUserId ?? Guid.Empty;
            csModel.FilterCsWksId = FilterCsWksId ?? Guid.Empty;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum ?? CsEnums.CsDeviceDataSyncDirectionEnum.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults run after the explicit values, so anything a defaulting step writes
            // replaces them. When this reaches the override in this class, a missing or Id-less
            // parent CsDeviceDataSyncRequest throws CsBreakoutException, and the parent's Id
            // replaces the CsDeviceDataSyncRequestId argument.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                csContext,
                CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                csModel,
                Code,
                parentCsModel,
                utcNow);

            // The model is marked modified last, once every field and default is in place, and is
            // returned without being saved.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                csModel,
                utcNow);

            return csModel;
        }

        /// <summary>
        /// Adds or updates a response from text values. A blank IdAsString gives a new response a
        /// fresh Id and keeps a found response's own; other text must be a Guid text the Guid
        /// constructor accepts, otherwise it throws FormatException.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel? parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
, string IdAsString = ""
, string CodeAsString = ""
, string IntegrationCodeAsString = ""
, string CsConceptCodeAsString = ""
, string NoOfCsDeviceDataSyncResponseItemsAsString = ""
, string PersistenceCsDatabaseEnumAsString = ""
, string TargetCsDatabaseEnumAsString = ""
, string IsSuccessfulAsString = ""
, string CsDeviceDataSyncRequestCodeAsString = ""
, string CsDeviceCodeAsString = ""
, string FilterCsUserCodeAsString = ""
, string FilterCsWksCodeAsString = ""
, string CsDeviceDataSyncDirectionEnumAsString = ""
, string CreationDateTimeUtcAsString = ""
, string LastModifiedDateTimeUtcAsString = ""
, string IsNewAsString = "")
        {
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new(IdAsString);
            var Code = CodeAsString;
            ICsDeviceDataSyncResponse? csModel = null;
            // IsNewAsString decides between add and update. A blank value leaves the choice to a
            // Code lookup. Any other value goes through Convert.ToBoolean, which accepts "true" or
            // "false" in any letter case and throws FormatException for other text, such as "1".
            bool? isNew = string.IsNullOrWhiteSpace(IsNewAsString)
                ? default
                : Convert.ToBoolean(IsNewAsString);

            // With no explicit flag, the Code lookup decides: no model, or a model whose Id is
            // Guid.Empty, means add. For example, a Code matching a stored response turns the call
            // into an update of that record. The found model is kept, so the update does not fetch
            // it again.
            if (!isNew.HasValue)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // isNew always holds a value by this point. The true branch creates a bare model from
            // Id (Guid.Empty when IdAsString was blank) and Code, even when a caller who forced
            // "true" names a Code that already exists.
            if (isNew ?? true)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // This overwrites every field but Id, including Code, from the strings. Blank related
            // codes resolve through GetRelatedIdFromCodeAsync like any other code.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext,
                csModel,
                utcNow
, csModel.Id.ToString()
, CodeAsString
, IntegrationCodeAsString
, CsConceptCodeAsString
, NoOfCsDeviceDataSyncResponseItemsAsString
, PersistenceCsDatabaseEnumAsString
, TargetCsDatabaseEnumAsString
, IsSuccessfulAsString
, CsDeviceDataSyncRequestCodeAsString
, CsDeviceCodeAsString
, FilterCsUserCodeAsString
, FilterCsWksCodeAsString
, CsDeviceDataSyncDirectionEnumAsString
, CreationDateTimeUtcAsString
, LastModifiedDateTimeUtcAsString
, IsNewAsString);

            // Marking comes after the strings are applied, so it is the last change before saving.
            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                csModel,
                utcNow);

            // createCsDeviceDataRecords is inverted into the Disable option. Passing false turns
            // off creating the device data records for this add, or for the update below.
            if (isNew == true)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });

                // The flag is cleared once the add returns, so the returned model no longer
                // reports itself as new.
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            return csModel;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. It makes the same add-or-update
        /// choice, but its values need no parsing and it resolves the five related codes itself.
        /// IsNew null means look the Code up; true forces an add; false updates the record found by
        /// Code.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel? parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
, Guid Id
, CsLongString Code
, CsLongString IntegrationCode
, string CsConceptCode
, int NoOfCsDeviceDataSyncResponseItems
, CsDatabaseEnum PersistenceCsDatabaseEnum
, CsDatabaseEnum TargetCsDatabaseEnum
, bool IsSuccessful
, string CsDeviceDataSyncRequestCode
, string CsDeviceCode
, string FilterCsUserCode
, string FilterCsWksCode
, CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum
, DateTime CreationDateTimeUtc
, DateTime LastModifiedDateTimeUtc
, bool? IsNew)
        {
            ICsDeviceDataSyncResponse? csModel = null;
            // A lookup hit with a non-empty Id makes this an update. A miss, or a found record
            // with an empty Id, makes it an add.
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                IsNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // Id goes to the new model here and is assigned again below for adds only. On an
            // update it is ignored and the stored Id stays.
            if (IsNew ?? true)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataSyncResponse.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Each related code is resolved through a new manager for that type, built from the
            // current manager and disposed right after its lookup. The five lookups run one after
            // another, and all of them finish before the model is changed.
            var CsConceptId = Guid.Empty;

            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // CsCodes.CsConcept.ToString() names the related type for this lookup. Each of the
                // other lookups passes its own CsCodes entry in the same way.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            var CsDeviceDataSyncRequestId = Guid.Empty;

            using (ICsDeviceDataSyncRequestCsActionManagerT localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncRequestCsActionManagerT(CastCsActionManagerT))
            {
                CsDeviceDataSyncRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT, CsCodes.CsDeviceDataSyncRequest.ToString(), CsDeviceDataSyncRequestCode);
            }

            var CsDeviceId = Guid.Empty;

            using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), CsDeviceCode);
            }

            var FilterCsUserId = Guid.Empty;

            using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), FilterCsUserCode);
            }

            var FilterCsWksId = Guid.Empty;

            using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), FilterCsWksCode);
            }

            // Every field but Id is overwritten, so an existing record takes all other values from
            // the arguments. Fields passed with empty values are cleared rather than kept.
            if (IsNew == true) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.IsSuccessful = IsSuccessful;
            csModel.CsDeviceDataSyncRequestId = CsDeviceDataSyncRequestId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWksId = FilterCsWksId;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(
                csContext,
                csModel,
                utcNow);

            // The same inversion as in the string version: createCsDeviceDataRecords false sets
            // the matching Disable option on the add or the update.
            if (IsNew == true)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });

                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            return csModel;
        }

        /// <summary>
        /// Fills a model from one import row. Cells are matched by field name; unknown names are
        /// skipped, and a name given twice keeps its last cell. A column the row lacks keeps its
        /// default (Guid.Empty, CsLongString.Empty, an empty string, 0, false, an Empty enum or
        /// DateTime.MinValue). That default is still written, so it clears the model's value,
        /// including the Id.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localNoOfCsDeviceDataSyncResponseItems = 0;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localIsSuccessful = false;
            var localCsDeviceDataSyncRequestCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWksCode = string.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;
            // The as-cast gives null for a model that does not implement
            // ICsDeviceDataSyncResponse. It is used only at the end, after all conversion and
            // lookups are done.
            var populateCsDeviceDataSyncResponse = csModel as ICsDeviceDataSyncResponse;

            int fieldCount = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < fieldCount; i++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[i];
                // Each cell is converted by GetValueTyped using a type name and then cast. Related
                // values arrive as codes under names such as CsConceptCode and stay strings until
                // they are resolved below.
                switch (field.FieldNameAsString)
                {
                    // Id is matched by the literal "Id", while most fields use nameof. Renaming
                    // one of those properties therefore changes the column name expected in import
                    // rows.
                    case "Id":
                        {
                            localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.Code):
                        {
                            localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.IntegrationCode):
                        {
                            localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                            break;
                        }
                    case "CsConceptCode":
                        {
                            localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems):
                        {
                            localNoOfCsDeviceDataSyncResponseItems = (int)field.GetValueTyped(csContext, true, "int");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.PersistenceCsDatabaseEnum):
                        {
                            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.TargetCsDatabaseEnum):
                        {
                            localTargetCsDatabaseEnum = (CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.IsSuccessful):
                        {
                            localIsSuccessful = (bool)field.GetValueTyped(csContext, true, "bool");
                            break;
                        }
                    case "CsDeviceDataSyncRequestCode":
                        {
                            localCsDeviceDataSyncRequestCode = (string)field.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "CsDeviceCode":
                        {
                            localCsDeviceCode = (string)field.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "FilterCsUserCode":
                        {
                            localFilterCsUserCode = (string)field.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case "FilterCsWksCode":
                        {
                            localFilterCsWksCode = (string)field.GetValueTyped(csContext, true, "string");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.CsDeviceDataSyncDirectionEnum):
                        {
                            localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.CreationDateTimeUtc):
                        {
                            localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                            break;
                        }
                    case nameof(CsDeviceDataSyncResponse.LastModifiedDateTimeUtc):
                        {
                            localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                            break;
                        }
                }
            }

            // When the row's code and the type name of this manager's DefaultInstance both equal
            // CsCodes.CsConcept, each related Id takes the row's own Id. Otherwise the code is
            // resolved through a temporary manager of the related type. The same test guards all
            // five lookups.
            var localCsConceptId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceDataSyncRequestId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceDataSyncRequestId = localId;
            }
            else
            {
                using (ICsDeviceDataSyncRequestCsActionManagerT localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncRequestCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceDataSyncRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT, CsCodes.CsDeviceDataSyncRequest.ToString(), localCsDeviceDataSyncRequestCode);
                }
            }

            var localCsDeviceId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }

            var localFilterCsUserId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
                }
            }

            var localFilterCsWksId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
                }
            }

            // Every value is written only here, so an exception during conversion or lookup leaves
            // the model unchanged.
            populateCsDeviceDataSyncResponse.Id = localId;
            populateCsDeviceDataSyncResponse.Code = localCode;
            populateCsDeviceDataSyncResponse.IntegrationCode = localIntegrationCode;
            populateCsDeviceDataSyncResponse.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            populateCsDeviceDataSyncResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncResponse.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataSyncResponse.IsSuccessful = localIsSuccessful;
            populateCsDeviceDataSyncResponse.CsDeviceDataSyncRequestId = localCsDeviceDataSyncRequestId;
            populateCsDeviceDataSyncResponse.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncResponse.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncResponse.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataSyncResponse.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataSyncResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Runs after the copied dates are set, so whatever it records is not overwritten by
            // them.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataSyncResponse, utcNow);
        }

        /// <summary>
        /// Fills a model from text values. Each string goes through CsModelHelper.GetValueTyped
        /// with its target type name, and related codes are resolved to Ids as in
        /// PopulateFromCsDataImportTableRowAsync. Every field, including Id and Code, is then
        /// written. Unlike an import row, every field is always converted here, so the value a
        /// blank string produces depends on GetValueTyped.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow
, string IdAsString = ""
, string CodeAsString = ""
, string IntegrationCodeAsString = ""
, string CsConceptCodeAsString = ""
, string NoOfCsDeviceDataSyncResponseItemsAsString = ""
, string PersistenceCsDatabaseEnumAsString = ""
, string TargetCsDatabaseEnumAsString = ""
, string IsSuccessfulAsString = ""
, string CsDeviceDataSyncRequestCodeAsString = ""
, string CsDeviceCodeAsString = ""
, string FilterCsUserCodeAsString = ""
, string FilterCsWksCodeAsString = ""
, string CsDeviceDataSyncDirectionEnumAsString = ""
, string CreationDateTimeUtcAsString = ""
, string LastModifiedDateTimeUtcAsString = ""
, string IsNewAsString = "")
        {
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localNoOfCsDeviceDataSyncResponseItems = 0;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localIsSuccessful = false;
            var localCsDeviceDataSyncRequestCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWksCode = string.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;
            var populateCsDeviceDataSyncResponse = csModel as ICsDeviceDataSyncResponse;

            // All fields are parsed first, so bad text in any field throws before a single lookup
            // runs.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localNoOfCsDeviceDataSyncResponseItems = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", NoOfCsDeviceDataSyncResponseItemsAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            localIsSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSuccessfulAsString);
            localCsDeviceDataSyncRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCodeAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);
            localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum", CsDeviceDataSyncDirectionEnumAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            var localCsConceptId = Guid.Empty;

            // The same self-reference test used for import rows: it compares the parsed Code and
            // the DefaultInstance type name with CsCodes.CsConcept.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceDataSyncRequestId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceDataSyncRequestId = localId;
            }
            else
            {
                using (ICsDeviceDataSyncRequestCsActionManagerT localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncRequestCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceDataSyncRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncRequestIdCsDeviceDataSyncRequestCsActionManagerT, CsCodes.CsDeviceDataSyncRequest.ToString(), localCsDeviceDataSyncRequestCode);
                }
            }

            var localCsDeviceId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }

            var localFilterCsUserId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
                }
            }

            var localFilterCsWksId = Guid.Empty;

            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
                }
            }

            // Writing happens last, so a failed parse or lookup leaves the model untouched.
            populateCsDeviceDataSyncResponse.Id = localId;
            populateCsDeviceDataSyncResponse.Code = localCode;
            populateCsDeviceDataSyncResponse.IntegrationCode = localIntegrationCode;
            populateCsDeviceDataSyncResponse.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            populateCsDeviceDataSyncResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncResponse.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataSyncResponse.IsSuccessful = localIsSuccessful;
            populateCsDeviceDataSyncResponse.CsDeviceDataSyncRequestId = localCsDeviceDataSyncRequestId;
            populateCsDeviceDataSyncResponse.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncResponse.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncResponse.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataSyncResponse.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataSyncResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataSyncResponse, utcNow);
        }

        /// <summary>
        /// Loads the five related models into their Selected_ properties one after another, in this
        /// order. The casts throw InvalidCastException for a model of another type. No step depends
        /// on the result of an earlier one.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDeviceDataSyncResponse)csModel);
            await UpdateAndGetSelected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequestAsync(csContext, (ICsDeviceDataSyncResponse)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsDeviceDataSyncResponse)csModel);
            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (ICsDeviceDataSyncResponse)csModel);
            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (ICsDeviceDataSyncResponse)csModel);

        }

        /// <summary>
        /// Opens a short-lived manager for the related type, fetches the model by the stored Id,
        /// stores it on the Selected_ property and returns it. The property and the return value
        /// are therefore the same object, and the four loaders below work the same way.
        /// </summary>
        public async Task<CsConcept?> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataSyncResponse csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        public async Task<CsDeviceDataSyncRequest?> UpdateAndGetSelected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequestAsync(ICsContext csContext, ICsDeviceDataSyncResponse csModelT)
        {
            using (var genericCsDeviceDataSyncRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncRequestCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest = await genericCsDeviceDataSyncRequestCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceDataSyncRequestId, false);
                return csModelT.Selected_CsDeviceDataSyncRequestId_CsDeviceDataSyncRequest;
            }
        }

        public async Task<CsDevice?> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataSyncResponse csModelT)
        {
            using (var genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId, false);
                return csModelT.Selected_CsDeviceId_CsDevice;
            }
        }

        public async Task<CsUser?> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataSyncResponse csModelT)
        {
            using (var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                // FilterCsUserId is nullable here, so a missing user filter is looked up as
                // Guid.Empty.
                csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsUserId ?? Guid.Empty, false);
                return csModelT.Selected_FilterCsUserId_CsUser;
            }
        }

        public async Task<CsWks?> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataSyncResponse csModelT)
        {
            using (var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsWksId, false);
                return csModelT.Selected_FilterCsWksId_CsWks;
            }
        }
        /// <summary>
        /// Runs the base checks first, then this type's rules in order, returning at the first
        /// failure with its message. A result the base already failed is returned unchanged. The
        /// cast throws InvalidCastException for a model of another type.
        /// </summary>
        public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                var csDeviceDataSyncResponse = (CsDeviceDataSyncResponse)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A count of 0 fails, while negative counts pass this check; for example, -3
                    // is accepted.
                    if (csDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems.Equals(0))
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems)} Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The link to the request must be set; Guid.Empty fails.
                    if (csDeviceDataSyncResponse.CsDeviceDataSyncRequestId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.CsDeviceDataSyncRequestId)} Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // These two text-length limits apply to the count. An int prints as 1 to 11
                    // characters ("-2147483648" is 11), which lies within the 1 to 255 window.
                    if (csDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.NoOfCsDeviceDataSyncResponseItems)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A bool prints as "True" or "False", 4 or 5 characters, which lies within the
                    // 1 to 5 window.
                    if (csDeviceDataSyncResponse.IsSuccessful.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.IsSuccessful)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDeviceDataSyncResponse.IsSuccessful.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.IsSuccessful)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() gives 32 hex digits and 4 hyphens, exactly 36 characters,
                    // which matches the maximum checked below.
                    if (csDeviceDataSyncResponse.CsDeviceDataSyncRequestId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.CsDeviceDataSyncRequestId)} Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDeviceDataSyncResponse.CsDeviceDataSyncRequestId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = $"{nameof(CsDeviceDataSyncResponse.CsDeviceDataSyncRequestId)} exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            return csValidationResult;
        }
    }
}
