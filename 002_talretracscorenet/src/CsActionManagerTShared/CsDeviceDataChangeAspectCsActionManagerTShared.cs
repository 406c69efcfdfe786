/*
 * Builds, fills, stores, loads and checks device data change aspect records through a typed action
 * manager, which it takes from its base class and casts on each use. Values come in as typed
 * arguments, plain strings or an import table row. The add-or-update paths first decide by Code
 * whether the record is new, then write every field, mark the model modified, and finally add or
 * update it. Related records arrive as codes and are turned into Ids by short-lived helper
 * managers, and the same kinds of managers later load the related objects onto the Selected_
 * properties. Validation runs the base checks first, then stops at the first missing field or bad
 * length.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Declares no fields of its own. All persistence, lookup and defaulting goes through the
    /// manager passed to the constructor, reached as CastCsActionManagerT, so each method here
    /// needs that manager to implement ICsDeviceDataChangeAspectCsActionManagerT.
    /// </summary>
    public class CsDeviceDataChangeAspectCsActionManagerTShared : CsActionManagerTSharedBase<CsDeviceDataChangeAspect>
    {
        /// <summary>
        /// The list name shown for a record is just its Id. The direct cast means a model of any
        /// other type throws InvalidCastException instead of returning a name.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // Guid.ToString() with no format gives the 36-character hyphenated form, so an unsaved
            // model whose Id is still Guid.Empty shows as 00000000-0000-0000-0000-000000000000.
            // Task.FromResult returns an already-completed task, so no asynchronous work happens.
            return Task.FromResult(((CsDeviceDataChangeAspect)csModel).Id.ToString());
        }

        /// <summary>
        /// Casts again on every read rather than storing the result. If the base manager does not
        /// implement the typed interface, each member that touches this property throws
        /// InvalidCastException at that point, not at construction.
        /// </summary>
        protected ICsDeviceDataChangeAspectCsActionManagerT CastCsActionManagerT => (ICsDeviceDataChangeAspectCsActionManagerT)CsActionManager;

        /// <summary>
        /// Only hands the manager to the base class; nothing is checked here, so a manager of the
        /// wrong type is found only on the first use of CastCsActionManagerT.
        /// </summary>
        public CsDeviceDataChangeAspectCsActionManagerTShared(ICsActionManager csActionManager)
            : base(csActionManager)
        {
        }

        /// <summary>
        /// USE ONLY FOR UNIT TESTS!!!
        /// </summary>
        /// <param name="CsDeviceDataChangeId">
        /// <para>Id</para> Property: CsDeviceDataChangeId
        /// <para>e.g.: 1</para>
        /// <para>Description: CsDeviceDataChangeId</para>
        /// </param>
        /// <param name="ChangedId">
        /// <para>Id</para> Property: ChangedId
        /// <para>e.g.: 2</para>
        /// <para>Description: ChangedId</para>
        /// </param>
        /// <param name="ChangedCsConceptId">
        /// <para>Id</para> Property: ChangedCsConceptId
        /// <para>e.g.: 3</para>
        /// <para>Description: ChangedCsConceptId</para>
        /// </param>
        /// <param name="ChangedAspectId">
        /// <para>Id</para> Property: ChangedAspectId
        /// <para>e.g.: 4</para>
        /// <para>Description: ChangedAspectId</para>
        /// </param>
        /// <param name="ChangedOldJSON">
        /// <para>TextArea</para> Property: ChangedOldJSON
        /// <para>e.g.: Some Text</para>
        /// <para>Description: ChangedOldJSON</para>
        /// </param>
        /// <param name="ChangedNewJSON">
        /// <para>TextArea</para> Property: ChangedNewJSON
        /// <para>e.g.: Some Text</para>
        /// <para>Description: ChangedNewJSON</para>
        /// </param>
        public async Task<CsDeviceDataChangeAspect> GetNewTAsync
        (
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid CsDeviceDataChangeId
            , Guid ChangedId
            , Guid ChangedCsConceptId
            , Guid ChangedAspectId
            , CsLongString ChangedOldJSON
            , CsLongString ChangedNewJSON
            , CsLongString? Code = null
            , CsLongString? IntegrationCode = null
            , Guid? Id = null
            , Guid? CsConceptId = null
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null
            , CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = null
            , Guid? CsDeviceId = null
            , Guid? FilterCsWksId = null
            , Guid? FilterCsUserId = null
            , Guid? LastCsDeviceDataChangeId = null
            , bool? IsSyncApplied = null
            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null
        )
        {
            // Id and Code are given only to this creation call and are never assigned again below,
            // so whatever the manager does with a null Id or Code decides the new record's
            // identity. The target database comes from the static default on the model type, not
            // from the optional TargetCsDatabaseEnum argument, which is written onto the model
            // only afterwards.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);

            // The six required values are written exactly as passed, with no lookup or check. A
            // Guid.Empty or empty JSON text here is accepted now and only fails later in
            // ValidateAspectsAsync.
            csModel.CsDeviceDataChangeId = CsDeviceDataChangeId;
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            csModel.ChangedAspectId = ChangedAspectId;
            csModel.ChangedOldJSON = ChangedOldJSON;
            csModel.ChangedNewJSON = ChangedNewJSON;
            // Each optional value that is left null falls back to an empty or zero value:
            // CsLongString.Empty, Guid.Empty, false. The fallback overwrites anything the creation
            // call may already have put on the model.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // default(CsEnums.CsDatabaseEnum) is the enum's zero value, which is not necessarily
            // the same member as CsDatabaseEnum.Empty, the initial value used by the populate
            // methods.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
            csModel.CsDeviceId = CsDeviceId ?? Guid.Empty;
            csModel.FilterCsWksId = FilterCsWksId ?? Guid.Empty;
            csModel.FilterCsUserId = FilterCsUserId ?? Guid.Empty;
            csModel.LastCsDeviceDataChangeId = LastCsDeviceDataChangeId ?? Guid.Empty;
            csModel.IsSyncApplied = IsSyncApplied ?? default(bool);
            // Omitted timestamps become DateTime.MinValue here. Neither method stamps the current
            // time; utcNow is only passed on to the manager calls.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Runs after all fields are assigned, so the manager's defaulting sees a model that
            // already holds the caller's values, including the fallbacks above.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);

            // Marking the model modified comes last, after defaults are applied. This method makes
            // no AddModelAsync or UpdateModelAsync call, so the returned model is built in memory
            // only and createCsDeviceDataRecords is not consulted.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Add-or-update driven entirely by strings. Related records are given by code, and all
        /// conversion is done by PopulateFromStringValuesAsync. The returned model is the same
        /// instance that was added or updated.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync
        (
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string CsDeviceDataChangeCodeAsString = ""
            , string ChangedIdAsString = ""
            , string ChangedCsConceptCodeAsString = ""
            , string ChangedAspectCodeAsString = ""
            , string ChangedOldJSONAsString = ""
            , string ChangedNewJSONAsString = ""
            , string LastCsDeviceDataChangeCodeAsString = ""
            , string IsSyncAppliedAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code is used exactly as given, with no trimming, both for the lookup and for
            // creating a new model. A blank Code is still looked up.
            string Code = CodeAsString;

            //Reusing existing entity for memory/performance reasons
            ICsDeviceDataChangeAspect csModel = null;

            // Convert.ToBoolean accepts "True" or "False" in any letter case and surrounding white
            // space; any other non-blank text throws FormatException before anything is read or
            // written.
            bool? isNewParsed = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);
            // A blank IsNewAsString counts as true until the lookup just below overrides it. An
            // explicit "true" keeps it true and skips the lookup entirely.
            bool isNew = isNewParsed ?? true;

            if (isNewParsed == null)
            {
                // The lookup decides only when the caller did not say whether the record is new. A
                // record that is not found, or is found with an empty Id, counts as new.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code));
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // Worked cases: IsNewAsString "" with Code "A" that is not stored gives isNew true and
            // a fresh model; "" with Code "A" found gives an update of the found record; "false"
            // skips the first lookup and takes the branch below; "true" always creates, even when
            // Code "A" already exists.
            if (isNew)
            {
                // A record that came back from the lookup with an empty Id is dropped here and
                // replaced by a fresh model.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString was explicitly false, since that is the one case
                // that skipped the first lookup. A null result is not handled, so the following
                // populate call needs a stored record with this Code.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code));
            }

            // Every field but Id is overwritten from the strings, Code included. On an existing
            // record, empty strings therefore replace the stored values with whatever the empty
            // string converts to.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, TargetCsDatabaseEnumAsString, CsDeviceCodeAsString, FilterCsWksCodeAsString, FilterCsUserCodeAsString, CsDeviceDataChangeCodeAsString, ChangedIdAsString, ChangedCsConceptCodeAsString, ChangedAspectCodeAsString, ChangedOldJSONAsString, ChangedNewJSONAsString, LastCsDeviceDataChangeCodeAsString, IsSyncAppliedAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // Marking happens after population and before persistence, so the add or update that
            // follows writes the modified state.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // The option is the inverse of the flag: createCsDeviceDataRecords true gives
                // DisableCreateDataAddModel false, and false gives true.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });

                // Cleared only after AddModelAsync returns. If the add throws, the model keeps
                // IsNew set and a retry with the same instance still takes the add path.
                csModel.IsNew = false;
            }
            else
            {
                // Same inversion as on add, but through the update options field
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            // The caller receives the very instance that was persisted, with IsNew already false
            // after an add.
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. Values need no parsing, but the
        /// eight related records still arrive as codes and are resolved here one by one before
        /// anything is written onto the model.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync
        (
              ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , string CsConceptCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
            , string CsDeviceCode
            , string FilterCsWksCode
            , string FilterCsUserCode
            , string CsDeviceDataChangeCode
            , Guid ChangedId
            , string ChangedCsConceptCode
            , string ChangedAspectCode
            , CsLongString ChangedOldJSON
            , CsLongString ChangedNewJSON
            , string LastCsDeviceDataChangeCode
            , bool IsSyncApplied
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
        )
        {
            //Reusing existing entity for memory/performance reasons
            ICsDeviceDataChangeAspect csModel = null;

            // An explicit true IsNew skips the code lookup. Otherwise the record is looked up by
            // Code.
            bool isNew = IsNew ?? true;

            // Only a null IsNew triggers this lookup. For example, IsNew null with a stored Code
            // gives an update, IsNew null with an unknown Code gives an add, and IsNew true gives
            // an add without looking.
            if (IsNew == null)
            {
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code));
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // The caller's Id is passed at creation and assigned again further down for new
                // records only.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataChangeAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached only with IsNew explicitly false. If no record has this Code the result
                // stays null and the first property assignment below throws
                // NullReferenceException, so the caller must pass false only for a stored Code.
                csModel = (await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code));
            }

            // Each related Id starts at Guid.Empty and is replaced by whatever
            // GetRelatedIdFromCodeAsync returns for the code. The resolutions run one after
            // another, in the order of the assignments below.
            Guid CsConceptId = Guid.Empty;
            // Each helper manager is created from the current typed manager and disposed as soon
            // as its single lookup finishes; none is reused across fields.
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            Guid CsDeviceId = Guid.Empty;
            using (var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), CsDeviceCode);
            }

            Guid FilterCsWksId = Guid.Empty;
            using (var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), FilterCsWksCode);
            }

            Guid FilterCsUserId = Guid.Empty;
            using (var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), FilterCsUserCode);
            }

            // CsDeviceDataChangeId and LastCsDeviceDataChangeId below both resolve against the
            // device data change manager, each with its own helper instance and its own code.
            Guid CsDeviceDataChangeId = Guid.Empty;
            using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
            {
                CsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), CsDeviceDataChangeCode);
            }

            // The changed concept resolves through the same concept manager type as CsConceptId
            // above, but from ChangedCsConceptCode.
            Guid ChangedCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                ChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), ChangedCsConceptCode);
            }

            // ChangedAspectId resolves through the concept aspect manager, not the concept
            // manager.
            Guid ChangedAspectId = Guid.Empty;
            using (var localChangedAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                ChangedAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localChangedAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), ChangedAspectCode);
            }

            Guid LastCsDeviceDataChangeId = Guid.Empty;
            using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
            {
                LastCsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), LastCsDeviceDataChangeCode);
            }

            // Code is taken from the parameters even on an existing record; Id only on add, so the
            // stored record keeps its own Id.
            if (isNew) csModel.Id = Id;
            // Every field from here down replaces the stored value, even on an update. Passing an
            // empty code or Guid therefore clears that link on an existing record instead of
            // keeping it.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsDeviceId = CsDeviceId;
            csModel.FilterCsWksId = FilterCsWksId;
            csModel.FilterCsUserId = FilterCsUserId;
            csModel.CsDeviceDataChangeId = CsDeviceDataChangeId;
            // ChangedId is a direct Guid, not resolved from a code, unlike the other Changed
            // fields.
            csModel.ChangedId = ChangedId;
            csModel.ChangedCsConceptId = ChangedCsConceptId;
            csModel.ChangedAspectId = ChangedAspectId;
            csModel.ChangedOldJSON = ChangedOldJSON;
            csModel.ChangedNewJSON = ChangedNewJSON;
            csModel.LastCsDeviceDataChangeId = LastCsDeviceDataChangeId;
            csModel.IsSyncApplied = IsSyncApplied;
            // Both timestamps are written exactly as passed; nothing in this method fills in the
            // current time.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // Called after all assignments and before persistence, matching the order used by the
            // string variant.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // createCsDeviceDataRecords true leaves DisableCreateDataAddModel false; false
                // disables it.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });

                // Set only after a successful add, so the returned model no longer counts as new.
                csModel.IsNew = false;
            }
            else
            {
                // Update path; the flag is inverted into DisableCreateDataChangeModel the same
                // way.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one import row, resolving related codes to Ids. It only
        /// marks the model modified; it neither adds nor updates it.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync
        (
            ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , CsDataImportTableRow csDataImportTableRow
        )
        {
            // Starting values for every field. Any field the row does not contain keeps one of
            // these: Guid.Empty, CsLongString.Empty, string.Empty, CsDatabaseEnum.Empty, false or
            // DateTime.MinValue. All of them are then written onto the model, replacing its
            // previous values.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsWksCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localCsDeviceDataChangeCode = string.Empty;
            var localChangedId = Guid.Empty;
            var localChangedCsConceptCode = string.Empty;
            var localChangedAspectCode = string.Empty;
            var localChangedOldJSON = CsLongString.Empty;
            var localChangedNewJSON = CsLongString.Empty;
            var localLastCsDeviceDataChangeCode = string.Empty;
            var localIsSyncApplied = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The as-cast yields null for a model that does not implement
            // ICsDeviceDataChangeAspect. Nothing checks for that, so such a model first fails at
            // the Id assignment further down, after all lookups have run.
            var populateCsDeviceDataChangeAspect = csModel as ICsDeviceDataChangeAspect;

            // Fields are read in row order. A repeated field name overwrites the earlier value, so
            // the last one wins. A name that matches no case is silently ignored, since the switch
            // has no default.
            foreach (var field in csDataImportTableRow.Fields)
            {
                // Plain properties match by their nameof property name. Each continue moves
                // straight on to the next field of the row.
                switch (field.FieldNameAsString)
                {
                    case nameof(CsDeviceDataChangeAspect.Id):
                        // A value that does not convert to a Guid makes this unboxing cast throw
                        // InvalidCastException, or a NullReferenceException if GetValueTyped
                        // returns null.
                        localId = (Guid)field.GetValueTyped(csContext, true, nameof(Guid)); continue;
                    case nameof(CsDeviceDataChangeAspect.Code):
                        localCode = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString)); continue;
                    case nameof(CsDeviceDataChangeAspect.IntegrationCode):
                        localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString)); continue;
                    // Related records appear in the row under code names given as literal strings,
                    // such as CsConceptCode, because the model itself stores only the resolved Id.
                    case "CsConceptCode":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case nameof(CsDeviceDataChangeAspect.PersistenceCsDatabaseEnum):
                        // The enum's type is named by the literal text "CsEnums.CsDatabaseEnum",
                        // since nameof would give only the last part of the name.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); continue;
                    case nameof(CsDeviceDataChangeAspect.TargetCsDatabaseEnum):
                        localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); continue;
                    case "CsDeviceCode":
                        localCsDeviceCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case "FilterCsWksCode":
                        localFilterCsWksCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case "CsDeviceDataChangeCode":
                        localCsDeviceDataChangeCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case nameof(CsDeviceDataChangeAspect.ChangedId):
                        localChangedId = (Guid)field.GetValueTyped(csContext, true, nameof(Guid)); continue;
                    case "ChangedCsConceptCode":
                        localChangedCsConceptCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case "ChangedAspectCode":
                        localChangedAspectCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case nameof(CsDeviceDataChangeAspect.ChangedOldJSON):
                        localChangedOldJSON = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString)); continue;
                    case nameof(CsDeviceDataChangeAspect.ChangedNewJSON):
                        localChangedNewJSON = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString)); continue;
                    case "LastCsDeviceDataChangeCode":
                        localLastCsDeviceDataChangeCode = (string)field.GetValueTyped(csContext, true, "string"); continue;
                    case nameof(CsDeviceDataChangeAspect.IsSyncApplied):
                        localIsSyncApplied = (bool)field.GetValueTyped(csContext, true, "bool"); continue;
                    case nameof(CsDeviceDataChangeAspect.CreationDateTimeUtc):
                        localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime)); continue;
                    case nameof(CsDeviceDataChangeAspect.LastModifiedDateTimeUtc):
                        localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime)); continue;
                }
            }

            // When the row's Code matches CsCodes.CsConcept and the manager's default instance has
            // a type of that name, the row's own Id is used instead of a lookup.
            var localCsConceptId = Guid.Empty;
            // This condition depends only on localCode and the manager, so it has the same outcome
            // in all eight blocks. Either every related Id becomes localId, or every one is looked
            // up by its code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                // A blank or missing code is still passed on; the resulting Id is whatever
                // GetRelatedIdFromCodeAsync returns for an empty code.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }

            var localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
                }
            }

            var localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
                }
            }

            var localCsDeviceDataChangeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceDataChangeId = localId;
            }
            else
            {
                using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), localCsDeviceDataChangeCode);
                }
            }

            var localChangedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                // The changed concept resolves through a new concept manager, separate from the
                // one used for CsConceptId, and from its own code.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
                }
            }

            var localChangedAspectId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localChangedAspectId = localId;
            }
            else
            {
                // ChangedAspectId resolves through the concept aspect manager, unlike the
                // concept-based fields above.
                using (var localChangedAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    localChangedAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localChangedAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localChangedAspectCode);
                }
            }

            var localLastCsDeviceDataChangeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsDeviceDataChangeId = localId;
            }
            else
            {
                // The last device data change link uses the same manager type as
                // CsDeviceDataChangeId, but with LastCsDeviceDataChangeCode.
                using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), localLastCsDeviceDataChangeCode);
                }
            }

            // Unlike AddOrUpdateByParametersAsync, this overwrites Id as well. A row without an Id
            // field sets the model's Id to Guid.Empty.
            populateCsDeviceDataChangeAspect.Id = localId;
            populateCsDeviceDataChangeAspect.Code = localCode;
            populateCsDeviceDataChangeAspect.IntegrationCode = localIntegrationCode;
            populateCsDeviceDataChangeAspect.CsConceptId = localCsConceptId;
            populateCsDeviceDataChangeAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataChangeAspect.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataChangeAspect.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataChangeAspect.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataChangeAspect.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataChangeAspect.CsDeviceDataChangeId = localCsDeviceDataChangeId;
            populateCsDeviceDataChangeAspect.ChangedId = localChangedId;
            populateCsDeviceDataChangeAspect.ChangedCsConceptId = localChangedCsConceptId;
            populateCsDeviceDataChangeAspect.ChangedAspectId = localChangedAspectId;
            populateCsDeviceDataChangeAspect.ChangedOldJSON = localChangedOldJSON;
            populateCsDeviceDataChangeAspect.ChangedNewJSON = localChangedNewJSON;
            populateCsDeviceDataChangeAspect.LastCsDeviceDataChangeId = localLastCsDeviceDataChangeId;
            populateCsDeviceDataChangeAspect.IsSyncApplied = localIsSyncApplied;
            populateCsDeviceDataChangeAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataChangeAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marked modified only after every field is written, so the mark covers the complete
            // set of imported values.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChangeAspect, utcNow);
        }

        /// <summary>
        /// String counterpart of the import method: every argument is converted by
        /// CsModelHelper.GetValueTyped and written to the model. AddOrUpdateByStringParametersAsync
        /// calls it with the model's own Id as text, so that path keeps the Id.
        /// </summary>
        public async Task PopulateFromStringValuesAsync
        (
            ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string CsConceptCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string TargetCsDatabaseEnumAsString = ""
            , string CsDeviceCodeAsString = ""
            , string FilterCsWksCodeAsString = ""
            , string FilterCsUserCodeAsString = ""
            , string CsDeviceDataChangeCodeAsString = ""
            , string ChangedIdAsString = ""
            , string ChangedCsConceptCodeAsString = ""
            , string ChangedAspectCodeAsString = ""
            , string ChangedOldJSONAsString = ""
            , string ChangedNewJSONAsString = ""
            , string LastCsDeviceDataChangeCodeAsString = ""
            , string IsSyncAppliedAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // The same defaults as in the import method; here every one is then replaced by a
            // converted value, since all arguments are converted whether blank or not.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsWksCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localCsDeviceDataChangeCode = string.Empty;
            var localChangedId = Guid.Empty;
            var localChangedCsConceptCode = string.Empty;
            var localChangedAspectCode = string.Empty;
            var localChangedOldJSON = CsLongString.Empty;
            var localChangedNewJSON = CsLongString.Empty;
            var localLastCsDeviceDataChangeCode = string.Empty;
            var localIsSyncApplied = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsDeviceDataChangeAspect = csModel as ICsDeviceDataChangeAspect;

            // Conversions run in argument order. The first value that GetValueTyped cannot turn
            // into the cast type throws, and because no property is assigned before all
            // conversions and lookups finish, the model stays unchanged in that case.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localCsDeviceDataChangeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataChangeCodeAsString);
            localChangedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), ChangedIdAsString);
            localChangedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedCsConceptCodeAsString);
            localChangedAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ChangedAspectCodeAsString);
            localChangedOldJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), ChangedOldJSONAsString);
            localChangedNewJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), ChangedNewJSONAsString);
            localLastCsDeviceDataChangeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastCsDeviceDataChangeCodeAsString);
            localIsSyncApplied = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUtcAsString);

            // Same rule as in the import method: a matching Code together with a manager default
            // instance named CsConcept makes all eight related Ids equal localId. Otherwise each
            // one is looked up from its code.
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                // Each lookup opens and disposes its own device manager; a blank code is passed
                // through unchanged.
                using (var localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }

            var localFilterCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsWksId = localId;
            }
            else
            {
                using (var localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
                }
            }

            var localFilterCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsUserId = localId;
            }
            else
            {
                using (var localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
                }
            }

            var localCsDeviceDataChangeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceDataChangeId = localId;
            }
            else
            {
                using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), localCsDeviceDataChangeCode);
                }
            }

            var localChangedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localChangedCsConceptId = localId;
            }
            else
            {
                // ChangedCsConceptId gets a concept manager of its own instead of sharing the one
                // used for CsConceptId above.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localChangedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localChangedCsConceptCode);
                }
            }

            var localChangedAspectId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localChangedAspectId = localId;
            }
            else
            {
                using (var localChangedAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    localChangedAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localChangedAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localChangedAspectCode);
                }
            }

            var localLastCsDeviceDataChangeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsDeviceDataChangeId = localId;
            }
            else
            {
                using (var localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsDeviceDataChangeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceDataChangeIdCsDeviceDataChangeCsActionManagerT, CsCodes.CsDeviceDataChange.ToString(), localLastCsDeviceDataChangeCode);
                }
            }

            // All fields, Id included, are written together only after every conversion and lookup
            // has succeeded.
            populateCsDeviceDataChangeAspect.Id = localId;
            populateCsDeviceDataChangeAspect.Code = localCode;
            populateCsDeviceDataChangeAspect.IntegrationCode = localIntegrationCode;
            populateCsDeviceDataChangeAspect.CsConceptId = localCsConceptId;
            populateCsDeviceDataChangeAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDeviceDataChangeAspect.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            populateCsDeviceDataChangeAspect.CsDeviceId = localCsDeviceId;
            populateCsDeviceDataChangeAspect.FilterCsWksId = localFilterCsWksId;
            populateCsDeviceDataChangeAspect.FilterCsUserId = localFilterCsUserId;
            populateCsDeviceDataChangeAspect.CsDeviceDataChangeId = localCsDeviceDataChangeId;
            populateCsDeviceDataChangeAspect.ChangedId = localChangedId;
            populateCsDeviceDataChangeAspect.ChangedCsConceptId = localChangedCsConceptId;
            populateCsDeviceDataChangeAspect.ChangedAspectId = localChangedAspectId;
            populateCsDeviceDataChangeAspect.ChangedOldJSON = localChangedOldJSON;
            populateCsDeviceDataChangeAspect.ChangedNewJSON = localChangedNewJSON;
            populateCsDeviceDataChangeAspect.LastCsDeviceDataChangeId = localLastCsDeviceDataChangeId;
            populateCsDeviceDataChangeAspect.IsSyncApplied = localIsSyncApplied;
            populateCsDeviceDataChangeAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDeviceDataChangeAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marks the filled model modified. Persistence is left to the caller, as
            // AddOrUpdateByStringParametersAsync does right after this call.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataChangeAspect, utcNow);
        }

        /// <summary>
        /// Loads the eight related objects onto the model's Selected_ properties. The loads run one
        /// after another, not in parallel, and the model must be an ICsDeviceDataChangeAspect or
        /// the first cast throws.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync
        (
            ICsContext csContext, ICsModel csModel)
        {
            // The order is fixed by these awaits. If one load throws, the properties set by
            // earlier loads stay set and the later ones are not touched.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_CsDeviceDataChangeId_CsDeviceDataChangeAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_ChangedAspectId_CsConceptAspectAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
            await UpdateAndGetSelected_LastCsDeviceDataChangeId_CsDeviceDataChangeAsync(csContext, (ICsDeviceDataChangeAspect)csModel);
        }

        /// <summary>
        /// Uses the stored CsConceptId as is. With Guid.Empty, the property gets whatever
        /// GetModelTAsync returns for that Id.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The third argument to GetModelTAsync is false in all eight loaders of this
                // class.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                .GetModelTAsync(csContext, csModelT.CsConceptId, false);

                // Returns the value just stored on the model, so the caller gets the same object
                // the property now holds.
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Same pattern for the device: a fresh device manager, a load by CsDeviceId, then storing
        /// and returning the result.
        /// </summary>
        public async Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT
                .GetModelTAsync(csContext, csModelT.CsDeviceId, false);

                return csModelT.Selected_CsDeviceId_CsDevice;
            }
        }

        /// <summary>
        /// Loads the workspace that FilterCsWksId points to into Selected_FilterCsWksId_CsWks.
        /// </summary>
        public async Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT
                .GetModelTAsync(csContext, csModelT.FilterCsWksId, false);

                return csModelT.Selected_FilterCsWksId_CsWks;
            }
        }

        /// <summary>
        /// Loads the user that FilterCsUserId points to into Selected_FilterCsUserId_CsUser.
        /// </summary>
        public async Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT
                .GetModelTAsync(csContext, csModelT.FilterCsUserId, false);

                return csModelT.Selected_FilterCsUserId_CsUser;
            }
        }

        /// <summary>
        /// Loads by CsDeviceDataChangeId; the loader for LastCsDeviceDataChangeId below uses the
        /// same manager type with the other Id.
        /// </summary>
        public async Task<CsDeviceDataChange> UpdateAndGetSelected_CsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceDataChangeId_CsDeviceDataChange = await genericCsDeviceDataChangeCsActionManagerT
                .GetModelTAsync(csContext, csModelT.CsDeviceDataChangeId, false);

                return csModelT.Selected_CsDeviceDataChangeId_CsDeviceDataChange;
            }
        }

        /// <summary>
        /// Loads the changed concept by ChangedCsConceptId into a property of its own, separate
        /// from Selected_CsConceptId_CsConcept.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_ChangedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT
                .GetModelTAsync(csContext, csModelT.ChangedCsConceptId, false);

                return csModelT.Selected_ChangedCsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Loads the changed aspect through the concept aspect manager, by ChangedAspectId.
        /// </summary>
        public async Task<CsConceptAspect> UpdateAndGetSelected_ChangedAspectId_CsConceptAspectAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_ChangedAspectId_CsConceptAspect = await genericCsConceptAspectCsActionManagerT
                .GetModelTAsync(csContext, csModelT.ChangedAspectId, false);

                return csModelT.Selected_ChangedAspectId_CsConceptAspect;
            }
        }

        /// <summary>
        /// Loads by LastCsDeviceDataChangeId into its own Selected_ property, leaving
        /// Selected_CsDeviceDataChangeId_CsDeviceDataChange untouched.
        /// </summary>
        public async Task<CsDeviceDataChange> UpdateAndGetSelected_LastCsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext, ICsDeviceDataChangeAspect csModelT)
        {
            using (var genericCsDeviceDataChangeCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceDataChangeCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_LastCsDeviceDataChangeId_CsDeviceDataChange = await genericCsDeviceDataChangeCsActionManagerT
                .GetModelTAsync(csContext, csModelT.LastCsDeviceDataChangeId, false);

                return csModelT.Selected_LastCsDeviceDataChangeId_CsDeviceDataChange;
            }
        }

        /// <summary>
        /// Returns the first failure only: each failed check sets one message and returns at once.
        /// A model with both ChangedOldJSON empty and ChangedId empty reports just "ChangedOldJSON
        /// Not Specified!".
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base checks run first and their result object replaces the one passed in. If the
            // base reports failure, none of the checks below run and the base result is returned
            // unchanged.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                // Casts to the concrete class, not the interface, so any other implementation of
                // the interface throws InvalidCastException here.
                var csModelT = (CsDeviceDataChangeAspect)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null ChangedOldJSON falls back to the empty text through ??, so null and
                    // empty fail the same way.
                    if ((csModelT.ChangedOldJSON ?? (string)CsLongString.Empty).Equals((string)CsLongString.Empty))
                    {
                        csValidationResult.ResultMessage = "ChangedOldJSON Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csModelT.ChangedNewJSON ?? (string)CsLongString.Empty).Equals((string)CsLongString.Empty))
                    {
                        csValidationResult.ResultMessage = "ChangedNewJSON Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Only these four Ids are required. CsConceptId, CsDeviceId, FilterCsWksId,
                    // FilterCsUserId and LastCsDeviceDataChangeId may stay Guid.Empty and still
                    // pass.
                    if (csModelT.CsDeviceDataChangeId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "CsDeviceDataChangeId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "ChangedId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedCsConceptId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedAspectId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "ChangedAspectId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                #region Length

                // The length checks run only after all six required checks have passed.
                if (csValidationResult.ResultIsSuccessful)
                {
                    // An empty JSON text has length 0 and fails here, but the required check above
                    // already returns first for that case.
                    if ((csModelT.ChangedOldJSON ?? (string)CsLongString.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedOldJSON Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // The upper bound for ChangedOldJSON is int.MaxValue characters.
                    if ((csModelT.ChangedOldJSON ?? (string)CsLongString.Empty).ToString().Length > int.MaxValue)
                    {
                        csValidationResult.ResultMessage = "ChangedOldJSON exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csModelT.ChangedNewJSON ?? (string)CsLongString.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedNewJSON Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csModelT.ChangedNewJSON ?? (string)CsLongString.Empty).ToString().Length > int.MaxValue)
                    {
                        csValidationResult.ResultMessage = "ChangedNewJSON exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() gives the 36-character hyphenated form, so 36 is the exact
                    // length of any Guid, Guid.Empty included.
                    if (csModelT.CsDeviceDataChangeId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "CsDeviceDataChangeId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.CsDeviceDataChangeId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "CsDeviceDataChangeId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedAspectId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "ChangedAspectId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.ChangedAspectId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "ChangedAspectId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                #endregion Length
            }

            // Also reached when the base result was a failure, so the caller always gets the base
            // object back, whether or not it was updated here.
            return csValidationResult;
        }
    }
}
