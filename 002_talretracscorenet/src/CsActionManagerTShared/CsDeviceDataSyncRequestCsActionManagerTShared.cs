/*
 * Manages CsDeviceDataSyncRequest records on a shared action-manager base. It builds new requests
 * with defaults and checks them before an action. It fills them from import rows, from string
 * values or from typed arguments, adds or updates them, and loads the concept, device, user and
 * workspace records they refer to. Creating, finding, adding and updating requests goes through
 * CastCsActionManagerT, the injected manager cast to its request-specific interface. Related
 * records arrive as codes. Each code is turned into an Id by GetRelatedIdFromCodeAsync, using a
 * short-lived manager for the related type that is disposed straight after the lookup.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Specialises the generic base for CsDeviceDataSyncRequest. The methods below mostly order
    /// calls on CastCsActionManagerT rather than touching storage themselves, so a change in call
    /// order here changes which values win.
    /// </summary>
    public class CsDeviceDataSyncRequestCsActionManagerTShared :
        CsActionManagerTSharedBase<CsDeviceDataSyncRequest>
    {
        /// <summary>
        /// Fills defaults on a request being created. The request must belong to a device: the
        /// parent model supplies the CsDeviceId, so a request cannot get defaults without a
        /// CsDevice parent.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsModel csModel, string code = null,
            ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            // The base defaults run first, so the device Id assigned below is the last word on
            // CsDeviceId and is not overwritten by the base.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel,
                code,
                parentCsModel, utcNow).ConfigureAwait(false);

            // A direct cast, so a model of any other type fails here with InvalidCastException
            // before the parent is checked.
            var csDeviceDataSyncRequest = (CsDeviceDataSyncRequest)csModel;
            // The type pattern is false for null as well as for other types, so a missing parent
            // and a wrong parent both end in the same CsBreakoutException.
            if (!(parentCsModel is CsDevice csDevice))
                throw new CsBreakoutException(
                    "The parentCsModel MUST be an object of type CsDevice for this class!");

            // Links the request to its parent device. ValidateModelBeforeActionAsync later rejects
            // an add or edit whose CsDeviceId is still Guid.Empty, so this assignment is what
            // normally satisfies that check.
            csDeviceDataSyncRequest.CsDeviceId = csDevice.Id;

            return;
        }

        /// <summary>
        /// Requests have no display name of their own, so list entries show the Id in the default
        /// Guid text form.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // Completes synchronously and wraps the string in a finished task. A model of another
            // type throws InvalidCastException.
            return Task.FromResult(((CsDeviceDataSyncRequest)csModel).Id.ToString());
        }

        /// <summary>
        /// Checks a request before an action runs. Unlike ValidateAspectsAsync, each failed rule
        /// throws CsBreakoutException directly rather than recording a message, whatever
        /// throwExceptionWhenValidationFails says. The result object passed in is updated and
        /// handed back.
        /// </summary>
        public Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext,
            ICsModel csModel, CsEnums.CsActionEnum csActionEnum, string csActionCustomText,
            ICsValidationResult csValidationResult, bool throwExceptionWhenValidationFails)
        {
            // The same exception, with its type-only message, is also thrown when the model is the
            // right type but IsIdNotEmpty returns false.
            if (!(csModel is CsDeviceDataSyncRequest model && model.IsIdNotEmpty()))
                throw new CsBreakoutException(
                    "csModel is not of type CsDeviceDataSyncRequest!");

            // When an earlier stage has already marked the result unsuccessful, none of the rules
            // run and IsCompleted is left untouched, so only the throw check below can act on it.
            if (csValidationResult.ResultIsSuccessful)
            {
                // Only Add and Edit are checked field by field. Every other action is marked
                // completed without any rule.
                if (csActionEnum == CsEnums.CsActionEnum.Add || csActionEnum == CsEnums.CsActionEnum.Edit)
                {
                    // Rules run in a fixed order and the first failure throws. For example, a
                    // request with both an Empty target and an Empty concept Id reports only the
                    // target.
                    if (model.TargetCsDatabaseEnum.Equals(CsEnums.CsDatabaseEnum.Empty))
                        throw new CsBreakoutException("TargetCsDatabaseEnum must be specified!");

                    if (model.CsDeviceDataSyncRequestCsConceptId.Equals(Guid.Empty))
                        throw new CsBreakoutException(
                            "CsDeviceDataSyncRequestCsConceptId must be specified!");

                    if (model.CsDeviceId.Equals(Guid.Empty))
                        throw new CsBreakoutException("CsDeviceId must be specified!");

                    // Together with the next block this enforces that FilterCsWksId is set exactly
                    // when the target database is Workspace. For example, target Workspace with
                    // FilterCsWksId Guid.Empty throws below, and any other target with a non-empty
                    // FilterCsWksId throws here.
                    if (model.TargetCsDatabaseEnum != CsEnums.CsDatabaseEnum.Workspace)
                    {
                        if (!model.FilterCsWksId.Equals(Guid.Empty))
                            throw new CsBreakoutException(
                                "FilterCsWksId must NOT be specified if NOT CsDatabaseEnum.Workspace!");
                    }

                    if (model.TargetCsDatabaseEnum == CsEnums.CsDatabaseEnum.Workspace)
                    {
                        if (model.FilterCsWksId.Equals(Guid.Empty))
                            throw new CsBreakoutException(
                                "FilterCsWksId must be specified if CsDatabaseEnum.Workspace!");
                    }

                    // Empty, which GetNewTAsync uses as its fallback, and NotSpecified are both
                    // rejected here.
                    if (model.CsDeviceDataSyncDirectionEnum.Equals(
                            CsEnums.CsDeviceDataSyncDirectionEnum.Empty))
                        throw new CsBreakoutException("CsDeviceDataSyncDirectionEnum must be specified!");
                    // NotSpecified gets its own message so a caller can tell an unset direction
                    // from one explicitly marked as not specified.
                    if (model.CsDeviceDataSyncDirectionEnum.Equals(
                            CsEnums.CsDeviceDataSyncDirectionEnum.NotSpecified))
                        throw new CsBreakoutException(
                            "CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum");

                    // Sets IsCompleted only after every rule has passed. ResultIsSuccessful is not
                    // changed here, so it stays as the caller supplied it.
                    csValidationResult.IsCompleted = true;
                }
                else
                {
                    // Actions other than Add and Edit, for example a delete, pass straight through
                    // with no field checks.
                    csValidationResult.IsCompleted = true;
                }
            }

            // Only a result that arrived already unsuccessful can reach this throw, because every
            // failing rule above has thrown on its own. The message is whatever the earlier stage
            // stored.
            if (throwExceptionWhenValidationFails && !csValidationResult.ResultIsSuccessful)
                throw new CsBreakoutException(csValidationResult.ResultMessage);

            // Returns the same result instance it was given, wrapped in a completed task.
            return Task.FromResult(csValidationResult);
        }




        /// <summary>
        /// The manager is cast on every access, so a manager that does not implement
        /// ICsDeviceDataSyncRequestCsActionManagerT throws InvalidCastException at the first use
        /// rather than at construction.
        /// </summary>
        protected ICsDeviceDataSyncRequestCsActionManagerT CastCsActionManagerT =>
            (ICsDeviceDataSyncRequestCsActionManagerT)CsActionManager;

        #region constructors

        /// <summary>
        /// Hands the manager to the base class, which exposes it as CsActionManager for
        /// CastCsActionManagerT to cast.
        /// </summary>
        public CsDeviceDataSyncRequestCsActionManagerTShared(
            ICsActionManager csActionManager) : base(
            csActionManager)
        {
        }

        #endregion

        #region Default create methods

        /// <summary>
        /// Builds an unsaved request from optional arguments. Each argument left null falls back to
        /// Empty, Guid.Empty or DateTime.MinValue. CsDeviceDataSyncRequestCsConceptId is the one
        /// required value. Id and Code go to the manager's constructor step; the rest are assigned
        /// afterwards.
        /// </summary>
        public async Task<CsDeviceDataSyncRequest> GetNewTAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            Guid CsDeviceDataSyncRequestCsConceptId, CsLongString Code = null,
            CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = null,
            Guid? CsDeviceId = null, Guid? FilterCsUserId = null, Guid? FilterCsWksId = null,
            CsEnums.CsDeviceDataSyncDirectionEnum? CsDeviceDataSyncDirectionEnum = null,
            DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            // Creation always uses the type's static default persistence database, whatever
            // PersistenceCsDatabaseEnum is passed. That argument is only written onto the model
            // afterwards.
            var csDeviceDataSyncRequest =
                await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                    CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel, Id, Code,
                    utcNow).ConfigureAwait(false);

            // Copied without checking. ValidateAspectsAsync and ValidateModelBeforeActionAsync
            // both reject Guid.Empty here, so a caller who passes Guid.Empty gets a request that
            // cannot be saved as is.
            csDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId =
                CsDeviceDataSyncRequestCsConceptId;
            csDeviceDataSyncRequest.IntegrationCode =
                IntegrationCode ?? CsLongString.Empty;

            // When CsConceptId is null, Guid.Empty is stored rather than any value the creation
            // step may have set.
            csDeviceDataSyncRequest.CsConceptId = CsConceptId ?? Guid.Empty;
            csDeviceDataSyncRequest.PersistenceCsDatabaseEnum =
                PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;

            // A null target becomes Empty, which ValidateModelBeforeActionAsync rejects on Add and
            // Edit. Callers must therefore pass a target before such an action can succeed.
            csDeviceDataSyncRequest.TargetCsDatabaseEnum =
                TargetCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;

            // For example, CsDeviceId null stores Guid.Empty here. The value may still be replaced
            // afterwards, because defaults are applied after all of these assignments.
            csDeviceDataSyncRequest.CsDeviceId = CsDeviceId ?? Guid.Empty;
            // FilterCsUserId and FilterCsWksId both default to Guid.Empty. For a Workspace target,
            // FilterCsWksId must be passed or set later, or add and edit validation throws.
            csDeviceDataSyncRequest.FilterCsUserId = FilterCsUserId ?? Guid.Empty;
            csDeviceDataSyncRequest.FilterCsWksId = FilterCsWksId ?? Guid.Empty;

            csDeviceDataSyncRequest.CsDeviceDataSyncDirectionEnum =
                CsDeviceDataSyncDirectionEnum ?? CsEnums.CsDeviceDataSyncDirectionEnum.Empty;

            // DateTime.MinValue marks a timestamp that was not supplied. Both timestamps are
            // written before IndicateModificationAsync runs on the finished model.
            csDeviceDataSyncRequest.CreationDateTimeUtc =
                CreationDateTimeUtc ?? DateTime.MinValue;
            csDeviceDataSyncRequest.LastModifiedDateTimeUtc =
                LastModifiedDateTimeUtc ?? DateTime.MinValue;

            //perform this like so
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext,
                CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
                csDeviceDataSyncRequest, Code,
                parentCsModel, utcNow).ConfigureAwait(false);

            //perform this like so
            await CastCsActionManagerT.IndicateModificationAsync(csContext,
                csDeviceDataSyncRequest, utcNow).ConfigureAwait(false);

            // Defaults are applied after every field assignment above and before
            // IndicateModificationAsync, so anything the defaults step sets takes precedence over
            // the arguments. The returned request has not been added to storage.
            return csDeviceDataSyncRequest;
        }

        #endregion

        #region NEW unified AddOrUpdate method(s)

        /// <summary>
        /// Adds or updates a request from string input, such as an import or a form. An existing
        /// record is found by Code unless IsNewAsString decides the case. All other strings are
        /// parsed by PopulateFromStringValuesAsync, and createCsDeviceDataRecords turns the add and
        /// change data records on or off.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsDeviceDataSyncRequestCsConceptCodeAsString = "", string CsDeviceCodeAsString = "",
            string FilterCsUserCodeAsString = "", string FilterCsWksCodeAsString = "",
            string CsDeviceDataSyncDirectionEnumAsString = "", string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The code text is used as given, untrimmed, both for the existing-record lookup and
            // for creating a new record.
            var Code = CodeAsString;

            // Stays null until the lookup or the creation step below assigns it.
            ICsDeviceDataSyncRequest csModel = null;

            // A blank value means unknown. Convert.ToBoolean accepts true or false in any letter
            // case, and any other text throws FormatException before anything is loaded.
            var isNew = string.IsNullOrWhiteSpace(IsNewAsString)
                ? (bool?)null
                : Convert.ToBoolean(IsNewAsString);

            // The existing-record lookup by code runs only when the caller did not say whether the
            // record is new.
            if (!isNew.HasValue)
            {
                //lets see if already exists
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A found record whose Id is Guid.Empty is treated as new, just like a code that
                // matched nothing.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            //if StillNew then we instantiate a newCsModel object
            if (isNew.Value)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel, Id, Code, utcNow).ConfigureAwait(false);
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);

            // Populating overwrites every field but Id, Code included, from the string values. For
            // an existing record, blank strings therefore replace the stored values with whatever
            // GetValueTyped returns for empty input.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow,
                csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString,
                CsConceptCodeAsString,
                PersistenceCsDatabaseEnumAsString, TargetCsDatabaseEnumAsString,
                CsDeviceDataSyncRequestCsConceptCodeAsString, CsDeviceCodeAsString,
                FilterCsUserCodeAsString, FilterCsWksCodeAsString,
                CsDeviceDataSyncDirectionEnumAsString, CreationDateTimeUtcAsString,
                LastModifiedDateTimeUtcAsString, IsNewAsString).ConfigureAwait(false);

            //perform this like so
            await CastCsActionManagerT.IndicateModificationAsync(csContext,
                csModel, utcNow).ConfigureAwait(false);

            //now perform AddModel or UpdateModel as appropriate
            if (isNew.Value)
            {
                // The flag is inverted into the option. For example, createCsDeviceDataRecords
                // true gives DisableCreateDataAddModel false, so the add data record is created.
                await CastCsActionManagerT.AddModelAsync(csContext,
                    csModel, new CsAddModelOptions
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }).ConfigureAwait(false);
                // After a successful add the in-memory model is marked as stored, so a caller who
                // saves it again treats it as existing. If AddModelAsync throws, IsNew keeps its
                // value.
                csModel.IsNew = false;
            }
            else
            {
                // Same inversion as the add branch: createCsDeviceDataRecords false sets
                // DisableCreateDataChangeModel true.
                await CastCsActionManagerT.UpdateModelAsync(csContext,
                    csModel, new CsUpdateModelOptions
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }).ConfigureAwait(false);
            }

            // Returns the same instance that was added or updated, typed as ICsModel.
            return csModel;
        }


        /// <summary>
        /// Typed counterpart of the string-based add-or-update. Values arrive already typed, and
        /// only the related records are given by code and resolved to Ids here. The timestamps and
        /// direction are stored exactly as passed, with no fallback.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext,
            ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id,
            CsLongString Code, CsLongString IntegrationCode, string CsConceptCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            CsEnums.CsDatabaseEnum TargetCsDatabaseEnum,
            string CsDeviceDataSyncRequestCsConceptCode, string CsDeviceCode,
            string FilterCsUserCode, string FilterCsWksCode,
            CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum,
            DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            // Null until the lookup or creation below assigns it.
            ICsDeviceDataSyncRequest csModel = null;

            //if isNew is passed as null, then lets determine our answer
            //closer to source - locally gather if this is new or not (has cs code)
            var isNew = IsNew ?? true;
            // The true fallback above is replaced right here whenever IsNew is null. The final
            // decision therefore comes either from the caller or from the lookup by Code.
            if (!IsNew.HasValue)
            {
                //lets see if already exists
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // As in the string variant, a match with an empty Id still counts as new.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            //if StillNew then we instantiate a newCsModel object
            if (isNew)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsDeviceDataSyncRequest.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel, Id, Code, utcNow).ConfigureAwait(false);
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);


            // The five related Ids are resolved one after another, each awaited before the next
            // starts. A failure in any lookup stops the method before the model's fields are
            // changed.
            var CsConceptId = Guid.Empty;
            // Each lookup gets its own manager for the related type, created from the current
            // manager and disposed once the lookup is done.
            var localCsConceptIdCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsConceptIdCsConceptCsActionManagerT,
                    CsCodes.CsConcept.ToString(), CsConceptCode).ConfigureAwait(false);
            }
            finally
            {
                // The finally block disposes the manager even when the lookup throws. The
                // null-conditional call also covers a helper that returns no manager.
                localCsConceptIdCsConceptCsActionManagerT?.Dispose();
            }

            var CsDeviceDataSyncRequestCsConceptId = Guid.Empty;
            // The variable is reused for the second concept lookup after the first manager has
            // been disposed, so each lookup uses a fresh instance.
            localCsConceptIdCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                CsDeviceDataSyncRequestCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsConceptIdCsConceptCsActionManagerT,
                    CsCodes.CsConcept.ToString(), CsDeviceDataSyncRequestCsConceptCode).ConfigureAwait(false);
            }
            finally
            {
                localCsConceptIdCsConceptCsActionManagerT?.Dispose();
            }

            var CsDeviceId = Guid.Empty;
            {
                // The surrounding braces end the using scope, so this device manager is disposed
                // as soon as its Id is resolved rather than at the end of the method.
                using var localCsDeviceIdCsDeviceCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                 CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsDeviceIdCsDeviceCsActionManagerT,
                    CsCodes.CsDevice.ToString(), CsDeviceCode).ConfigureAwait(false);
            }

            // The user and workspace filter codes are resolved the same way. Whether a blank code
            // yields Guid.Empty depends on GetRelatedIdFromCodeAsync.
            var FilterCsUserId = Guid.Empty;
            {
                using var localFilterCsUserIdCsUserCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsUserIdCsUserCsActionManagerT,
                    CsCodes.CsUser.ToString(), FilterCsUserCode).ConfigureAwait(false);
            }

            var FilterCsWksId = Guid.Empty;
            {
                using var localFilterCsWksIdCsWksCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsWksIdCsWksCsActionManagerT,
                    CsCodes.CsWks.ToString(), FilterCsWksCode).ConfigureAwait(false);
            }

            // All fields are assigned after every lookup has finished. A lookup that throws
            // therefore leaves the model untouched, apart from whatever
            // GetNewTWithoutRequiredAspectsAsync already set. Id is set only on add.
            if (isNew) csModel.Id = Id;
            // Code is always written, even on update, so an existing record found by this Code
            // keeps it, while a record the caller flagged as existing takes the new Code.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // Unlike creation, which uses the static default database, the persistence value
            // stored on the model is exactly the argument passed in.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceDataSyncRequestCsConceptId = CsDeviceDataSyncRequestCsConceptId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.FilterCsWksId = FilterCsWksId;
            csModel.CsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum;
            // Both timestamps are taken from the caller unchanged, before
            // IndicateModificationAsync is called.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            //perform this like so
            await CastCsActionManagerT.IndicateModificationAsync(csContext,
                csModel, utcNow).ConfigureAwait(false);

            //now perform AddModel or UpdateModel as appropriate
            if (isNew)
            {
                // Adds with the add data record turned off when createCsDeviceDataRecords is
                // false.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel,
                    new CsAddModelOptions
                    {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    }).ConfigureAwait(false);

                //update our object
                csModel.IsNew = false;
            }
            else
            {
                // Updates the existing record, with change data records governed by the same flag.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel,
                    new CsUpdateModelOptions
                    {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    }).ConfigureAwait(false);
            }

            // Returns the stored model, with IsNew cleared if it was just added.
            return csModel;
        }

        #endregion


        #region Populate Methods

        /// <summary>
        /// Fills a request from one import row. Fields are matched by column name, the related
        /// codes are resolved to Ids, and then every property is overwritten at once. Columns the
        /// row lacks leave the matching property at Empty, Guid.Empty or DateTime.MinValue rather
        /// than keeping the model's old value.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext,
            ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // These starting values are what a missing column produces. For example, a row without
            // a CreationDateTimeUtc column stores DateTime.MinValue.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;

            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;

            var localCsDeviceDataSyncRequestCsConceptCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWksCode = string.Empty;

            var localCsDeviceDataSyncDirectionEnum = CsEnums.CsDeviceDataSyncDirectionEnum.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;


            //closer to source
            var populateCsDeviceDataSyncRequest = csModel as ICsDeviceDataSyncRequest;

            //performance improvement
            var fieldLength = csDataImportTableRow.Fields.Length;
            // Walks the row's fields in order. A column name that appears twice takes the value of
            // the later field.
            for (var c = 0; c < fieldLength; c++)
            {
                var csDataImportDataTableField = csDataImportTableRow.Fields[c];
                // Matching is exact and case-sensitive, because a switch on strings compares
                // ordinally. Columns with any other name are skipped without error.
                switch (csDataImportDataTableField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped is told the target type by name and its object result is
                        // cast or unboxed. A value that does not convert to exactly that type
                        // throws InvalidCastException here.
                        localId = (Guid)csDataImportDataTableField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "CsLongString");
                        break;

                    case "CsConceptCode":
                        // Related records arrive as codes and are kept as plain strings until they
                        // are resolved to Ids after the loop.
                        localCsConceptCode = (string)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csDataImportDataTableField.GetValueTyped(
                            csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "TargetCsDatabaseEnum":
                        localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "CsEnums.CsDatabaseEnum");
                        break;

                    case "CsDeviceDataSyncRequestCsConceptCode":
                        localCsDeviceDataSyncRequestCsConceptCode = (string)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (string)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "string");
                        break;
                    case "FilterCsWksCode":
                        localFilterCsWksCode = (string)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "string");
                        break;


                    case "CsDeviceDataSyncDirectionEnum":
                        localCsDeviceDataSyncDirectionEnum = (CsEnums.CsDeviceDataSyncDirectionEnum) csDataImportDataTableField.GetValueTyped(
                            csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportDataTableField.GetValueTyped(
                            csContext, true, "DateTime");
                        break;
                }
            }


            // The five blocks below each test the same condition, so with the special case either
            // every related Id takes localId or every Id is looked up.
            var localCsConceptId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsConceptId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                // In the special case this row's own Id is used directly, without a concept
                // lookup.
                localCsConceptId = localId;
            }
            else
            {
                // Released in the finally block whether the lookup succeeds or throws.
                var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode).ConfigureAwait(false);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }


            var localCsDeviceDataSyncRequestCsConceptId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsDeviceDataSyncRequestCsConceptId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDeviceDataSyncRequestCsConceptId = localId;
            }
            else
            {
                var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                {
                    localCsDeviceDataSyncRequestCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsDeviceDataSyncRequestCsConceptCode).ConfigureAwait(false);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }

            // The device Id follows the same two paths: the row's own Id in the special case,
            // otherwise a lookup by CsDeviceCode.
            var localCsDeviceId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsDeviceId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDeviceId = localId;
            }
            else
            {
                // The using declaration disposes this manager when the else block ends.
                using var localCsDeviceIdCsDeviceCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsDeviceIdCsDeviceCsActionManagerT,
                    CsCodes.CsDevice.ToString(),
                    localCsDeviceCode).ConfigureAwait(false);
            }

            // Same two paths for the user filter: the row's own Id or a lookup by
            // FilterCsUserCode.
            var localFilterCsUserId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localFilterCsUserId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsUserIdCsUserCsActionManagerT,
                    CsCodes.CsUser.ToString(),
                    localFilterCsUserCode).ConfigureAwait(false);
            }

            // Same two paths for the workspace filter, resolved from FilterCsWksCode.
            var localFilterCsWksId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localFilterCsWksId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept))
                && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsWksIdCsWksCsActionManagerT,
                    CsCodes.CsWks.ToString(),
                    localFilterCsWksCode).ConfigureAwait(false);
            }


            //set the properties
            populateCsDeviceDataSyncRequest.Id = localId;
            // Id and Code are set from the row just like the other fields. A row without an Id
            // column therefore leaves the model with Guid.Empty as its Id.
            populateCsDeviceDataSyncRequest.Code = localCode;
            populateCsDeviceDataSyncRequest.IntegrationCode = localIntegrationCode;

            // The resolved Ids are assigned only now, after every lookup has finished. A lookup
            // that throws leaves the model unchanged.
            populateCsDeviceDataSyncRequest.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncRequest.PersistenceCsDatabaseEnum =
                localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncRequest.TargetCsDatabaseEnum =
                localTargetCsDatabaseEnum;

            populateCsDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId =
                localCsDeviceDataSyncRequestCsConceptId;
            populateCsDeviceDataSyncRequest.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncRequest.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncRequest.FilterCsWksId = localFilterCsWksId;

            // A missing direction column stores Empty, which ValidateModelBeforeActionAsync
            // rejects on Add and Edit.
            populateCsDeviceDataSyncRequest.CsDeviceDataSyncDirectionEnum =
                localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncRequest.CreationDateTimeUtc =
                localCreationDateTimeUtc;
            // The timestamp comes from the row. IndicateModificationAsync below is then given
            // utcNow for the model.
            populateCsDeviceDataSyncRequest.LastModifiedDateTimeUtc =
                localLastModifiedDateTimeUtc;

            //perform this like so
            await CastCsActionManagerT.IndicateModificationAsync(csContext,
                populateCsDeviceDataSyncRequest, utcNow).ConfigureAwait(false);
        }


        /// <summary>
        /// Fills a request from strings, one argument per property, in the same three phases as the
        /// import-row variant: parse, resolve codes, assign. Every property, Id included, is
        /// overwritten, so a blank argument stores whatever GetValueTyped returns for empty input.
        /// IsNewAsString is accepted but not read.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext,
            ICsModel csModel, DateTime? utcNow, string IdAsString = "",
            string CodeAsString = "", string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string TargetCsDatabaseEnumAsString = "",
            string CsDeviceDataSyncRequestCsConceptCodeAsString = "", string CsDeviceCodeAsString = "",
            string FilterCsUserCodeAsString = "", string FilterCsWksCodeAsString = "",
            string CsDeviceDataSyncDirectionEnumAsString = "", string CreationDateTimeUtcAsString = "",
            string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // Each of these starting values is replaced by a parsed value a few lines below.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;

            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;

            var localCsDeviceDataSyncRequestCsConceptCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWksCode = string.Empty;

            var localCsDeviceDataSyncDirectionEnum = CsEnums.CsDeviceDataSyncDirectionEnum.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            //closer to source
            var populateCsDeviceDataSyncRequest = csModel as ICsDeviceDataSyncRequest;


            // Parsing goes through the context's model helper by type name, and the result is
            // cast. Any parse or cast failure throws before the model is changed.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);

            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // Both database enums are parsed by the same type name and differ only in the input
            // string.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);

            localCsDeviceDataSyncRequestCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCsConceptCodeAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);

            // The direction string is parsed like the other enums. Which text is accepted, and
            // what blank input yields, is decided by GetValueTyped.
            localCsDeviceDataSyncDirectionEnum = (CsEnums.CsDeviceDataSyncDirectionEnum) csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDeviceDataSyncDirectionEnum", CsDeviceDataSyncDirectionEnumAsString);
            // Both timestamps are parsed with the type name DateTime and unboxed.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            // Related codes resolve to Ids just as in the import-row path, with the same special
            // case taking the parsed Id directly.
            var localCsConceptId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsConceptId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                // Special case: the parsed Id itself becomes the concept Id.
                localCsConceptId = localId;
            }
            else
            {
                // A fresh concept manager for this one lookup, disposed in the finally block.
                var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsConceptCode);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }


            // The request's own concept reference is resolved the same way, from its separate code
            // argument.
            var localCsDeviceDataSyncRequestCsConceptId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsDeviceDataSyncRequestCsConceptId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDeviceDataSyncRequestCsConceptId = localId;
            }
            else
            {
                var localCsConceptIdCsConceptCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
                try
                {
                    localCsDeviceDataSyncRequestCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                        localCsConceptIdCsConceptCsActionManagerT,
                        CsCodes.CsConcept.ToString(),
                        localCsDeviceDataSyncRequestCsConceptCode);
                }
                finally
                {
                    localCsConceptIdCsConceptCsActionManagerT?.Dispose();
                }
            }

            // Device, user and workspace references follow, each with its own manager scoped by a
            // using declaration.
            var localCsDeviceId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localCsDeviceId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localCsDeviceId = localId;
            }
            else
            {
                // Disposed when the else block ends.
                using var localCsDeviceIdCsDeviceCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
                localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localCsDeviceIdCsDeviceCsActionManagerT,
                    CsCodes.CsDevice.ToString(),
                    localCsDeviceCode);
            }

            var localFilterCsUserId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localFilterCsUserId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using var localFilterCsUserIdCsUserCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
                localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsUserIdCsUserCsActionManagerT,
                    CsCodes.CsUser.ToString(),
                    localFilterCsUserCode);
            }

            var localFilterCsWksId = Guid.Empty;
            //check special case if localCode is equal to CsConcept, and CsActionManagerTShared is CsConcept
            //then we directly store localId in localFilterCsWksId
            //otherwise we try to find the id of the related object, even if we reference our own 'type'
            if ((localCode.Value.Equals(CsCodes.CsConcept)) &&
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using var localFilterCsWksIdCsWksCsActionManagerT =
                    csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
                localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,
                    localFilterCsWksIdCsWksCsActionManagerT,
                    CsCodes.CsWks.ToString(),
                    localFilterCsWksCode);
            }


            //set the properties
            populateCsDeviceDataSyncRequest.Id = localId;
            // Code comes from CodeAsString. When called from AddOrUpdateByStringParametersAsync,
            // Id comes from the model's own Id, so an existing record keeps its identity.
            populateCsDeviceDataSyncRequest.Code = localCode;
            populateCsDeviceDataSyncRequest.IntegrationCode = localIntegrationCode;

            populateCsDeviceDataSyncRequest.CsConceptId = localCsConceptId;
            populateCsDeviceDataSyncRequest.PersistenceCsDatabaseEnum =
                localPersistenceCsDatabaseEnum;
            populateCsDeviceDataSyncRequest.TargetCsDatabaseEnum =
                localTargetCsDatabaseEnum;

            populateCsDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId =
                localCsDeviceDataSyncRequestCsConceptId;
            populateCsDeviceDataSyncRequest.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataSyncRequest.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataSyncRequest.FilterCsWksId = localFilterCsWksId;

            populateCsDeviceDataSyncRequest.CsDeviceDataSyncDirectionEnum =
                localCsDeviceDataSyncDirectionEnum;
            populateCsDeviceDataSyncRequest.CreationDateTimeUtc =
                localCreationDateTimeUtc;
            // All assignments are done before IndicateModificationAsync, which receives the fully
            // populated model.
            populateCsDeviceDataSyncRequest.LastModifiedDateTimeUtc =
                localLastModifiedDateTimeUtc;

            //perform this like so
            await CastCsActionManagerT.IndicateModificationAsync(csContext,
                populateCsDeviceDataSyncRequest, utcNow).ConfigureAwait(false);
        }

        #endregion


        /// <summary>
        /// Loads the five related records into the model's Selected_ properties one after another.
        /// The casts throw InvalidCastException if csModel is not an ICsDeviceDataSyncRequest.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // Each call creates, uses and disposes its own manager, and the next starts only after
            // the previous one has finished.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext,
                (ICsDeviceDataSyncRequest)csModel).ConfigureAwait(false);

            await UpdateAndGetSelected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync(csContext,
                (ICsDeviceDataSyncRequest)csModel).ConfigureAwait(false);

            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext,
                (ICsDeviceDataSyncRequest)csModel).ConfigureAwait(false);

            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext,
                (ICsDeviceDataSyncRequest)csModel).ConfigureAwait(false);

            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext,
                (ICsDeviceDataSyncRequest)csModel).ConfigureAwait(false);
        }


        /// <summary>
        /// Loads the concept named by CsConceptId, stores it on the model and returns the same
        /// object. Whatever GetModelTAsync returns for an Id it cannot find is stored as is.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
            ICsContext csContext, ICsDeviceDataSyncRequest csModelT)
        {
            var genericCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                // The model is changed in place, so callers that keep only the model still see the
                // loaded concept.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                    .GetModelTAsync(
                        csContext, csModelT.CsConceptId, false).ConfigureAwait(false);

                return csModelT.Selected_CsConceptId_CsConcept;
            }
            finally
            {
                // Disposed in finally, so a failed load still releases the manager.
                genericCsConceptCsActionManagerT?.Dispose();
            }

        }

        /// <summary>
        /// Same pattern for the request's own concept reference, held in
        /// CsDeviceDataSyncRequestCsConceptId.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync(
            ICsContext csContext, ICsDeviceDataSyncRequest csModelT)
        {
            var genericCsConceptCsActionManagerT =
                csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                csModelT.Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                    .GetModelTAsync(
                        csContext, csModelT.CsDeviceDataSyncRequestCsConceptId, false).ConfigureAwait(false);

                return csModelT.Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept;
            }
            finally
            {
                genericCsConceptCsActionManagerT?.Dispose();
            }

        }

        /// <summary>
        /// Loads the owning device into Selected_CsDeviceId_CsDevice. The using declaration
        /// disposes the device manager when the method returns or throws.
        /// </summary>
        public async Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(
            ICsContext csContext, ICsDeviceDataSyncRequest csModelT)
        {
            using var genericCsDeviceCsActionManagerT =
                csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT
                .GetModelTAsync(
                    csContext, csModelT.CsDeviceId, false).ConfigureAwait(false);

            return csModelT.Selected_CsDeviceId_CsDevice;
        }

        /// <summary>
        /// FilterCsUserId is nullable on the model. A null is looked up as Guid.Empty, and the
        /// result is stored like any other.
        /// </summary>
        public async Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(
            ICsContext csContext, ICsDeviceDataSyncRequest csModelT)
        {
            using var genericCsUserCsActionManagerT =
                csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT
                .GetModelTAsync(
                    csContext, csModelT.FilterCsUserId ?? Guid.Empty, false).ConfigureAwait(false);

            return csModelT.Selected_FilterCsUserId_CsUser;
        }

        /// <summary>
        /// Loads the workspace filter record. FilterCsWksId is passed directly, as it is not
        /// nullable here.
        /// </summary>
        public async Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(
            ICsContext csContext, ICsDeviceDataSyncRequest csModelT)
        {
            using var genericCsWksCsActionManagerT =
                csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT
                .GetModelTAsync(
                    csContext, csModelT.FilterCsWksId, false).ConfigureAwait(false);

            return csModelT.Selected_FilterCsWksId_CsWks;
        }



        /// <summary>
        /// Checks field rules after the base rules. Failures are recorded in the result, with a
        /// message and ResultIsSuccessful false, rather than thrown, and the first failure returns
        /// at once.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext,
            ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base result replaces the one passed in. When the base reports failure, none of
            // the checks below run and its result is returned unchanged.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel,
                csValidationResult).ConfigureAwait(false);

            //if valid so far
            if (csValidationResult.ResultIsSuccessful)
            {
                //closer to source
                var csDeviceDataSyncRequest = ((CsDeviceDataSyncRequest) csModel);

                //now perform validations defined
                if (csValidationResult.ResultIsSuccessful)
                {
                    //check for unfilled properties
                    if (csDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId
                        .Equals(Guid.Empty))
                    {
                        // An unset concept reference is the only failure this type adds. The
                        // message names the field for display.
                        csValidationResult.
                            ResultMessage = "CsDeviceDataSyncRequestCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        // Returning here skips the length checks, so a result never carries more
                        // than one message from this method.
                        return csValidationResult;
                    }
                }

                // Guid.ToString() gives the 36-character hyphenated form, which lies within the 1
                // to 36 range checked here and below.
                if (csValidationResult.ResultIsSuccessful)
                {
                    //check for min chars
                    if (csDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.
                            ResultMessage = "CsDeviceDataSyncRequestCsConceptId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // Upper bound of 36 characters, matching the length of the hyphenated Guid text.
                if (csValidationResult.ResultIsSuccessful)
                {
                    //check for max chars
                    if (csDeviceDataSyncRequest.CsDeviceDataSyncRequestCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.
                            ResultMessage = "CsDeviceDataSyncRequestCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // Reached when every rule has passed, or when the base already failed. The result is
            // returned either way.
            return csValidationResult;
        }


    }
}
