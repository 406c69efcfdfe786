/*
 * Manages CsWksCsUserContext records, which hold a workspace id, a user id, last-used ids and
 * enums, and timestamps. Every data call goes through CastCsActionManagerT, which is the base
 * class's CsActionManager cast to the typed interface. Reads filter by user, by workspace and
 * user, or by the id held on the context. Writes get an existing record by Code or a new instance,
 * set its fields, call IndicateModificationAsync, and then call AddModelAsync or UpdateModelAsync.
 * The populate methods turn related codes into ids through related managers that are disposed
 * after each lookup, and ValidateAspectsAsync adds its own checks after the base validation.
 */
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Typed shared manager for CsWksCsUserContext built on CsActionManagerTSharedBase. It holds no
    /// state of its own beyond what the base keeps, so every read and write below is delegated to
    /// the typed manager exposed by CastCsActionManagerT.
    /// </summary>
    public class CsWksCsUserContextCsActionManagerTShared : CsActionManagerTSharedBase<CsWksCsUserContext>
    {
        /// <summary>
        /// Returns every record whose CsUserId equals csUserId, across all workspaces. No match
        /// gives an empty list, not null. initSelectedAndUiProperties is passed to the query
        /// unchanged, and its effect is decided where the query runs.
        /// </summary>
        public async Task<List<ICsWksCsUserContext>> GetModelsTByCsUserIdAsync(ICsContext csContext, Guid csUserId, bool initSelectedAndUiProperties)
        {
            // Entry and exit are both logged at WARNING level together with the context's
            // IsDebugging flag. The two messages bracket the query, so a missing EXITING entry
            // shows that the query call did not return.
            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelsTByCsUserIdAsync", "ENTERED");

            // The query has two aspects on the alias "currentModel", added in order by chained
            // AddCsDataQueryAspect calls. The first is a Select of all fields ("*") with a null
            // value. The second is a Where of CsUserId equal to csUserId as a literal value,
            // joined with AND. With only one Where aspect, the AND appender has nothing before it
            // to join.
            var csDataQuery
                  = new CsDataQuery(
                       CsDataQueryTypeEnum.Select
                       , initSelectedAndUiProperties
                    )
                     .AddCsDataQueryAspect(
                           new CsDataQueryAspect(
                                   csDataQueryAspectTypeEnum: CsDataQueryAspectTypeEnum.Select
                                   , csEntityNameOrAlias: "currentModel"
                                   , fieldName: "*"
                                   , csDataQueryAspectNameTypeEnum: CsDataQueryAspectNameTypeEnum.QueryField
                                   , csDataQueryAspectComparisonOperatorEnum: CsDataQueryAspectComparisonOperatorEnum.Equals
                                   , csDataQueryAspectValueTypeEnum: CsDataQueryAspectValueTypeEnum.LiteralValue
                                   , value: null
                                   , csDataQueryClauseAppenderEnum: CsDataQueryClauseAppenderEnum.AND
                                   , removeAllLeadingTrailingAppenders: false
                                   , removeAllLeadingTrailingParenthesis: false
                           )
                     )
                     .AddCsDataQueryAspect(
                           new CsDataQueryAspect(
                                   csDataQueryAspectTypeEnum: CsDataQueryAspectTypeEnum.Where
                                   , csEntityNameOrAlias: "currentModel"
                                   , fieldName: "CsUserId"
                                   , csDataQueryAspectNameTypeEnum: CsDataQueryAspectNameTypeEnum.QueryField
                                   , csDataQueryAspectComparisonOperatorEnum: CsDataQueryAspectComparisonOperatorEnum.Equals
                                   , csDataQueryAspectValueTypeEnum: CsDataQueryAspectValueTypeEnum.LiteralValue
                                   , value: csUserId
                                   , csDataQueryClauseAppenderEnum: CsDataQueryClauseAppenderEnum.AND
                                   , removeAllLeadingTrailingAppenders: false
                                   , removeAllLeadingTrailingParenthesis: false
                           )
                     )
                     ;

            // Runs the built query on the typed manager. The records come back as the manager's
            // model type, and they are converted to the interface afterwards.
            var csModels = await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery);

            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelsTByCsUserIdAsync", "EXITING");

            // Enumerable.Cast throws InvalidCastException for any element that does not implement
            // ICsWksCsUserContext. ToList makes a new list, so callers can change it without
            // touching the query result.
            return csModels.Cast<ICsWksCsUserContext>().ToList();
        }

        /// <summary>
        /// Finds the record for one workspace and one user. Unlike GetModelsTByCsUserIdAsync, it
        /// returns the concrete CsWksCsUserContext type, and it returns null when no row matches
        /// both ids.
        /// </summary>
        public async Task<CsWksCsUserContext> GetModelTByCsWksIdAndCsUserIdAsync(ICsContext csContext, Guid csWksId, Guid csUserId, bool initSelectedAndUiProperties)
        {
            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelTByCsWksIdAndCsUserIdAsync", "ENTERED");

            // Same query shape as the user lookup with one more Where aspect. CsWksId = csWksId
            // and CsUserId = csUserId are both added with the AND appender, so a row must match
            // both ids. For example, the right user in another workspace is not returned.
            var csDataQuery
                  = new CsDataQuery(
                       CsDataQueryTypeEnum.Select
                       , initSelectedAndUiProperties
                    )
                     .AddCsDataQueryAspect(
                           new CsDataQueryAspect(
                                   csDataQueryAspectTypeEnum: CsDataQueryAspectTypeEnum.Select
                                   , csEntityNameOrAlias: "currentModel"
                                   , fieldName: "*"
                                   , csDataQueryAspectNameTypeEnum: CsDataQueryAspectNameTypeEnum.QueryField
                                   , csDataQueryAspectComparisonOperatorEnum: CsDataQueryAspectComparisonOperatorEnum.Equals
                                   , csDataQueryAspectValueTypeEnum: CsDataQueryAspectValueTypeEnum.LiteralValue
                                   , value: null
                                   , csDataQueryClauseAppenderEnum: CsDataQueryClauseAppenderEnum.AND
                                   , removeAllLeadingTrailingAppenders: false
                                   , removeAllLeadingTrailingParenthesis: false
                           )
                     )
                     .AddCsDataQueryAspect(
                           new CsDataQueryAspect(
                                   csDataQueryAspectTypeEnum: CsDataQueryAspectTypeEnum.Where
                                   , csEntityNameOrAlias: "currentModel"
                                   , fieldName: "CsWksId"
                                   , csDataQueryAspectNameTypeEnum: CsDataQueryAspectNameTypeEnum.QueryField
                                   , csDataQueryAspectComparisonOperatorEnum: CsDataQueryAspectComparisonOperatorEnum.Equals
                                   , csDataQueryAspectValueTypeEnum: CsDataQueryAspectValueTypeEnum.LiteralValue
                                   , value: csWksId
                                   , csDataQueryClauseAppenderEnum: CsDataQueryClauseAppenderEnum.AND
                                   , removeAllLeadingTrailingAppenders: false
                                   , removeAllLeadingTrailingParenthesis: false
                           )
                     )
                     .AddCsDataQueryAspect(
                           new CsDataQueryAspect(
                                   csDataQueryAspectTypeEnum: CsDataQueryAspectTypeEnum.Where
                                   , csEntityNameOrAlias: "currentModel"
                                   , fieldName: "CsUserId"
                                   , csDataQueryAspectNameTypeEnum: CsDataQueryAspectNameTypeEnum.QueryField
                                   , csDataQueryAspectComparisonOperatorEnum: CsDataQueryAspectComparisonOperatorEnum.Equals
                                   , csDataQueryAspectValueTypeEnum: CsDataQueryAspectValueTypeEnum.LiteralValue
                                   , value: csUserId
                                   , csDataQueryClauseAppenderEnum: CsDataQueryClauseAppenderEnum.AND
                                   , removeAllLeadingTrailingAppenders: false
                                   , removeAllLeadingTrailingParenthesis: false
                           )
                     )
                     ;

            // The query can return several rows, for example if more than one record pairs the
            // same workspace and user. The result is then reduced to one below.
            var csModels = await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery);

            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelTByCsWksIdAndCsUserIdAsync", "EXITING");

            // FirstOrDefault gives null when the list is empty. When several rows match, it takes
            // the first in whatever order the query returned them.
            return csModels.FirstOrDefault();
        }

        /// <summary>
        /// Loads the single record whose Id is the context's CsWorkspaceCsUserContextId, so the
        /// result depends on that id being set on the context. The lookup is by primary id, not by
        /// workspace and user.
        /// </summary>
        public async Task<ICsWksCsUserContext> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties) 
        {
            // Passes initSelectedAndUiProperties through to GetModelTAsync. What comes back for an
            // id with no record is decided there.
            var csWksCsUserContext = await CastCsActionManagerT.GetModelTAsync(csContext, csContext.CsWorkspaceCsUserContextId, initSelectedAndUiProperties);

            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, "GetModelTByCsContextAsync", "EXITING");

            return csWksCsUserContext;
        }

        /// <summary>
        /// The UI list name is the record's Id in Guid's default hyphenated string form. The direct
        /// cast throws InvalidCastException if csModel is not a CsWksCsUserContext. Task.FromResult
        /// returns an already-completed task, so nothing is awaited.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            var csWksCsUserContext = (CsWksCsUserContext)csModel;
            return Task.FromResult(csWksCsUserContext.Id.ToString());
        }

        /// <summary>
        /// Clears only the two key ids, CsWksId and CsUserId, to Guid.Empty. Every other field
        /// keeps its value. Being virtual, a subclass can widen what is reset.
        /// </summary>
        public virtual void Reset(ICsContext csContext, ICsWksCsUserContext csWksCsUserContext)
        {
            csWksCsUserContext.CsWksId = Guid.Empty;
            csWksCsUserContext.CsUserId = Guid.Empty;
        }

        /// <summary>
        /// Each access recasts the base CsActionManager to the typed interface. It throws
        /// InvalidCastException if the manager given to the constructor does not implement
        /// ICsWksCsUserContextCsActionManagerT.
        /// </summary>
        protected ICsWksCsUserContextCsActionManagerT CastCsActionManagerT
        {
            get
            {
                // No result is cached, so the property always reflects the current base
                // CsActionManager.
                return (ICsWksCsUserContextCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// Hands csActionManager to the base constructor. CastCsActionManagerT later reads the
        /// base's CsActionManager and casts it, so the manager passed here must implement the typed
        /// interface for any method in this class to work.
        /// </summary>
        public CsWksCsUserContextCsActionManagerTShared(ICsActionManager csActionManager) : base(
              csActionManager
        )
        {

        }

        /// <summary>
        /// Builds a new record in four steps. It gets a bare instance carrying Id and Code, assigns
        /// the remaining fields, applies defaults, and marks it modified. Omitted optional
        /// arguments become empty values: Guid.Empty, CsLongString.Empty, CsDatabaseEnum.Empty,
        /// CsActionEnum.Empty or DateTime.MinValue. The record is only built and returned; this
        /// method does not add it to storage.
        /// </summary>
        public async Task<CsWksCsUserContext> GetNewTAsync(
             ICsContext csContext
             , ICsModel parentCsModel
             , bool createCsDeviceDataRecords
             , DateTime? utcNow
                  , Guid CsWksId
                  , Guid CsUserId
                  , Guid LastId
                  , CsLongString Code = null
                  , CsLongString IntegrationCode = null
                  , Guid? Id = null
                  , CsDatabaseEnum? PersistenceCsDatabaseEnum = null
                  , Guid? CsConceptId = null
                  , DateTime? CreationDateTimeUtc = null
                  , DateTime? LastModifiedDateTimeUtc = null
                  , CsDatabaseEnum? LastTargetCsDatabaseEnum = null
                  , CsActionEnum? LastCsActionEnum = null
                  , Guid? LastCsConceptId = null
                  , Guid? LastCsViewId = null
        )
        {
            // Id and Code are used only here. The instance gets the static default target database
            // and the parent model, and neither Id nor Code is assigned again in this method.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                  csContext
                  , CsWksCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum
                  , parentCsModel
                  , Id
                  , Code
                  , utcNow
            );
            
            // The three required Guids are copied as given. A Guid.Empty workspace or user id is
            // accepted here and is only rejected later by ValidateAspectsAsync.
            csModel.CsWksId = CsWksId;
            
            csModel.CsUserId = CsUserId;
            
            csModel.LastId = LastId;

            // A null IntegrationCode becomes CsLongString.Empty, so an omitted argument is stored
            // as that empty value rather than null.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;

            // An omitted PersistenceCsDatabaseEnum becomes CsDatabaseEnum.Empty. This is separate
            // from the static default target database passed to the instance factory above.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            
            // Both timestamps fall back to DateTime.MinValue when omitted. The utcNow argument is
            // not used for these two assignments.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            
            csModel.LastTargetCsDatabaseEnum = LastTargetCsDatabaseEnum ?? CsDatabaseEnum.Empty;
            
            csModel.LastCsActionEnum = LastCsActionEnum ?? CsActionEnum.Empty;
            
            csModel.LastCsConceptId = LastCsConceptId ?? Guid.Empty;
            
            csModel.LastCsViewId = LastCsViewId ?? Guid.Empty;

            // Defaults are applied only after the explicit values are set. ApplyDefaultsAsync gets
            // the same database, Code, parent and utcNow that were used to create the instance.
            await CastCsActionManagerT.ApplyDefaultsAsync(
                  csContext
                  , CsWksCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum
                  , csModel
                  , Code
                  , parentCsModel
                  , utcNow
            );

            // Marking the record modified comes last, after every assignment and the default step,
            // so it is the final step before the record is returned.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            
            // The caller receives an unsaved record. Saving goes through AddModelAsync, as the
            // add-or-update methods do.
            return csModel;
        }

        /// <summary>
        /// Creates or updates a record from string values. IsNewAsString picks the path. A blank
        /// value means Code is looked up and the record counts as new when nothing is found. "true"
        /// skips the lookup. "false" looks the record up and updates it. For example, with
        /// IsNewAsString blank and no record for code "A", a new instance is created with the
        /// parsed Id and then added.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
              ICsContext csContext
              , ICsModel parentCsModel
              , bool createCsDeviceDataRecords
              , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsWksCodeAsString = ""
            , string CsUserCodeAsString = ""
            , string LastTargetCsDatabaseEnumAsString = ""
            , string LastCsActionEnumAsString = ""
            , string LastCsConceptCodeAsString = ""
            , string LastIdAsString = ""
            , string LastCsViewCodeAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // The Id string is parsed before anything else. A blank value gives Guid.Empty; a
            // malformed one makes the Guid constructor throw before any lookup or write happens.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code stays the raw string. It is the key for the lookup by code and is also given to
            // the new-instance factory.
            var Code = CodeAsString;

            // Convert.ToBoolean on a non-blank string accepts only "True" or "False", in any
            // letter case and with surrounding white space. Anything else throws FormatException.
            // A blank string leaves isNew null, which triggers the lookup below.
            var isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?)null;
            CsWksCsUserContext csWksCsUserContext = null;
            if (isNew == null)
            {
                // The third argument, false, is the initSelectedAndUiProperties flag. The lookup
                // only decides new versus existing, so related models are not loaded.
                csWksCsUserContext = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A found record whose Id is Guid.Empty is treated as new, just like no record at
                // all. The new instance created below then replaces the found object.
                isNew = csWksCsUserContext == null || csWksCsUserContext.Id == Guid.Empty;
            }
            else if (!isNew.Value)
            {
                // With IsNewAsString "false" and no record for Code, csWksCsUserContext stays
                // null. Reading its Id for PopulateFromStringValuesAsync then throws
                // NullReferenceException.
                csWksCsUserContext = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            if (isNew.Value)
            {
                // A new instance is created only on the new path. It carries the Id parsed from
                // IdAsString, so a blank IdAsString gives a record whose Id is Guid.Empty at this
                // point.
                csWksCsUserContext = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                          csContext
                          , CsWksCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum
                          , parentCsModel
                          , Id
                          , Code
                          , utcNow
                );
            }

            // Every field but Id is parsed again from the same strings, including Code. On an
            // existing record this replaces stored values, other than its Id, with whatever the
            // strings hold, and a blank string yields the parser's empty value.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(
                  csContext
                  , csWksCsUserContext
                  , utcNow
            , csWksCsUserContext.Id.ToString()
            , CodeAsString
            , IntegrationCodeAsString
            , PersistenceCsDatabaseEnumAsString
            , CsConceptCodeAsString
            , CsWksCodeAsString
            , CsUserCodeAsString
            , LastTargetCsDatabaseEnumAsString
            , LastCsActionEnumAsString
            , LastCsConceptCodeAsString
            , LastIdAsString
            , LastCsViewCodeAsString
            , CreationDateTimeUtcAsString
            , LastModifiedDateTimeUtcAsString
            , IsNewAsString
            );

            // Marked modified after population and before saving, so the save call receives the
            // record as already changed.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csWksCsUserContext, utcNow);

            if (isNew.Value)
            {
                // Passing false for createCsDeviceDataRecords sets DisableCreateDataAddModel.
                // IsNew is cleared only after AddModelAsync returns, so if the add throws, the
                // object still reads as new.
                await CastCsActionManagerT.AddModelAsync(csContext, csWksCsUserContext, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csWksCsUserContext.IsNew = false;
            }
            else
            {
                // On an existing record, DisableCreateDataChangeModel follows the same flag. The
                // record is updated in place, with the Id it was loaded with.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csWksCsUserContext, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csWksCsUserContext;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. Related models arrive as codes
        /// (concept, workspace, user, last concept, last view) and are resolved to ids here. Scalar
        /// fields are assigned as given. IsNew works the same way as before: null means look up
        /// Code, true means create, and false means look up and update.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
              ICsContext csContext
              , ICsModel parentCsModel
              , bool createCsDeviceDataRecords
              , DateTime? utcNow
            , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , CsDatabaseEnum PersistenceCsDatabaseEnum
            , String CsConceptCode
            , String CsWksCode
            , String CsUserCode
            , CsDatabaseEnum LastTargetCsDatabaseEnum
            , CsActionEnum LastCsActionEnum
            , String LastCsConceptCode
            , Guid LastId
            , String LastCsViewCode
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
        )
        {
            CsWksCsUserContext csWksCsUserContext = null;
            // When IsNew is null, the default true is overwritten by the lookup result. It only
            // stands when IsNew was true, in which case no lookup is made.
            var isNew = IsNew ?? true;
            if (IsNew == null)
            {
                csWksCsUserContext = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csWksCsUserContext == null || csWksCsUserContext.Id == Guid.Empty;
            }
            else if (!isNew)
            {
                // If IsNew is false and no record has this Code, csWksCsUserContext stays null.
                // Assigning Code to it below then throws NullReferenceException.
                csWksCsUserContext = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            if (isNew)
            {
                csWksCsUserContext = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                          csContext
                          , CsWksCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum
                          , parentCsModel
                          , Id
                          , Code
                          , utcNow
                );
            }
            
            // Each related id starts as Guid.Empty and takes whatever GetRelatedIdFromCodeAsync
            // returns for its code. The helper-created manager is disposed when its using block
            // ends, so none outlives its single lookup.
            var CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId
                    = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                    , localCsConceptIdCsConceptCsActionManagerT
                    , CsCodes.CsConcept.ToString()
                    , CsConceptCode);
            }
            
            // The workspace code is resolved to CsWksId through a workspace manager obtained from
            // the context's model helper.
            var CsWksId = Guid.Empty;
            using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                CsWksId
                    = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                    , localCsWksIdCsWksCsActionManagerT
                    , CsCodes.CsWks.ToString()
                    , CsWksCode);
            }
            
            // The user code is resolved to CsUserId the same way, through a user manager.
            var CsUserId = Guid.Empty;
            using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                CsUserId
                    = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                    , localCsUserIdCsUserCsActionManagerT
                    , CsCodes.CsUser.ToString()
                    , CsUserCode);
            }
            
            // LastCsConceptCode is resolved against the same concept code table as CsConceptCode,
            // using a second concept manager of its own.
            var LastCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                LastCsConceptId
                    = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                    , localCsConceptIdCsConceptCsActionManagerT
                    , CsCodes.CsConcept.ToString()
                    , LastCsConceptCode);
            }
            // The last view code is resolved to LastCsViewId through a view manager.
            var LastCsViewId = Guid.Empty;
            using (var localLastCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                LastCsViewId
                    = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                    , localLastCsViewIdCsViewCsActionManagerT
                    , CsCodes.CsView.ToString()
                    , LastCsViewCode);
            }
            

            // Id is taken from the parameter only for a new record; an existing record found by
            // Code keeps its own.
            if (isNew) csWksCsUserContext.Id = Id;
            // Every field after Id is overwritten on both the new and the existing path.
            // CreationDateTimeUtc and LastModifiedDateTimeUtc come straight from the parameters,
            // even for an existing record.
            csWksCsUserContext.Code = Code;
            csWksCsUserContext.IntegrationCode = IntegrationCode;
            csWksCsUserContext.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            
            csWksCsUserContext.CsConceptId = CsConceptId;
            
            csWksCsUserContext.CsWksId = CsWksId;
            
            csWksCsUserContext.CsUserId = CsUserId;
            csWksCsUserContext.LastTargetCsDatabaseEnum = LastTargetCsDatabaseEnum;
            csWksCsUserContext.LastCsActionEnum = LastCsActionEnum;
            
            csWksCsUserContext.LastCsConceptId = LastCsConceptId;
            
            // LastId is a plain Guid parameter and is copied without any code lookup, unlike the
            // other Last fields.
            csWksCsUserContext.LastId = LastId;
            
            csWksCsUserContext.LastCsViewId = LastCsViewId;
            csWksCsUserContext.CreationDateTimeUtc = CreationDateTimeUtc;
            csWksCsUserContext.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            // IndicateModificationAsync runs only after every field is assigned, and before the
            // add or update.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csWksCsUserContext, utcNow);
            
            if (isNew)
            {
                // The add path clears IsNew after a successful AddModelAsync, so the returned
                // object reads as saved.
                await CastCsActionManagerT.AddModelAsync(csContext, csWksCsUserContext, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csWksCsUserContext.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew as it was on the loaded record.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csWksCsUserContext, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csWksCsUserContext;
            
        }

        /// <summary>
        /// Fills csModel from one import row and does not save it. Matching columns are read into
        /// locals, related codes are resolved to ids, all fields are written onto the model, and
        /// the model is marked modified. Any field whose column is absent is still written, with
        /// its empty default. For example, a row without an "IntegrationCode" column sets
        /// IntegrationCode to CsLongString.Empty.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(
              ICsContext csContext
              , ICsModel csModel
              , DateTime? utcNow
              , CsDataImportTableRow csDataImportTableRow
        )
        {
            // These defaults are what the model receives for any column the row does not contain.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsWksCode = string.Empty;
            var localCsUserCode = string.Empty;
            var localLastTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localLastCsActionEnum = CsActionEnum.Empty;
            var localLastCsConceptCode = string.Empty;
            var localLastId = Guid.Empty;
            var localLastCsViewCode = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The "as" cast gives null when csModel does not implement ICsWksCsUserContext. No
            // exception occurs until the first field assignment, which then throws
            // NullReferenceException after all the lookups have already run.
            var populateCsWksCsUserContext = csModel as ICsWksCsUserContext;

            int fieldsCount = csDataImportTableRow.Fields.Length;
            // Columns are read in array order. If a name appears twice, the later column's value
            // wins.
            for (int i = 0; i < fieldsCount; i++)
            {
                var csField = csDataImportTableRow.Fields[i];

                // A string switch matches names exactly and case-sensitively. A column whose name
                // matches no case, for example "csuserid", is skipped without error.
                switch (csField.FieldNameAsString)
                {
                  case "Id":{
                      // The result is unboxed to Guid. This throws InvalidCastException if
                      // GetValueTyped returns another type, and NullReferenceException if it
                      // returns null.
                      localId = (Guid)csField.GetValueTyped(csContext, true, "Guid");
                    break;
                  }
                  case "Code":{
                      localCode = (CsLongString)csField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                  }
                  case "IntegrationCode":{
                      localIntegrationCode = (CsLongString)csField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                  }
                  case "PersistenceCsDatabaseEnum":{
                      // Enum columns are requested by the type name string
                      // "CsEnums.CsDatabaseEnum" and then unboxed to CsDatabaseEnum.
                      localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                  }
                  case "CsConceptCode":{
                      // Related models are read as codes. Code columns are requested as "string"
                      // and resolved to ids after the loop.
                      localCsConceptCode = (string)csField.GetValueTyped(csContext, true, "string");
                    break;
                  }
                  case "CsWksCode":{
                      localCsWksCode = (string)csField.GetValueTyped(csContext, true, "string");
                    break;
                  }
                  case "CsUserCode":{
                      localCsUserCode = (string)csField.GetValueTyped(csContext, true, "string");
                    break;
                  }
                  case "LastTargetCsDatabaseEnum":{
                      localLastTargetCsDatabaseEnum = (CsDatabaseEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                  }
                  case "LastCsActionEnum":{
                      localLastCsActionEnum = (CsActionEnum)csField.GetValueTyped(csContext, true, "CsEnums.CsActionEnum");
                    break;
                  }
                  case "LastCsConceptCode":{
                      localLastCsConceptCode = (string)csField.GetValueTyped(csContext, true, "string");
                    break;
                  }
                  case "LastId":{
                      localLastId = (Guid)csField.GetValueTyped(csContext, true, "Guid");
                    break;
                  }
                  case "LastCsViewCode":{
                      localLastCsViewCode = (string)csField.GetValueTyped(csContext, true, "string");
                    break;
                  }
                  case "CreationDateTimeUtc":{
                      // Timestamp columns are unboxed to DateTime with the "DateTime" type name.
                      // An absent column leaves DateTime.MinValue.
                      localCreationDateTimeUtc = (DateTime)csField.GetValueTyped(csContext, true, "DateTime");
                    break;
                  }
                  case "LastModifiedDateTimeUtc":{
                      localLastModifiedDateTimeUtc = (DateTime)csField.GetValueTyped(csContext, true, "DateTime");
                    break;
                  }
                }
            }
            
            // The row's own Id is used as the related id only when both conditions hold. The row's
            // Code must equal CsCodes.CsConcept, and the runtime type name of the typed manager's
            // DefaultInstance must equal CsCodes.CsConcept as well. Otherwise the code read from
            // the row is looked up. The same test is repeated for each of the five related ids.
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else {
                // Lookup path: the concept code from the row is resolved through a concept manager
                // that is disposed right after.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localCsConceptCode);
                }
            }
            
            // Same choice for CsWksId. When the test holds, the row's Id is used; otherwise the
            // workspace code is looked up.
            var localCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsWksId = localId;
            }
            else {
                using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localCsWksId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsWksIdCsWksCsActionManagerT
                        , CsCodes.CsWks.ToString()
                        , localCsWksCode);
                }
            }
            
            // Same choice for CsUserId, which is looked up by user code otherwise.
            var localCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else {
                using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsUserIdCsUserCsActionManagerT
                        , CsCodes.CsUser.ToString()
                        , localCsUserCode);
                }
            }
            
            // Same choice for LastCsConceptId, which is resolved against the concept table by the
            // last concept code.
            var localLastCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsConceptId = localId;
            }
            else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsConceptId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localLastCsConceptCode);
                }
            }
            
            // Same choice for LastCsViewId, which is resolved by the last view code.
            var localLastCsViewId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsViewId = localId;
            }
            else {
                using (var localLastCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsViewId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localLastCsViewIdCsViewCsActionManagerT
                        , CsCodes.CsView.ToString()
                        , localLastCsViewCode);
                }
            }
            

            // Id is taken from the row too, so a row without an "Id" column sets the model's Id to
            // Guid.Empty.
            populateCsWksCsUserContext.Id = localId;
            populateCsWksCsUserContext.Code = localCode;
            populateCsWksCsUserContext.IntegrationCode = localIntegrationCode;
            populateCsWksCsUserContext.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            
            populateCsWksCsUserContext.CsConceptId = localCsConceptId;
            
            populateCsWksCsUserContext.CsWksId = localCsWksId;
            
            populateCsWksCsUserContext.CsUserId = localCsUserId;
            populateCsWksCsUserContext.LastTargetCsDatabaseEnum = localLastTargetCsDatabaseEnum;
            populateCsWksCsUserContext.LastCsActionEnum = localLastCsActionEnum;
            
            populateCsWksCsUserContext.LastCsConceptId = localLastCsConceptId;
            
            populateCsWksCsUserContext.LastId = localLastId;
            
            populateCsWksCsUserContext.LastCsViewId = localLastCsViewId;
            populateCsWksCsUserContext.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsWksCsUserContext.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marks the populated model modified. Saving is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsWksCsUserContext, utcNow);
        }

        /// <summary>
        /// String-based version of the import-row populate. Each argument is parsed with the
        /// context's model helper using a type name, the related codes are resolved to ids, and
        /// every field is written onto csModel, which is then marked modified but not saved. All
        /// parsing and lookups finish before the first assignment, so if any step throws, the model
        /// is left unchanged.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
               ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsWksCodeAsString = ""
            , string CsUserCodeAsString = ""
            , string LastTargetCsDatabaseEnumAsString = ""
            , string LastCsActionEnumAsString = ""
            , string LastCsConceptCodeAsString = ""
            , string LastIdAsString = ""
            , string LastCsViewCodeAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // Each local is assigned from its parsed string below, so these initial values are
            // overwritten before use.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsWksCode = string.Empty;
            var localCsUserCode = string.Empty;
            var localLastTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localLastCsActionEnum = CsActionEnum.Empty;
            var localLastCsConceptCode = string.Empty;
            var localLastId = Guid.Empty;
            var localLastCsViewCode = string.Empty;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            // As in the import path, a model that does not implement the interface gives null
            // here. The exception comes only at the first assignment, after the lookups.
            var populateCsWksCsUserContext = csModel as ICsWksCsUserContext;

            // The true flag and the type name string are the same arguments the import path gives
            // to the field-level GetValueTyped. Each result is unboxed or cast to the local's
            // type, which throws if the parser returns something else.
            localId 
                = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            
            localCode 
                = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            
            localIntegrationCode 
                = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            
            localPersistenceCsDatabaseEnum 
                = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            
            // Related codes stay strings here. Only the resolution below turns them into ids.
            localCsConceptCode 
                = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            
            localCsWksCode 
                = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsWksCodeAsString);
            
            localCsUserCode 
                = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
            
            localLastTargetCsDatabaseEnum 
                = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", LastTargetCsDatabaseEnumAsString);
            
            localLastCsActionEnum 
                = (CsActionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsActionEnum", LastCsActionEnumAsString);
            
            localLastCsConceptCode 
                = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastCsConceptCodeAsString);
            
            // LastIdAsString is parsed directly as a Guid, with no code lookup.
            localLastId 
                = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", LastIdAsString);
            
            localLastCsViewCode 
                = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastCsViewCodeAsString);
            
            localCreationDateTimeUtc 
                = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            
            localLastModifiedDateTimeUtc 
                = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            
            // Same rule as the import path. When Code equals CsCodes.CsConcept and the
            // DefaultInstance's runtime type name equals CsCodes.CsConcept, the parsed Id is used;
            // otherwise the code is looked up.
            var localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localCsConceptCode);
                }
            }
            
            // Workspace id, chosen with the same test and otherwise looked up by workspace code.
            var localCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsWksId = localId;
            }
            else {
                using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localCsWksId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsWksIdCsWksCsActionManagerT
                        , CsCodes.CsWks.ToString()
                        , localCsWksCode);
                }
            }
            
            // User id, chosen with the same test and otherwise looked up by user code.
            var localCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else {
                using (var localCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsUserIdCsUserCsActionManagerT
                        , CsCodes.CsUser.ToString()
                        , localCsUserCode);
                }
            }
            
            // Last concept id, resolved by the last concept code against the concept table.
            var localLastCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsConceptId = localId;
            }
            else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsConceptId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localCsConceptIdCsConceptCsActionManagerT
                        , CsCodes.CsConcept.ToString()
                        , localLastCsConceptCode);
                }
            }
            
            // Last view id, resolved by the last view code.
            var localLastCsViewId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localLastCsViewId = localId;
            }
            else {
                using (var localLastCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
                {
                    localLastCsViewId
                        = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext
                        , localLastCsViewIdCsViewCsActionManagerT
                        , CsCodes.CsView.ToString()
                        , localLastCsViewCode);
                }
            }
            

            // The parsed Id is written as well, so callers that must keep an existing Id pass it
            // in. AddOrUpdateByStringParametersAsync does this by passing the record's own Id.
            populateCsWksCsUserContext.Id = localId;
            populateCsWksCsUserContext.Code = localCode;
            populateCsWksCsUserContext.IntegrationCode = localIntegrationCode;
            populateCsWksCsUserContext.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            
            populateCsWksCsUserContext.CsConceptId = localCsConceptId;
            
            populateCsWksCsUserContext.CsWksId = localCsWksId;
            
            populateCsWksCsUserContext.CsUserId = localCsUserId;
            populateCsWksCsUserContext.LastTargetCsDatabaseEnum = localLastTargetCsDatabaseEnum;
            populateCsWksCsUserContext.LastCsActionEnum = localLastCsActionEnum;
            
            populateCsWksCsUserContext.LastCsConceptId = localLastCsConceptId;
            
            populateCsWksCsUserContext.LastId = localLastId;
            
            populateCsWksCsUserContext.LastCsViewId = localLastCsViewId;
            populateCsWksCsUserContext.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsWksCsUserContext.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Marks the model modified after every field is written. Saving is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsWksCsUserContext, utcNow);
        }

        /// <summary>
        /// Loads all five related models into their Selected_ properties one after another, each
        /// awaited before the next. The direct cast throws InvalidCastException when csModel is not
        /// an ICsWksCsUserContext.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(
              ICsContext csContext
              , ICsModel csModel
        )
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsWksCsUserContext)csModel);
            await UpdateAndGetSelected_CsWksId_CsWksAsync(csContext, (ICsWksCsUserContext)csModel);
            await UpdateAndGetSelected_CsUserId_CsUserAsync(csContext, (ICsWksCsUserContext)csModel);
            await UpdateAndGetSelected_LastCsConceptId_CsConceptAsync(csContext, (ICsWksCsUserContext)csModel);
            await UpdateAndGetSelected_LastCsViewId_CsViewAsync(csContext, (ICsWksCsUserContext)csModel);
        }

        /// <summary>
        /// Loads the concept whose id is CsConceptId into Selected_CsConceptId_CsConcept and
        /// returns it. The third argument, false, skips that concept's own related and UI
        /// properties, so loading does not cascade.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
              ICsContext csContext
              , ICsWksCsUserContext csModelT
        )
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The concept manager is disposed once the lookup returns. The result is stored on
                // the model before disposal, so it stays available.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
            }
            
            return csModelT.Selected_CsConceptId_CsConcept;
        }

        /// <summary>
        /// Workspace counterpart: loads the workspace by CsWksId into Selected_CsWksId_CsWks and
        /// returns it.
        /// </summary>
        public async Task<CsWks> UpdateAndGetSelected_CsWksId_CsWksAsync(
              ICsContext csContext
              , ICsWksCsUserContext csModelT
        )
        {
            using (var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.CsWksId, false);
            }
            
            return csModelT.Selected_CsWksId_CsWks;
        }

        /// <summary>
        /// User counterpart: loads the user by CsUserId into Selected_CsUserId_CsUser and returns
        /// it.
        /// </summary>
        public async Task<CsUser> UpdateAndGetSelected_CsUserId_CsUserAsync(
              ICsContext csContext
              , ICsWksCsUserContext csModelT
        )
        {
            using (var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.CsUserId, false);
            }
            
            return csModelT.Selected_CsUserId_CsUser;
        }

        /// <summary>
        /// Loads the concept by LastCsConceptId into a separate property,
        /// Selected_LastCsConceptId_CsConcept, so the current and last concepts do not overwrite
        /// each other.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_LastCsConceptId_CsConceptAsync(
              ICsContext csContext
              , ICsWksCsUserContext csModelT
        )
        {
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_LastCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.LastCsConceptId, false);
            }
            
            return csModelT.Selected_LastCsConceptId_CsConcept;
        }

        /// <summary>
        /// Loads the view by LastCsViewId into Selected_LastCsViewId_CsView and returns it.
        /// </summary>
        public async Task<CsView> UpdateAndGetSelected_LastCsViewId_CsViewAsync(
              ICsContext csContext
              , ICsWksCsUserContext csModelT
        )
        {
            using (var genericCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_LastCsViewId_CsView = await genericCsViewCsActionManagerT.GetModelTAsync(csContext, csModelT.LastCsViewId, false);
            }
            
            return csModelT.Selected_LastCsViewId_CsView;
        }

        /// <summary>
        /// Runs the base validation first and then the checks here in a fixed order, stopping at
        /// the first failure. For example, a model with CsWksId Guid.Empty gets "Workspace Not
        /// Specified!" and its CsUserId is never checked.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            // If the base validation fails, its result is returned unchanged and none of the
            // checks below run.
            if (csValidationResult.ResultIsSuccessful)
            {
                // The direct cast throws InvalidCastException for any model that is not a
                // CsWksCsUserContext.
                var csModelT = (CsWksCsUserContext)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Each failed check returns at once, so the message set here is never
                    // overwritten by a later check.
                    if (csModelT.CsWksId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Workspace Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // An empty user id fails only once the workspace id has passed.
                    if (csModelT.CsUserId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "User Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The workspace id's string form must be at least 1 and at most 36 characters
                    // long.
                    if (csModelT.CsWksId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Workspace Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.CsWksId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Workspace exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The user id's string form has the same 1 to 36 character bounds as the
                    // workspace id.
                    if (csModelT.CsUserId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "User Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.CsUserId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "User exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.LastTargetCsDatabaseEnum.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Last Target Database Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Enum fields are bounded by the length of their ToString name, up to 255
                    // characters.
                    if (csModelT.LastTargetCsDatabaseEnum.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Last Target Database exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.LastCsActionEnum.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Last Action Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The last action enum's name has the same 255-character upper bound.
                    if (csModelT.LastCsActionEnum.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Last Action exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.LastCsConceptId.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Last Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The last concept id's string form may be at most 36 characters.
                    if (csModelT.LastCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Last Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // LastId uses a lower bound of 1 and an upper bound of 255 characters, unlike
                    // the 36 used for the other ids.
                    if (csModelT.LastId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Last Id Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.LastId.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Last Id exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csModelT.LastCsViewId.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Last View Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The last view id's string form is held to 36 characters, like the other
                    // related ids.
                    if (csModelT.LastCsViewId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Last View exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // The same result object is returned in every case. It stays successful only if the
            // base and every check here passed.
            return csValidationResult;
        }

    }
}
