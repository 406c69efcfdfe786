/*
 * Manages CsDeviceDataSyncResponseItem records on top of the shared action manager base. It fills
 * defaults from a parent CsDeviceDataSyncResponse, builds new items, adds or updates them from
 * typed or string parameters, fills them from import rows or strings, loads their related records
 * and validates them. Every call goes through CastCsActionManagerT, which casts the base's
 * CsActionManager to the item-specific interface. Related codes for concept, response, device,
 * user, workspace and item concept become Ids through short-lived managers of the related type
 * from csContext.CsModelHelper. Write paths set fields, then call IndicateModificationAsync, then
 * AddModelAsync or UpdateModelAsync.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// The generic base is bound to CsDeviceDataSyncResponseItem, and members here narrow incoming
    /// ICsModel values to that type. ApplyDefaultsAsync and ValidateModelBeforeActionAsync throw
    /// CsBreakoutException for another model type. The direct casts in GetUiListNameAsync and
    /// ValidateAspectsAsync throw InvalidCastException when they are reached with one.
    /// </summary>
    public class CsDeviceDataSyncResponseItemCsActionManagerTShared : CsActionManagerTSharedBase<CsDeviceDataSyncResponseItem>
    {
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            // The base defaults run before any check below, so they have already been applied to
            // the model when one of these checks throws.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            // This throws both when the model is another type and when its Id is empty. An item
            // must therefore already carry a non-empty Id at this point, whether from its creator
            // or from the base call above.
            if (!(csModel is CsDeviceDataSyncResponseItem) || !csModel.IsIdNotEmpty()) throw new CsBreakoutException("csModel is not of type CsDeviceDataSyncResponseItem!");

            // The parent must be a CsDeviceDataSyncResponse with a non-empty Id, and that Id then
            // replaces whatever CsDeviceDataSyncResponseId the item had. Example: an item pointing
            // at response R, defaulted with parent P, ends up linked to P.
            if (!(parentCsModel is CsDeviceDataSyncResponse) || !parentCsModel.IsIdNotEmpty()) throw new CsBreakoutException("Cannot create CsDeviceDataSyncResponseItem without parent CsDeviceDataSyncResponse provided!");
            else (csModel as CsDeviceDataSyncResponseItem).CsDeviceDataSyncResponseId = (parentCsModel as CsDeviceDataSyncResponse).Id;
        }

        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // The list name is only the Id's text, in the Guid's default 36-character hyphenated
            // form. A model of another type makes the cast throw InvalidCastException.
            return Task.FromResult(((CsDeviceDataSyncResponseItem)csModel).Id.ToString());
        }

        /// <summary>
        /// Unlike ValidateAspectsAsync, which records failures in the result, this check throws
        /// CsBreakoutException at the first broken rule for Add and Edit. Its rules run only while
        /// the incoming result is still successful. It marks the result completed whenever those
        /// rules are passed or skipped for other actions.
        /// </summary>
        public Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string csActionCustomText, ICsValidationResult csValidationResult, bool throwExceptionWhenValidationFails)
        {
            // The same type-and-Id guard as in ApplyDefaultsAsync runs before the incoming result
            // is looked at. A wrong model therefore throws even when the result has already
            // failed.
            if (!(csModel is CsDeviceDataSyncResponseItem) || !csModel.IsIdNotEmpty()) throw new CsBreakoutException("csModel is not of type CsDeviceDataSyncResponseItem!");

            var localCsDeviceDataSyncResponseItem = csModel as CsDeviceDataSyncResponseItem;

            // A result that failed earlier skips every rule, and its IsCompleted is left as it
            // was. Only the final throw below can still react to such a result.
            if (csValidationResult.ResultIsSuccessful)
            {
                // Add and Edit share one rule set, checked in a fixed order. For an item with both
                // TargetCsDatabaseEnum and CsDeviceId empty, only the TargetCsDatabaseEnum message
                // is raised.
                if (csActionEnum == CsActionEnum.Add || csActionEnum == CsActionEnum.Edit)
                {
                    if (localCsDeviceDataSyncResponseItem.TargetCsDatabaseEnum.Equals(CsDatabaseEnum.Empty))
                        throw new CsBreakoutException("TargetCsDatabaseEnum must be specified!");
                    if (localCsDeviceDataSyncResponseItem.CsDeviceId.Equals(System.Guid.Empty))
                        throw new CsBreakoutException("CsDeviceId must be specified!");
                    // The workspace filter and the target must agree. FilterCsWksId has to be
                    // empty for every non-Workspace target and non-empty for the Workspace target.
                    // Example: Workspace with an empty filter throws, and any other target with a
                    // set filter throws as well.
                    if (localCsDeviceDataSyncResponseItem.TargetCsDatabaseEnum != CsDatabaseEnum.Workspace)
                    {
                        if (!localCsDeviceDataSyncResponseItem.FilterCsWksId.Equals(System.Guid.Empty))
                            throw new CsBreakoutException("FilterCsWksId must NOT be specified if NOT CsDatabaseEnum.Workspace!");
                    }
                    if (localCsDeviceDataSyncResponseItem.TargetCsDatabaseEnum == CsDatabaseEnum.Workspace)
                    {
                        if (localCsDeviceDataSyncResponseItem.FilterCsWksId.Equals(System.Guid.Empty))
                            throw new CsBreakoutException("FilterCsWksId must be specified if CsDatabaseEnum.Workspace!");
                    }
                    // Both Empty and NotSpecified are rejected here.
                    if (localCsDeviceDataSyncResponseItem.CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.Empty))
                        throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum must be specified!");
                    if (localCsDeviceDataSyncResponseItem.CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.NotSpecified))
                        throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum");

                    // Reaching this line means every rule above passed, because each failure
                    // throws before the assignment.
                    csValidationResult.IsCompleted = true;
                }
                else
                {
                    // Any action other than Add and Edit is marked complete without field rules.
                    csValidationResult.IsCompleted = true;
                }
            }

            // A result that was already unsuccessful when passed in is turned into an exception
            // carrying its ResultMessage, but only when the caller asked for it. Otherwise the
            // failed result is returned as it came.
            if (throwExceptionWhenValidationFails && !csValidationResult.ResultIsSuccessful) throw new CsBreakoutException(csValidationResult.ResultMessage);

            return Task.FromResult(csValidationResult);
        }

        /// <summary>
        /// The cast is done again on every access from the base's CsActionManager. If that manager
        /// does not implement ICsDeviceDataSyncResponseItemCsActionManagerT, every member that uses
        /// this property throws InvalidCastException.
        /// </summary>
        protected ICsDeviceDataSyncResponseItemCsActionManagerT CastCsActionManagerT => (ICsDeviceDataSyncResponseItemCsActionManagerT)CsActionManager;

        /// <summary>
        /// The manager is handed to the base. CastCsActionManagerT later casts the base's
        /// CsActionManager to the item interface, so the object passed here must support that
        /// interface.
        /// </summary>
        public CsDeviceDataSyncResponseItemCsActionManagerTShared(ICsActionManager csActionManager)
            : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds an item in three steps: the manager creates a bare item from Id and Code, the
        /// remaining arguments are copied onto it, then defaults and the modification call run.
        /// Nullable arguments left null fall back to Guid.Empty, CsDatabaseEnum.Empty, the Empty
        /// sync direction or DateTime.MinValue. Neither AddModelAsync nor UpdateModelAsync is
        /// called, so storing the item is left to the caller.
        /// </summary>
        public async Task<CsDeviceDataSyncResponseItem> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, Int32 NoOfCsDeviceDataSyncResponseItems, Boolean IsDeliveredToClient, System.Guid CsDeviceDataSyncResponseId, System.Guid ItemCsConceptId, System.Guid ItemId, CsLongString Code = null, CsLongString IntegrationCode = null, System.Guid? Id = null, System.Guid? CsConceptId = null, CsDatabaseEnum? PersistenceCsDatabaseEnum = null, CsDatabaseEnum? TargetCsDatabaseEnum = null, System.Guid? CsDeviceId = null, System.Guid? FilterCsUserId = null, System.Guid? FilterCsWksId = null, CsDeviceDataSyncDirectionEnum? CsDeviceDataSyncDirectionEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            ICsDeviceDataSyncResponseItemCsActionManagerT castAction = CastCsActionManagerT;

            // Id and Code reach the item only through this call, and Code is not assigned again
            // below. Creation uses the class's default persistence database, whatever
            // PersistenceCsDatabaseEnum argument was given.
            CsDeviceDataSyncResponseItem csModel = await castAction.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);

            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.IsDeliveredToClient = IsDeliveredToClient;
            csModel.CsDeviceDataSyncResponseId = CsDeviceDataSyncResponseId;
            csModel.ItemCsConceptId = ItemCsConceptId;
            csModel.ItemId = ItemId;
            // A null IntegrationCode becomes CsLongString.Empty before the conversion to string,
            // so the property always receives a converted value.
            csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
            csModel.CsConceptId = CsConceptId ?? System.Guid.Empty;
            // The PersistenceCsDatabaseEnum argument is stored on the item even though creation
            // used the default database. A null argument stores CsDatabaseEnum.Empty.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            csModel.CsDeviceId = CsDeviceId ?? System.Guid.Empty;
            csModel.FilterCsUserId = FilterCsUserId ?? System.Guid.Empty;
            csModel.FilterCsWksId = FilterCsWksId ?? System.Guid.Empty;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum ?? CsEnums.CsDeviceDataSyncDirectionEnum.Empty;
            // Null timestamps become DateTime.MinValue. The utcNow argument is passed separately
            // to creation, defaults and IndicateModificationAsync.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults run after the copied arguments, so any field they set overrides the values
            // assigned above. parentCsModel and Code are passed through again for this step.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);

            // This is called after all fields and defaults are in place, with the same utcNow used
            // for creation and defaults.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Creates or updates an item from string values. A blank IdAsString gives a new item a
        /// fresh Id and keeps a found item's own; other text must parse as a Guid.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String NoOfCsDeviceDataSyncResponseItemsAsString = "", String PersistenceCsDatabaseEnumAsString = "", String TargetCsDatabaseEnumAsString = "", String IsDeliveredToClientAsString = "", String CsDeviceDataSyncRequestCodeAsString = "", String CsDeviceCodeAsString = "", String FilterCsUserCodeAsString = "", String FilterCsWksCodeAsString = "", String ItemCsConceptCodeAsString = "", String ItemIdAsString = "", String CsDeviceDataSyncDirectionEnumAsString = "", String CreationDateTimeUtcAsString = "", String LastModifiedDateTimeUtcAsString = "", String IsNewAsString = "")
        {
            // A blank or whitespace IdAsString gives Guid.Empty. Any other text goes to new Guid,
            // which throws FormatException for non-Guid text, so a bad Id stops the call before
            // any lookup or write.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            var Code = CodeAsString;

            ICsDeviceDataSyncResponseItem csModel = null;
            // When IsNewAsString is given, it alone decides between add and update. An update then
            // loads the existing item by Code.
            bool isNew = !String.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : true;
            // Convert.ToBoolean above accepts only true or false text, ignoring case, and throws
            // FormatException for anything else. Without IsNewAsString, the item is looked up by
            // Code instead. No match, or a match whose Id is Guid.Empty, means add. Example: Code
            // "A1" matching a stored item with a real Id means update.
            if (String.IsNullOrWhiteSpace(IsNewAsString))
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            // A new item is created through the manager with the parsed Id and Code but is not
            // stored yet. AddModelAsync below stores it after population.
            if (isNew)
            {
                ICsDeviceDataSyncResponseItemCsActionManagerT castCsActionManagerT = CastCsActionManagerT;
                csModel = await castCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);

            // Every string field but Id is applied to the model, including blanks, which overwrite
            // current values with whatever GetValueTyped returns for them.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, NoOfCsDeviceDataSyncResponseItemsAsString, PersistenceCsDatabaseEnumAsString, TargetCsDatabaseEnumAsString, IsDeliveredToClientAsString, CsDeviceDataSyncRequestCodeAsString, CsDeviceCodeAsString, FilterCsUserCodeAsString, FilterCsWksCodeAsString, ItemCsConceptCodeAsString, ItemIdAsString, CsDeviceDataSyncDirectionEnumAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // IndicateModificationAsync runs after population and before storing, the same order
            // used by the other write paths here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // createCsDeviceDataRecords is inverted into the Disable option. True leaves
            // data-record creation on; false sets DisableCreateDataAddModel on add or
            // DisableCreateDataChangeModel on update.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared only after AddModelAsync returns; if the add throws, the flag
                // keeps its previous value.
                csModel.IsNew = false;
            }
            else
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });

            return csModel;
        }

        /// <summary>
        /// This is the typed counterpart of AddOrUpdateByStringParametersAsync. Related records
        /// arrive as codes and are resolved to Ids here, and every field is then written directly.
        /// Add or update is decided the same way, from IsNew or from a lookup by Code. The Id
        /// argument is used only when a new item is created.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, String CsConceptCode, Int32 NoOfCsDeviceDataSyncResponseItems, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, Boolean IsDeliveredToClient, String CsDeviceDataSyncRequestCode, String CsDeviceCode, String FilterCsUserCode, String FilterCsWksCode, String ItemCsConceptCode, Guid ItemId, CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, Boolean? IsNew)
        {
            ICsDeviceDataSyncResponseItem csModel = null;
            // A supplied IsNew value is used as is. False loads the existing item by Code.
            bool isNew = IsNew ?? true;
            // With IsNew null, the item is looked up by Code. No match, or a match with Guid.Empty
            // as its Id, means add. Example: IsNew null and Code "A1" found with a real Id gives
            // an update of that stored item.
            if (!IsNew.HasValue)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (isNew)
            {
                ICsDeviceDataSyncResponseItemCsActionManagerT castCsActionManagerT = CastCsActionManagerT;
                // The new item gets Id and Code from creation. The same Id is assigned again
                // below, so both steps agree.
                csModel = await castCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataSyncResponseItem.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
            }
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
            // Each related Id starts as Guid.Empty and is replaced by GetRelatedIdFromCodeAsync.
            // The lookup uses a related-type manager that CsModelHelper creates from this manager,
            // and the using block disposes it right after that single lookup. The six lookups run
            // one after another, each with its own manager.
            Guid CsConceptId = Guid.Empty;
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            Guid CsDeviceDataSyncResponseId = Guid.Empty;
            // CsDeviceDataSyncResponseId is resolved from the code given as
            // CsDeviceDataSyncRequestCode, looked up among the responses, as the model's own import
            // does.
            using (ICsDeviceDataSyncResponseCsActionManagerT localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncResponseCsActionManagerT(CastCsActionManagerT))
                CsDeviceDataSyncResponseId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT, CsCodes.CsDeviceDataSyncResponse.ToString(), CsDeviceDataSyncRequestCode);
            // CsDeviceCode is resolved through a device manager in the same create, look up and
            // dispose pattern.
            Guid CsDeviceId = Guid.Empty;
            using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), CsDeviceCode);
            // FilterCsUserCode and FilterCsWksCode are resolved the same way through user and
            // workspace managers. Their results are written to the filter fields that
            // ValidateModelBeforeActionAsync checks against the target database.
            Guid FilterCsUserId = Guid.Empty;
            using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), FilterCsUserCode);
            Guid FilterCsWksId = Guid.Empty;
            using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), FilterCsWksCode);
            // ItemCsConceptCode also goes through a concept manager but is resolved separately
            // from CsConceptCode, so the two concept links can point at different records.
            Guid ItemCsConceptId = Guid.Empty;
            using (ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                ItemCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ItemCsConceptCode);

            // All fields are overwritten, including Code; Id only on add, so an existing item found
            // by Code keeps its own Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = (string)Code;
            // IntegrationCode is converted here without the null fallback that GetNewTAsync
            // applies.
            csModel.IntegrationCode = (string)IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.NoOfCsDeviceDataSyncResponseItems = NoOfCsDeviceDataSyncResponseItems;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.IsDeliveredToClient = IsDeliveredToClient;
            csModel.CsDeviceDataSyncResponseId = CsDeviceDataSyncResponseId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWksId = FilterCsWksId;
            csModel.ItemCsConceptId = ItemCsConceptId;
            csModel.ItemId = ItemId;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            // The timestamps are taken from the arguments as they are. IndicateModificationAsync
            // runs afterwards with utcNow.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // The item is stored as on the string path: an add clears IsNew afterwards, an update
            // does not, and createCsDeviceDataRecords again becomes the inverted Disable option.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            return csModel;
        }

        /// <summary>
        /// Reads a CsDataImportTableRow into the model in three phases. First, typed field values
        /// are collected into locals; next, related codes are resolved to Ids; last, every property
        /// is assigned and the modification is indicated. No property is assigned before all
        /// conversions and lookups have succeeded. The model is neither added nor updated here.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // These locals are the values used for columns the row lacks, and they are still
            // written to the model later. Example: a row without NoOfCsDeviceDataSyncResponseItems
            // sets that property to 0, replacing its current value.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            Int32 localNoOfCsDeviceDataSyncResponseItems = 0;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            Boolean localIsDeliveredToClient = false;
            string localCsDeviceDataSyncRequestCode = string.Empty;
            string localCsDeviceCode = string.Empty;
            string localFilterCsUserCode = string.Empty;
            string localFilterCsWksCode = string.Empty;
            string localItemCsConceptCode = string.Empty;
            Guid localItemId = Guid.Empty;
            CsDeviceDataSyncDirectionEnum localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsDeviceDataSyncResponseItem = csModel as ICsDeviceDataSyncResponseItem;
            var csDataImportTableRowFieldsLength = csDataImportTableRow.Fields.Length;
            // Fields are matched by exact, case-sensitive name, and unknown names fall through to
            // default and are ignored. If a name appears twice, the later field's value overwrites
            // the earlier one.
            for (int iCounterCsDataImportTableRowFields = 0; iCounterCsDataImportTableRowFields < csDataImportTableRowFieldsLength; iCounterCsDataImportTableRowFields++)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[iCounterCsDataImportTableRowFields];
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each value is converted by the field from the type name given as text,
                        // then cast. A converted value of another runtime type makes the cast
                        // throw InvalidCastException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "NoOfCsDeviceDataSyncResponseItems":
                        // The count is converted with the type name "int" and unboxed as Int32.
                        // Validation later rejects 0, which is also the value used when this
                        // column is absent.
                        localNoOfCsDeviceDataSyncResponseItems = (Int32)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "IsDeliveredToClient":
                        localIsDeliveredToClient = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CsDeviceDataSyncRequestCode":
                        // The response link is read from the column named
                        // CsDeviceDataSyncRequestCode, and that code is looked up among
                        // CsDeviceDataSyncResponse records below.
                        localCsDeviceDataSyncRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsWksCode":
                        localFilterCsWksCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ItemCsConceptCode":
                        localItemCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ItemId":
                        localItemId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "CsDeviceDataSyncDirectionEnum":
                        localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    default:
                        break;
                }
            }
            // The six related Ids are resolved one after another from the collected codes. Each
            // lookup gets a manager of the related type, created from this manager and disposed
            // right after by its using block. CsConceptCode and ItemCsConceptCode both use a
            // concept manager but are looked up separately.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptId = localId;
            else
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            // The response Id comes from the code read from the CsDeviceDataSyncRequestCode
            // column, looked up through a CsDeviceDataSyncResponse manager.
            Guid localCsDeviceDataSyncResponseId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsDeviceDataSyncResponseId = localId;
            else
                using (ICsDeviceDataSyncResponseCsActionManagerT localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncResponseCsActionManagerT(CastCsActionManagerT))
                    localCsDeviceDataSyncResponseId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT, CsCodes.CsDeviceDataSyncResponse.ToString(), localCsDeviceDataSyncRequestCode);
            Guid localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsDeviceId = localId;
            else
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
            Guid localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localFilterCsUserId = localId;
            else
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
            Guid localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localFilterCsWksId = localId;
            else
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
            Guid localItemCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localItemCsConceptId = localId;
            else
                using (ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    localItemCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localItemCsConceptCode);
            // Every property is replaced, including Id. A row without an Id column therefore sets
            // the model's Id to Guid.Empty, and other absent columns write the defaults set at the
            // top.
            populateCsDeviceDataSyncResponseItem.Id = localId;
            populateCsDeviceDataSyncResponseItem.Code = (string)localCode;
            populateCsDeviceDataSyncResponseItem.IntegrationCode = (string)localIntegrationCode;
            populateCsDeviceDataSyncResponseItem.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncResponseItem.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            populateCsDeviceDataSyncResponseItem.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncResponseItem.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataSyncResponseItem.IsDeliveredToClient = localIsDeliveredToClient;
            populateCsDeviceDataSyncResponseItem.CsDeviceDataSyncResponseId = localCsDeviceDataSyncResponseId;
            populateCsDeviceDataSyncResponseItem.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncResponseItem.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncResponseItem.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataSyncResponseItem.ItemCsConceptId = localItemCsConceptId;
            populateCsDeviceDataSyncResponseItem.ItemId = localItemId;
            populateCsDeviceDataSyncResponseItem.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncResponseItem.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataSyncResponseItem.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // IndicateModificationAsync is called once after all assignments, with the caller's
            // utcNow.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataSyncResponseItem, utcNow);
        }

        /// <summary>
        /// This is the string counterpart of the import. Each argument is converted by
        /// CsModelHelper.GetValueTyped using a type name, related codes are resolved to Ids, and
        /// all properties are assigned at the end. Every parameter defaults to the empty string,
        /// and the converted value of an omitted argument is still written. Callers that want to
        /// keep a current value must therefore pass it, as AddOrUpdateByStringParametersAsync does
        /// with the model's own Id.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String NoOfCsDeviceDataSyncResponseItemsAsString = "", String PersistenceCsDatabaseEnumAsString = "", String TargetCsDatabaseEnumAsString = "", String IsDeliveredToClientAsString = "", String CsDeviceDataSyncRequestCodeAsString = "", String CsDeviceCodeAsString = "", String FilterCsUserCodeAsString = "", String FilterCsWksCodeAsString = "", String ItemCsConceptCodeAsString = "", String ItemIdAsString = "", String CsDeviceDataSyncDirectionEnumAsString = "", String CreationDateTimeUtcAsString = "", String LastModifiedDateTimeUtcAsString = "", String IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsConceptCode = string.Empty;
            Int32 localNoOfCsDeviceDataSyncResponseItems = 0;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            CsDatabaseEnum localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            Boolean localIsDeliveredToClient = false;
            string localCsDeviceDataSyncRequestCode = string.Empty;
            string localCsDeviceCode = string.Empty;
            string localFilterCsUserCode = string.Empty;
            string localFilterCsWksCode = string.Empty;
            string localItemCsConceptCode = string.Empty;
            Guid localItemId = Guid.Empty;
            CsDeviceDataSyncDirectionEnum localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsDeviceDataSyncResponseItem = csModel as ICsDeviceDataSyncResponseItem;
            {
                // All conversions run before the lookups and assignments below. If one throws,
                // this method has not yet assigned any property.
                localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
                localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
                localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
                localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
                // The count string is converted with the type name "int" and then unboxed as
                // Int32. A converted value of another runtime type makes the cast throw
                // InvalidCastException.
                localNoOfCsDeviceDataSyncResponseItems = (Int32)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", NoOfCsDeviceDataSyncResponseItemsAsString);
                localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
                localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);
                localIsDeliveredToClient = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDeliveredToClientAsString);
                // CsDeviceDataSyncRequestCodeAsString supplies the code for the response link,
                // which is looked up among CsDeviceDataSyncResponse records below.
                localCsDeviceDataSyncRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCodeAsString);
                localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
                localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
                localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);
                localItemCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ItemCsConceptCodeAsString);
                localItemId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", ItemIdAsString);
                localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum", CsDeviceDataSyncDirectionEnumAsString);
                localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
                localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            }
            // Related Ids are resolved as in the import: one short-lived related-type manager per
            // lookup, disposed by its using block, one lookup after another.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsConceptId = localId;
            else
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            Guid localCsDeviceDataSyncResponseId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsDeviceDataSyncResponseId = localId;
            else
                using (ICsDeviceDataSyncResponseCsActionManagerT localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncResponseCsActionManagerT(CastCsActionManagerT))
                    localCsDeviceDataSyncResponseId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataSyncResponseIdCsDeviceDataSyncResponseCsActionManagerT, CsCodes.CsDeviceDataSyncResponse.ToString(), localCsDeviceDataSyncRequestCode);
            Guid localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localCsDeviceId = localId;
            else
                using (ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
            Guid localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localFilterCsUserId = localId;
            else
                using (ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
            Guid localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localFilterCsWksId = localId;
            else
                using (ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
            Guid localItemCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
                localItemCsConceptId = localId;
            else
                using (ICsConceptCsActionManagerT localItemCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                    localItemCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localItemCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localItemCsConceptCode);
            // Id is replaced by the converted IdAsString. AddOrUpdateByStringParametersAsync
            // passes the model's own Id text, so on that path the Id is kept.
            populateCsDeviceDataSyncResponseItem.Id = localId;
            populateCsDeviceDataSyncResponseItem.Code = (string)localCode;
            populateCsDeviceDataSyncResponseItem.IntegrationCode = (string)localIntegrationCode;
            populateCsDeviceDataSyncResponseItem.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncResponseItem.NoOfCsDeviceDataSyncResponseItems = localNoOfCsDeviceDataSyncResponseItems;
            populateCsDeviceDataSyncResponseItem.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncResponseItem.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataSyncResponseItem.IsDeliveredToClient = localIsDeliveredToClient;
            populateCsDeviceDataSyncResponseItem.CsDeviceDataSyncResponseId = localCsDeviceDataSyncResponseId;
            populateCsDeviceDataSyncResponseItem.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncResponseItem.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncResponseItem.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataSyncResponseItem.ItemCsConceptId = localItemCsConceptId;
            populateCsDeviceDataSyncResponseItem.ItemId = localItemId;
            populateCsDeviceDataSyncResponseItem.CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncResponseItem.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataSyncResponseItem.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // IndicateModificationAsync runs once after all properties are assigned, with the
            // caller's utcNow.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataSyncResponseItem, utcNow);
        }

        /// <summary>
        /// Refreshes the six Selected_ properties in sequence, each from the Id currently on the
        /// model. The model is cast to the item interface, so another type throws
        /// InvalidCastException. Call this after the Id fields are final, because changing an Id
        /// later does not reload its Selected_ record.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
            await UpdateAndGetSelected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
            await UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(csContext, (ICsDeviceDataSyncResponseItem)csModel);
        }

        /// <summary>
        /// All six loaders follow one pattern. A related-type manager is created, used for one
        /// GetModelTAsync call with the stored Id, and disposed. The loaded record is written into
        /// the matching Selected_ property and also returned, so callers can use either.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        public async Task<CsDeviceDataSyncResponse> UpdateAndGetSelected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponseAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            // The record is loaded with the CsDeviceDataSyncResponse manager using
            // CsDeviceDataSyncResponseId.
            using (ICsDeviceDataSyncResponseCsActionManagerT genericCsDeviceDataSyncResponseCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataSyncResponseCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse = await genericCsDeviceDataSyncResponseCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceDataSyncResponseId, false);
            return csModelT.Selected_CsDeviceDataSyncResponseId_CsDeviceDataSyncResponse;
        }

        public async Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            using (ICsDeviceCsActionManagerT genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId, false);
            return csModelT.Selected_CsDeviceId_CsDevice;
        }

        public async Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            // FilterCsUserId is nullable on the item interface, and a null value is looked up as
            // Guid.Empty.
            using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsUserId ?? Guid.Empty, false);
            return csModelT.Selected_FilterCsUserId_CsUser;
        }

        public async Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            // For an item that passed ValidateModelBeforeActionAsync with a non-Workspace target,
            // FilterCsWksId is Guid.Empty, and that is the Id looked up here.
            using (ICsWksCsActionManagerT genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsWksId, false);
            return csModelT.Selected_FilterCsWksId_CsWks;
        }

        public async Task<CsConcept> UpdateAndGetSelected_ItemCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataSyncResponseItem csModelT)
        {
            // ItemCsConceptId gets its own concept manager and Selected_ property, separate from
            // the CsConceptId loader above.
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                csModelT.Selected_ItemCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.ItemCsConceptId, false);
            return csModelT.Selected_ItemCsConceptId_CsConcept;
        }

        /// <summary>
        /// The base aspect checks run first, and this method continues only when they pass. It then
        /// stops at the first failing rule, writes that rule's message into the result and returns,
        /// so only one message is reported at a time. Example: an item with a count of 0 and an
        /// empty ItemId reports only "NoOfCsDeviceDataSyncResponseItems Not Specified!". Nothing is
        /// thrown for broken rules here.
        /// </summary>
        public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // This direct cast is reached only after the base checks succeed, and another
                // model type throws InvalidCastException here.
                CsDeviceDataSyncResponseItem localCsDeviceDataSyncResponseItem = (CsDeviceDataSyncResponseItem)csModel;
                // Zero counts as not specified, even though the length rules below would accept
                // it. Example: a count of -1 passes this check, while 0 fails.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.NoOfCsDeviceDataSyncResponseItems.Equals(0))
                    {
                        csValidationResult.ResultMessage = @"NoOfCsDeviceDataSyncResponseItems Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                // An empty CsDeviceDataSyncResponseId fails. ApplyDefaultsAsync fills this field
                // from the parent response.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.CsDeviceDataSyncResponseId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = @"CsDeviceDataSyncResponseId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                // ItemCsConceptId and ItemId must each be non-empty. They are checked in that
                // order, so an item missing both reports only ItemCsConceptId.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemCsConceptId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = @"ItemCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemId.Equals(System.Guid.Empty))
                    {
                        csValidationResult.ResultMessage = @"ItemId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                // The length rules test the value's text form. An Int32 has at most 11 characters,
                // as in "-2147483648", which lies inside the allowed range of 1 to 255.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.NoOfCsDeviceDataSyncResponseItems.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = @"NoOfCsDeviceDataSyncResponseItems Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.NoOfCsDeviceDataSyncResponseItems.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = @"NoOfCsDeviceDataSyncResponseItems exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                // A Boolean's text is "True" with 4 characters or "False" with 5, so both fall
                // inside the 1 to 5 range checked here.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.IsDeliveredToClient.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = @"IsDeliveredToClient Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.IsDeliveredToClient.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = @"IsDeliveredToClient exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                // A Guid's default text form is 32 hex digits plus 4 hyphens, 36 characters in
                // all, which is the upper bound used for all three Guid fields.
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.CsDeviceDataSyncResponseId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = @"CsDeviceDataSyncResponseId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.CsDeviceDataSyncResponseId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = @"CsDeviceDataSyncResponseId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = @"ItemCsConceptId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = @"ItemCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = @"ItemId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                if (csValidationResult.ResultIsSuccessful)
                    if (localCsDeviceDataSyncResponseItem.ItemId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = @"ItemId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
            }
            // This is reached when every rule passes or when the base checks failed. A base
            // failure is returned unchanged, with the base's own message.
            return csValidationResult;
        }
    }
}
