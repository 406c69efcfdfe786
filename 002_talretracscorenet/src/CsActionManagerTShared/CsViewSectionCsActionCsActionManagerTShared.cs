/*
 * Manages link records that attach an action to a view section: it creates them with defaults,
 * adds or updates them from typed values or strings, fills them from import rows, loads their
 * related records and validates them. Lookups and persistence go through the action manager given
 * to the constructor, cast to ICsViewSectionCsActionCsActionManagerT, and related records are read
 * through short-lived managers that csContext.CsModelHelper creates and that are disposed right
 * after use. On input, related records are given by code, but they are stored as Guid ids, so the
 * add, update and populate paths first turn codes into ids with GetRelatedIdFromCodeAsync. The
 * add-or-update methods load an existing record by Code unless told the record is new, overwrite
 * its fields, call IndicateModificationAsync and then add or update it. The populate methods only
 * fill the fields and mark the modification, and leave storing to the caller.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.CsActionManagerTShared {
    /// <summary>
    /// Class CsViewSectionCsActionCsActionManagerTShared
    /// </summary>
    public class CsViewSectionCsActionCsActionManagerTShared : CsActionManagerTSharedBase<CsViewSectionCsAction> {
        /// <summary>
        /// Applies the defaults asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="persistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="csModel">The cs model.</param>
        /// <param name="code">The code.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <returns>Task.</returns>
        /// <exception cref="CsBreakoutException">csModel is not of type CsApp!</exception>
        public override async Task ApplyDefaultsAsync(
                    ICsContext csContext,
                    CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
                    ICsModel csModel,
                    string? code = null,
                    ICsModel? parentCsModel = null,
                    DateTime? utcNow = null) {
            // The base defaults run first, so the type and Id check below sees whatever the base
            // has already applied to the model.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);
            // A model of another type and a model whose Id is still empty both end here with a
            // CsBreakoutException. The pattern variable can only be used past this point because
            // the throw leaves the method.
            if (csModel is not CsViewSectionCsAction csAppViewCsViewSection || !csAppViewCsViewSection.IsIdNotEmpty()) {
                throw new CsBreakoutException("csModel is not of type CsApp!");
            }
            // A parent that is an ICsViewSection with a non-empty Id becomes the owning section
            // and replaces any CsViewSectionId already on the model. Any other parent, or no
            // parent, leaves CsViewSectionId unchanged.
            if (parentCsModel is ICsViewSection parentCsAppView && parentCsAppView.IsIdNotEmpty()) {
                csAppViewCsViewSection.CsViewSectionId = parentCsAppView.Id;
            }
        }

        /// <summary>
        /// Get the UI list name asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="csModel">The cs model.</param>
        /// <returns></returns>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel) {
            // The direct cast throws InvalidCastException for any model that is not a
            // CsViewSectionCsAction.
            var csAppViewCsViewSection = (CsViewSectionCsAction)csModel;
            var uilistname = csAppViewCsViewSection.OverridedCsActionName;
            // A null, empty or whitespace-only override falls back to the linked action's own
            // name. For example, an override of "  " shows the ActionName of the action stored at
            // CsActionId.
            if (string.IsNullOrWhiteSpace(uilistname)) {
                // A separate action manager is created only for this lookup and is disposed when
                // the using block ends.
                using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                    // The read is awaited inside the using block, so the manager stays alive while
                    // it runs. Its result is dereferenced for ActionName without a null check.
                    uilistname = (await localCsActionIdCsActionCsActionManagerT.GetModelTAsync(csContext, csAppViewCsViewSection.CsActionId)).ActionName;
                }
            }

            // The result is the override when it has visible text, and otherwise the linked
            // action's name.
            return uilistname;
        }

        /// <summary>
        /// Gets the models asynchronous.
        /// </summary>
        /// <param name="csViewSectionId">The cs app view identifier.</param>
        /// <returns>Task&lt;List&lt;ICsViewSectionCsAction&gt;&gt;.</returns>
        public async Task<List<ICsViewSectionCsAction>> GetModelsTByCsViewSectionIdAsync(
            ICsContext csContext,
            Guid csViewSectionId,
            bool initSelectedAndUiProperties) {
            // Entry and exit are logged at WARNING level under this class name and method name,
            // together with csContext.IsDebugging.
            CsLogHelper.Log(
                CsLogTypeEnum.WARNING,
                csContext.IsDebugging,
                ClassName, "GetModelsTByCsViewSectionIdAsync",
                "ENTERED");
            // The query selects every field of the current model and keeps only rows whose
            // CsViewSectionId equals csViewSectionId, which is passed as a literal value. The
            // initSelectedAndUiProperties flag goes into the query itself instead of being acted
            // on here.
            var localCsDataQuery =
                new CsDataQuery(
                    CsDataQueryTypeEnum.Select,
                    initSelectedAndUiProperties)
                .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                        CsDataQueryAspectTypeEnum.Select,
                        "currentModel",
                        "*",
                        CsDataQueryAspectNameTypeEnum.QueryField))
                .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                        CsDataQueryAspectTypeEnum.Where,
                        "currentModel",
                        "CsViewSectionId",
                        CsDataQueryAspectNameTypeEnum.QueryField,
                        CsDataQueryAspectComparisonOperatorEnum.Equals,
                        CsDataQueryAspectValueTypeEnum.LiteralValue,
                        null,
                        csViewSectionId));

            // The query runs through the type-specific manager, so this class adds no filtering of
            // its own beyond the where aspect built above.
            var csAppViewCsViewSectionCsActions =
                await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(
                    csContext,
                    localCsDataQuery);
            // The exit entry is written only after the query has completed, so a failing query
            // leaves an ENTERED entry with no matching EXITING entry.
            CsLogHelper.Log(
                CsLogTypeEnum.WARNING,
                csContext.IsDebugging,
                ClassName, "GetModelsTByCsViewSectionIdAsync",
                "EXITING");
            // The concrete models are cast to the interface type and copied into a new list.
            return csAppViewCsViewSectionCsActions.Cast<ICsViewSectionCsAction>().ToList();
        }

        /// <summary>
        /// Casts the csActionManager to the specific type
        /// </summary>
        /// <value>The cs action manager t.</value>
        protected ICsViewSectionCsActionCsActionManagerT CastCsActionManagerT {
            // This cast runs again on every access, starting from the base class's
            // CsActionManager. If the manager passed to the constructor does not implement
            // ICsViewSectionCsActionCsActionManagerT, the first member that uses this property
            // throws InvalidCastException.
            get { return (ICsViewSectionCsActionCsActionManagerT)CsActionManager; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsViewSectionCsActionCsActionManagerTShared" /> class.
        /// </summary>
        /// <param name="csActionManager">The cs action manager.</param>
        public CsViewSectionCsActionCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) {
        }

        /// <summary>
        /// Gets the new cs model asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="parentCsModel">The parent cs actionService.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <param name="CsViewSectionId">The cs view section identifier.</param>
        /// <param name="CsActionId">The cs action identifier.</param>
        /// <param name="RestrictForCsActionId">The RestrictForCsActionId.</param>
        /// <param name="AppViewSectionCsActionOrder">The AppViewSectionCsActionOrder.</param>
        /// <param name="IsActive">if set to <c>true</c> [is active].</param>
        /// <param name="CsActionHorizontalPositionEnum">The CsActionHorizontalPositionEnum.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="CsConceptId">The cs concept identifier.</param>
        /// <param name="CreationDateTimeUtc">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUtc">The last modified date time UTC.</param>
        /// <param name="OverridedCsActionName">The overrided UI list name.</param>
        /// <returns>Task&lt;CsViewSectionCsAction&gt;.</returns>
        public async Task<CsViewSectionCsAction> GetNewTAsync(
            ICsContext csContext,
            ICsModel? parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsViewSectionId,
            Guid CsActionId,
            Guid RestrictForCsActionId,
            int AppViewSectionCsActionOrder,
            bool IsActive,
            CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum,
            CsLongString? Code = null,
            CsLongString? IntegrationCode = null,
            Guid? Id = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string? OverridedCsActionName = null) {
            // The blank model is built with the type's static default database, not with the
            // PersistenceCsDatabaseEnum argument. That argument is only written to the model
            // afterwards.
            var csModel =
                await CastCsActionManagerT
                .GetNewTWithoutRequiredAspectsAsync(
                    csContext,
                    CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    parentCsModel,
                    Id,
                    Code,
                    utcNow);
            // The caller's ids, order, flag and position are copied as given, with no checks here.
            // ValidateAspectsAsync in this class later rejects an empty CsViewSectionId,
            // CsActionId or RestrictForCsActionId.
            csModel.CsViewSectionId = CsViewSectionId;
            csModel.CsActionId = CsActionId;
            csModel.RestrictForCsActionId = RestrictForCsActionId;
            csModel.AppViewSectionCsActionOrder = AppViewSectionCsActionOrder;
            csModel.IsActive = IsActive;
            csModel.CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum;
            // Null optional arguments become neutral values: an empty CsLongString here, then the
            // enum's default, Guid.Empty, DateTime.MinValue and an empty string in the lines that
            // follow.
            csModel.IntegrationCode = null == IntegrationCode ? CsLongString.Empty : IntegrationCode;
            // GetValueOrDefault gives the enum's zero value when the argument is null.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CsConceptId = CsConceptId.HasValue ? (Guid)CsConceptId : Guid.Empty;
            // The cast to DateTime is needed because the conditional expression has type
            // DateTime?. It cannot throw, because null has already been replaced by
            // DateTime.MinValue.
            csModel.CreationDateTimeUtc = (DateTime)(null == CreationDateTimeUtc ? DateTime.MinValue : CreationDateTimeUtc);
            csModel.LastModifiedDateTimeUtc = (DateTime)(null == LastModifiedDateTimeUtc ? DateTime.MinValue : LastModifiedDateTimeUtc);
            csModel.OverridedCsActionName = (null == OverridedCsActionName ? string.Empty : OverridedCsActionName);
            // Defaults are applied after the fields are set, so they can overwrite them. When the
            // manager's ApplyDefaultsAsync is the one in this class, a parent ICsViewSection with
            // a non-empty Id replaces the CsViewSectionId argument, and a model whose Id is still
            // empty causes a CsBreakoutException.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                    csContext,
                    CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    csModel,
                    Code,
                    parentCsModel,
                    utcNow);
            // The model is marked as modified with utcNow and returned without being added to
            // storage. The caller must persist it.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }


        /// <summary>
        /// Adds the or updates the by string parameters asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="parentCsModel">The parent cs actionService.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <param name="IdAsString">The identifier.</param>
        /// <param name="CodeAsString">The code.</param>
        /// <param name="IntegrationCodeAsString">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnumAsString">The persistence cs database enum.</param>
        /// <param name="CsConceptCodeAsString">The cs concept code.</param>
        /// <param name="CsViewSectionCodeAsString">The cs app view code.</param>
        /// <param name="CsActionCodeAsString">The cs action code.</param>
        /// <param name="OverridedCsActionNameAsString">The overrided UI list nameName.</param>
        /// <param name="CreationDateTimeUtcAsString">The creation date time UTC.</param>
        /// <param name="RestrictForCsActionCodeAsString">The get restrictIdFromCode.</param>
        /// <param name="AppViewSectionCsActionOrderAsString">The app view cs view actionService order.</param>
        /// <param name="IsActiveAsString">The get isActiveFromCode.</param>
        /// <param name="LastModifiedDateTimeUtcAsString">The last modified date time UTC.</param>
        /// <param name="CsActionHorizontalPositionEnumAsString">The action service h position enum as string.</param>
        /// <param name="IsNewAsString">The is new flag.</param>
        /// <returns>Task&lt;ICsModel&gt;.</returns>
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
                    string CsViewSectionCodeAsString = "",
                    string CsActionCodeAsString = "",
                    string OverridedCsActionNameAsString = "",
                    string CreationDateTimeUtcAsString = "",
                    string RestrictForCsActionCodeAsString = "",
                    string AppViewSectionCsActionOrderAsString = "",
                    string IsActiveAsString = "",
                    string LastModifiedDateTimeUtcAsString = "",
                    string CsActionHorizontalPositionEnumAsString = "",
                    string IsNewAsString = "") {
            //  Set the IsNew flag
            var id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The code is the key for finding an existing record. A blank code is still passed to
            // GetModelTByCodeAsync when a lookup happens.
            var code = CodeAsString;
            ICsViewSectionCsAction? csModel = null;
            // A blank IsNewAsString means unknown and gives null. Any other text goes through
            // Convert.ToBoolean, which accepts "true" or "false" in any letter case and throws
            // FormatException for anything else.
            var isNewBooleanFromString = string.IsNullOrWhiteSpace(IsNewAsString) ? null : (bool?)Convert.ToBoolean(IsNewAsString);
            // Without an explicit flag the record is presumed new, but the lookup below replaces
            // that guess.
            bool isNew = isNewBooleanFromString ?? true;
            // Only an explicit "true" skips the lookup. Both "false" and a blank flag load by code
            // and decide from the result. For example, "false" with a code that matches no record
            // still creates a new one.
            if (isNewBooleanFromString != true) {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, code);
                // A record that is found but has an empty Id is treated the same as no record.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // A new model receives the parsed id and the code. When IdAsString was blank, the id
            // passed is Guid.Empty.
            if (isNew) {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                            csContext,
                            CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                            parentCsModel,
                            id,
                            code,
                            utcNow);
            }
            // Every field but Id is overwritten from the strings, including Code, even when an
            // existing record was loaded by code. Callers must pass the full set of values, not
            // just the ones that changed.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                csContext,
                    csModel!,
                    utcNow,
                    csModel!.Id.ToString(),
                    CodeAsString,
                    IntegrationCodeAsString,
                    PersistenceCsDatabaseEnumAsString,
                    CsConceptCodeAsString,
                    CsViewSectionCodeAsString,
                    CsActionCodeAsString,
                    OverridedCsActionNameAsString,
                    CreationDateTimeUtcAsString,
                    RestrictForCsActionCodeAsString,
                    AppViewSectionCsActionOrderAsString,
                    IsActiveAsString,
                    LastModifiedDateTimeUtcAsString,
                    CsActionHorizontalPositionEnumAsString,
                    IsNewAsString);
            // The modification is marked after all string values are applied and before the model
            // is stored.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // createCsDeviceDataRecords is inverted into the Disable option on both branches, so
            // passing false suppresses the device data records for the add as well as for the
            // update.
            if (isNew) {
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csModel,
                    new CsAddModelOptions {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    });
                // IsNew is cleared only after AddModelAsync returns, so a failing add leaves the
                // model flagged as new.
                csModel.IsNew = false;
            } else {
                // The update path stores the record that was found by code, and that record keeps
                // its stored Id, not IdAsString.
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csModel,
                    new CsUpdateModelOptions {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    });
            }
            return csModel;
        }

        /// <summary>
        /// Adds the or updates the by parameters asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="parentCsModel">The parent cs actionService.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="CsConceptCode">The cs concept code.</param>
        /// <param name="CsViewSectionCode">The cs app view code.</param>
        /// <param name="CsActionCode">The cs action code.</param>
        /// <param name="OverridedCsActionName">The overrided UI list nameName.</param>
        /// <param name="CreationDateTimeUtc">The creation date time UTC.</param>
        /// <param name="RestrictForCsActionCode">The get restrictIdFromCode.</param>
        /// <param name="AppViewSectionCsActionOrder">The app view cs view actionService order.</param>
        /// <param name="IsActive">The get isActiveFromCode.</param>
        /// <param name="LastModifiedDateTimeUtc">The last modified date time UTC.</param>
        /// <param name="CsActionHorizontalPositionEnum">The action service h position.</param>
        /// <param name="IsNew">The is new flag.</param>
        /// <returns>Task&lt;ICsModel&gt;.</returns>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
                    ICsContext csContext,
                    ICsModel? parentCsModel,
                    bool createCsDeviceDataRecords,
                    DateTime? utcNow,
                    Guid Id,
                    CsLongString Code,
                    CsLongString IntegrationCode,
                    CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
                    string CsConceptCode,
                    string CsViewSectionCode,
                    string CsActionCode,
                    string OverridedCsActionName,
                    DateTime CreationDateTimeUtc,
                    string RestrictForCsActionCode,
                    int AppViewSectionCsActionOrder,
                    bool IsActive,
                    DateTime LastModifiedDateTimeUtc,
                    CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum,
                    bool? IsNew) {
            //  Set the IsNew flag
            ICsViewSectionCsAction? csModel = null;
            // A null IsNew means unknown. It defaults to new but is then settled by looking up
            // Code.
            bool isNew = IsNew ?? true;
            // Only IsNew == true skips the lookup. Both false and null search by Code, and a miss
            // or a record with an empty Id makes the record new anyway.
            if (IsNew != true) {
                // The explicit string conversion of the CsLongString Code is the value the lookup
                // by code receives.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew) {
                // A new record's blank model is created with the given Id and Code and with the
                // type's static default database.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                            csContext,
                            CsViewSectionCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum,
                            parentCsModel,
                            Id,
                            Code,
                            utcNow);
            }

            // Each code is resolved to an id through its own freshly created manager, which is
            // disposed right after its lookup. The four lookups run one after another, never in
            // parallel.
            var CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                // Whatever GetRelatedIdFromCodeAsync returns for each code is stored as is. If it
                // yields Guid.Empty for the section, the action or the restriction,
                // ValidateAspectsAsync of this class rejects the link.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            var CsViewSectionId = Guid.Empty;
            using (var localCsViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT)) {
                CsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), CsViewSectionCode);
            }

            var CsActionId = Guid.Empty;
            using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                // CsActionCode and RestrictForCsActionCode are resolved in separate lookups, so
                // the linked action and the restricting action can be different actions.
                CsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), CsActionCode);
            }

            var restrictIdFromCode = Guid.Empty;
            using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                // The restriction is another action, so it is resolved with an action manager and
                // the CsAction code kind, exactly like CsActionId but from
                // RestrictForCsActionCode.
                restrictIdFromCode = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), RestrictForCsActionCode);
            }

            // Code is assigned from the arguments even on the update path. The record found by
            // Code keeps its own Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            // This replaces the static default database the blank model was created with.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.CsViewSectionId = CsViewSectionId;
            csModel.CsActionId = CsActionId;
            csModel.OverridedCsActionName = OverridedCsActionName;
            // Creation and last-modified times are taken from the caller as given.
            // IndicateModificationAsync runs afterwards with utcNow.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.RestrictForCsActionId = restrictIdFromCode;
            csModel.AppViewSectionCsActionOrder = AppViewSectionCsActionOrder;
            csModel.IsActive = IsActive;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            csModel.CsActionHorizontalPositionEnum = CsActionHorizontalPositionEnum;
            // The modification is marked after every field is written and before the add or
            // update.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // The add or update is chosen by isNew as settled above. For example, IsNew = false
            // with a Code that matches no record still takes the add path.
            if (isNew) {
                await CastCsActionManagerT.AddModelAsync(
                    csContext,
                    csModel,
                    new CsAddModelOptions {
                        DisableCreateDataAddModel = !createCsDeviceDataRecords
                    });
                // As in the string-based method, the flag is cleared only after the add has
                // completed without throwing.
                csModel.IsNew = false;
            } else {
                await CastCsActionManagerT.UpdateModelAsync(
                    csContext,
                    csModel,
                    new CsUpdateModelOptions {
                        DisableCreateDataChangeModel = !createCsDeviceDataRecords
                    });
            }
            return csModel;
        }

        /// <summary>
        /// Populates from cs data import table row asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="csModel">The cs model.</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <param name="csDataImportTableRow">The cs data import table row.</param>
        /// <returns>Task.</returns>
        public async Task PopulateFromCsDataImportTableRowAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            CsDataImportTableRow csDataImportTableRow) {
            //  Prepare "local" variables for the values found in the import table
            var localId = Guid.Empty;
            // Each local starts at a neutral value, so a column missing from the row leaves that
            // field empty: Guid.Empty, empty strings and codes, the Empty enum members,
            // DateTime.MinValue, 0 and false.
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsViewSectionCode = string.Empty;
            var localCsActionCode = string.Empty;
            var localOverridedCsActionName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localRestrictForCsActionCode = string.Empty;
            var localAppViewSectionCsActionOrder = 0;
            var localIsActive = false;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;
            var localCsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.Empty;
            // If csModel does not implement ICsViewSectionCsAction, the as-cast yields null and
            // the first property assignment further down throws NullReferenceException.
            var populateCsViewSectionCsAction = (csModel as ICsViewSectionCsAction)!;
            // Fields are matched by name, not by position, so the order of columns in the row does
            // not matter.
            var csDataImportTableRowFieldCount = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < csDataImportTableRowFieldCount; i++) {
                var csDataImportTableRowField = csDataImportTableRow.Fields[i];
                // Names not listed below are skipped, and a name that appears twice keeps the last
                // value read. Related records arrive as codes under CsConceptCode,
                // CsViewSectionCode, CsActionCode and RestrictForCsActionCode, while the other
                // names match the interface's property names.
                switch (csDataImportTableRowField.FieldNameAsString) {
                    case nameof(ICsViewSectionCsAction.Id):
                        // Each field converts its own value to the type named in the string. The
                        // explicit cast throws InvalidCastException if the returned object is not
                        // of that type.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(ICsViewSectionCsAction.Code):
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                     case nameof(ICsViewSectionCsAction.IntegrationCode):
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case nameof(ICsViewSectionCsAction.PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsViewSectionCode":
                        localCsViewSectionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsActionCode":
                        localCsActionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ICsViewSectionCsAction.OverridedCsActionName):
                        localOverridedCsActionName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ICsViewSectionCsAction.CreationDateTimeUtc):
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "RestrictForCsActionCode":
                        localRestrictForCsActionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(ICsViewSectionCsAction.AppViewSectionCsActionOrder):
                        localAppViewSectionCsActionOrder = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case nameof(ICsViewSectionCsAction.IsActive):
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(ICsViewSectionCsAction.LastModifiedDateTimeUtc):
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(ICsViewSectionCsAction.CsActionHorizontalPositionEnum):
                        localCsActionHorizontalPositionEnum = (CsEnums.CsActionHorizontalPositionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsActionHorizontalPositionEnum");
                        break;
                }
            }

            // When the row's own Code equals CsCodes.CsConcept and the manager's default instance
            // has a type named CsCodes.CsConcept, the row's Id is used directly. Otherwise
            // localCsConceptCode is resolved through a short-lived concept manager.
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsConceptId = localId;
            } else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsViewSectionId = Guid.Empty;
            // The same test on Code and type name decides the section id. When it holds, the row's
            // own Id is taken. Otherwise localCsViewSectionCode is resolved through a section
            // manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsViewSectionId = localId;
            } else {
                using (var localCsViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT)) {
                    localCsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), localCsViewSectionCode);
                }
            }

            var localCsActionId = Guid.Empty;
            // The action and restriction ids follow the same pattern, each looked up with a fresh
            // action manager that is disposed after its single lookup.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsActionId = localId;
            } else {
                using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                    localCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localCsActionCode);
                }
            }

            var localRestrictForCsActionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localRestrictForCsActionId = localId;
            } else {
                using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                    localRestrictForCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localRestrictForCsActionCode);
                }
            }

            // Every field is overwritten, Id included. A row without an Id column therefore sets
            // Id to Guid.Empty, and a row without Code sets Code to CsLongString.Empty.
            populateCsViewSectionCsAction.Id = localId;
            populateCsViewSectionCsAction.Code = localCode;
            populateCsViewSectionCsAction.IntegrationCode = localIntegrationCode;
            populateCsViewSectionCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSectionCsAction.CsConceptId = localCsConceptId;
            populateCsViewSectionCsAction.CsViewSectionId = localCsViewSectionId;
            populateCsViewSectionCsAction.CsActionId = localCsActionId;
            populateCsViewSectionCsAction.OverridedCsActionName = localOverridedCsActionName;
            populateCsViewSectionCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSectionCsAction.RestrictForCsActionId = localRestrictForCsActionId;
            populateCsViewSectionCsAction.AppViewSectionCsActionOrder = localAppViewSectionCsActionOrder;
            populateCsViewSectionCsAction.IsActive = localIsActive;
            populateCsViewSectionCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            populateCsViewSectionCsAction.CsActionHorizontalPositionEnum = localCsActionHorizontalPositionEnum;
            // This only marks the model as modified. Nothing is stored here, so the caller must
            // add or update the model.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSectionCsAction, utcNow);
        }

        /// <summary>
        /// Populates from string values asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="csModel">The cs model.</param>
        /// <param name="utcNow">The UTC now.</param>
        /// <param name="IdAsString">The identifier.</param>
        /// <param name="CodeAsString">The code.</param>
        /// <param name="IntegrationCodeAsString">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnumAsString">The persistence cs database enum.</param>
        /// <param name="CsConceptCodeAsString">The cs concept code.</param>
        /// <param name="CsViewSectionCodeAsString">The cs app view code.</param>
        /// <param name="CsActionCodeAsString">The cs action code.</param>
        /// <param name="OverridedCsActionNameAsString">The overrided UI list nameName.</param>
        /// <param name="CreationDateTimeUtcAsString">The creation date time UTC.</param>
        /// <param name="RestrictForCsActionCodeAsString">The get restrictIdFromCode.</param>
        /// <param name="AppViewSectionCsActionOrderAsString">The app view cs view actionService order.</param>
        /// <param name="IsActiveAsString">The get isActiveFromCode.</param>
        /// <param name="LastModifiedDateTimeUtcAsString">The last modified date time UTC.</param>
        /// <param name="CsActionHorizontalPositionEnumAsString">The actionservicehposenumasstring.</param>
        /// <param name="IsNewAsString">The is new flag.</param>
        /// <returns>Task.</returns>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsModel csModel,
            DateTime? utcNow,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string CsConceptCodeAsString = "",
            string CsViewSectionCodeAsString = "",
            string CsActionCodeAsString = "",
            string OverridedCsActionNameAsString = "",
            string CreationDateTimeUtcAsString = "",
            string RestrictForCsActionCodeAsString = "",
            string AppViewSectionCsActionOrderAsString = "",
            string IsActiveAsString = "",
            string LastModifiedDateTimeUtcAsString = "",
            string CsActionHorizontalPositionEnumAsString = "",
            string IsNewAsString = "") {
            //  Prepare "local" variables for the values found in the import table
            var localId = Guid.Empty;
            // These are the same neutral starting values as in the import-row path, and each one
            // is replaced below by parsing its string.
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsViewSectionCode = string.Empty;
            var localCsActionCode = string.Empty;
            var localOverridedCsActionName = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localRestrictForCsActionCode = string.Empty;
            var localAppViewSectionCsActionOrder = 0;
            var localIsActive = false;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;
            var localCsActionHorizontalPositionEnum = CsEnums.CsActionHorizontalPositionEnum.Empty;
            // A model that is not an ICsViewSectionCsAction gives null here and fails at the first
            // property assignment below.
            var populateCsViewSectionCsAction = (csModel as ICsViewSectionCsAction)!;
            // Every string is parsed by CsModelHelper.GetValueTyped according to the type name
            // given, whether or not it is blank, so what a blank string becomes depends on that
            // helper. AddOrUpdateByStringParametersAsync passes its strings, which default to
            // empty, straight through to here.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsViewSectionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewSectionCodeAsString);
            localCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsActionCodeAsString);
            localOverridedCsActionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OverridedCsActionNameAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localRestrictForCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RestrictForCsActionCodeAsString);
            localAppViewSectionCsActionOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AppViewSectionCsActionOrderAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            localCsActionHorizontalPositionEnum = (CsEnums.CsActionHorizontalPositionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionHorizontalPositionEnum", CsActionHorizontalPositionEnumAsString);
            // Related ids follow the same rule as in the import-row path. A Code equal to
            // CsCodes.CsConcept on a manager whose default instance type is named
            // CsCodes.CsConcept uses localId. Otherwise each code is resolved through its own
            // short-lived manager.
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsConceptId = localId;
            } else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            var localCsViewSectionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsViewSectionId = localId;
            } else {
                using (var localCsViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT)) {
                    localCsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), localCsViewSectionCode);
                }
            }

            var localCsActionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localCsActionId = localId;
            } else {
                using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                    localCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localCsActionCode);
                }
            }
            // RestrictForCsActionCodeAsString is resolved as an action code, separately from
            // CsActionCodeAsString, so the two may point at different actions.
            var localRestrictForCsActionId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) {
                localRestrictForCsActionId = localId;
            } else {
                using (var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT)) {
                    localRestrictForCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localRestrictForCsActionCode);
                }
            }

            // All fields, Id included, are overwritten from the parsed values.
            // AddOrUpdateByStringParametersAsync passes the model's own Id string, so its Id
            // survives this step.
            populateCsViewSectionCsAction.Id = localId;
            populateCsViewSectionCsAction.Code = localCode;
            populateCsViewSectionCsAction.IntegrationCode = localIntegrationCode;
            populateCsViewSectionCsAction.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSectionCsAction.CsConceptId = localCsConceptId;
            populateCsViewSectionCsAction.CsViewSectionId = localCsViewSectionId;
            populateCsViewSectionCsAction.CsActionId = localCsActionId;
            populateCsViewSectionCsAction.OverridedCsActionName = localOverridedCsActionName;
            populateCsViewSectionCsAction.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSectionCsAction.RestrictForCsActionId = localRestrictForCsActionId;
            populateCsViewSectionCsAction.AppViewSectionCsActionOrder = localAppViewSectionCsActionOrder;
            populateCsViewSectionCsAction.IsActive = localIsActive;
            populateCsViewSectionCsAction.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            populateCsViewSectionCsAction.CsActionHorizontalPositionEnum = localCsActionHorizontalPositionEnum;
            // As with the import-row path, the model is only marked as modified, not stored.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSectionCsAction, utcNow);
        }

        /// <summary>
        /// Updates the and gets the selected properties asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="csModel">The cs model.</param>
        /// <returns>Task.</returns>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel) {
            // Each call casts csModel directly, so a model of another type throws
            // InvalidCastException before anything is loaded. The four related models are then
            // loaded one after another, each through its own manager.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsViewSectionCsAction)csModel);
            await UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(csContext, (ICsViewSectionCsAction)csModel);
            await UpdateAndGetSelected_CsActionId_CsActionAsync(csContext, (ICsViewSectionCsAction)csModel);
            await UpdateAndGetSelected_RestrictForCsActionId_CsActionAsync(csContext, (ICsViewSectionCsAction)csModel);
        }

        /// <summary>
        /// Loads the concept referenced by CsConceptId, caches it on Selected_CsConceptId_CsConcept
        /// and returns the same object.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSectionCsAction csModelT) {
            // The using declaration keeps the manager alive through the await below and disposes
            // it when the method returns.
            using var csConceptCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            // Whatever GetModelTAsync returns for the id is stored on the model without a check,
            // so the cached value mirrors the lookup exactly.
            csModelT.Selected_CsConceptId_CsConcept = await csConceptCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        /// <summary>
        /// Same pattern for the section at CsViewSectionId, cached on
        /// Selected_CsViewSectionId_CsViewSection.
        /// </summary>
        public async Task<CsViewSection> UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT) {
            using var csViewSectionCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsViewSectionId_CsViewSection = await csViewSectionCsViewSectionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsViewSectionId);
            return csModelT.Selected_CsViewSectionId_CsViewSection;
        }

        /// <summary>
        /// Loads the action at CsActionId into Selected_CsActionId_CsAction through a manager
        /// disposed on return.
        /// </summary>
        public async Task<CsAction> UpdateAndGetSelected_CsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT) {
            using var csActionCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_CsActionId_CsAction = await csActionCsActionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsActionId);
            return csModelT.Selected_CsActionId_CsAction;
        }

        /// <summary>
        /// Also uses an action manager, because RestrictForCsActionId points at an action as well.
        /// The result goes to its own property, so the linked action and the restricting action do
        /// not overwrite each other.
        /// </summary>
        public async Task<CsAction> UpdateAndGetSelected_RestrictForCsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionCsAction csModelT) {
            using var csActionCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT);
            csModelT.Selected_RestrictForCsActionId_CsAction = await csActionCsActionCsActionManagerT.GetModelTAsync(csContext, csModelT.RestrictForCsActionId);
            return csModelT.Selected_RestrictForCsActionId_CsAction;
        }



        /// <summary>
        /// Base validation runs first and its result object is reused. The checks below run only if
        /// it succeeded. The first failing check sets ResultMessage, clears ResultIsSuccessful and
        /// returns at once, so a caller sees only one message per call.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult) {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful) {
                // The direct cast throws InvalidCastException for a model of another type.
                var typeModel = (CsViewSectionCsAction)csModel;

                // The property 'CsViewSectionId' is required.
                if (csValidationResult.ResultIsSuccessful) {
                    // Empty ids are rejected before any length check. For example, a link with
                    // CsViewSectionId = Guid.Empty stops here with "Section Not Specified!" even
                    // if CsActionId is empty too.
                    if (typeModel.CsViewSectionId.Equals(Guid.Empty)) {
                        csValidationResult.ResultMessage = "Section Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionId' is required.
                if (csValidationResult.ResultIsSuccessful) {
                    // This check is reached only when the section id is set, so an empty action id
                    // reports "Action Not Specified!" only after the section passes.
                    if (typeModel.CsActionId.Equals(Guid.Empty)) {
                        csValidationResult.ResultMessage = "Action Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'RestrictForCsActionId' is required.
                if (csValidationResult.ResultIsSuccessful) {
                    // RestrictForCsActionId is required just like CsActionId, so every link must
                    // name a restricting action before it validates.
                    if (typeModel.RestrictForCsActionId.Equals(Guid.Empty)) {
                        csValidationResult.ResultMessage = "RestrictForCsActionId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionHorizontalPositionEnum' is required.
                if (csValidationResult.ResultIsSuccessful) {
                    // The Empty member of the enum counts as not specified.
                    if (typeModel.CsActionHorizontalPositionEnum.Equals(CsEnums.CsActionHorizontalPositionEnum.Empty)) {
                        csValidationResult.ResultMessage = "Action Horizontal Position Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'OverridedCsActionName' allows null.

                // The property 'OverridedCsActionName' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if ((typeModel.OverridedCsActionName ?? string.Empty).ToString().Length < 0) {
                        csValidationResult.ResultMessage = "Overrided Action Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'OverridedCsActionName' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // A null name counts as empty and passes. A name of 256 characters fails,
                    // while one of exactly 255 passes.
                    if ((typeModel.OverridedCsActionName ?? string.Empty).ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Overrided Action Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsViewSectionId' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // Length limits apply to the string form of each value. For a Guid, ToString()
                    // gives the 36-character hyphenated form in groups of 8, 4, 4, 4 and 12 hex
                    // digits, which is the limit used for all three ids.
                    if (typeModel.CsViewSectionId.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Section Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsViewSectionId' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.CsViewSectionId.ToString().Length > 36) {
                        csValidationResult.ResultMessage = "Section exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionId' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // The action id gets the same 1 to 36 character bounds on its string form as
                    // the section id.
                    if (typeModel.CsActionId.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Action Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionId' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.CsActionId.ToString().Length > 36) {
                        csValidationResult.ResultMessage = "Action exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'RestrictForCsActionId' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // The restriction id is measured the same way, on its default Guid string
                    // form.
                    if (typeModel.RestrictForCsActionId.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "RestrictForCsActionId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'RestrictForCsActionId' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.RestrictForCsActionId.ToString().Length > 36) {
                        csValidationResult.ResultMessage = "RestrictForCsActionId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'AppViewSectionCsActionOrder' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // The order is measured as text. For example, 42 is 2 characters, and the
                    // widest int, -2147483648, is 11.
                    if (typeModel.AppViewSectionCsActionOrder.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Order Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'AppViewSectionCsActionOrder' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.AppViewSectionCsActionOrder.ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Order exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'IsActive' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // bool.ToString() gives "True" or "False", which is 4 or 5 characters, against
                    // the bounds 1 and 5.
                    if (typeModel.IsActive.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'IsActive' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.IsActive.ToString().Length > 5) {
                        csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionHorizontalPositionEnum' only allows a minimum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    // An enum's ToString() gives the member name, or the number when the value is
                    // not a defined member, and the 1 to 255 bounds are checked on that text.
                    if (typeModel.CsActionHorizontalPositionEnum.ToString().Length < 1) {
                        csValidationResult.ResultMessage = "Action Horizontal Position Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                // The property 'CsActionHorizontalPositionEnum' only allows a maximum number of characters.
                if (csValidationResult.ResultIsSuccessful) {
                    if (typeModel.CsActionHorizontalPositionEnum.ToString().Length > 255) {
                        csValidationResult.ResultMessage = "Action Horizontal Position exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // This is reached when the base validation failed, or when every check passed and the
            // result is still the successful one returned by the base.
            return csValidationResult;
        }
    }
}
