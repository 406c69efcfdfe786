/*
 * Handles role-membership records, each tying a role Id and a member user Id to an access-granted
 * flag, on top of a generic shared action-manager base. Records come in by three paths: typed
 * parameters, string parameters and import-table rows. Each path turns concept, role and user
 * codes into Ids through short-lived, disposed managers, writes every field onto the model and
 * then marks it modified. The two AddOrUpdate methods choose between add and update from an
 * explicit IsNew value or, when that is absent, from a lookup by Code. Two query builders fetch a
 * membership either by role Id and user Id, or by role code against active roles plus user and
 * grant flag. Defaults fill an empty role Id from a parent role, which lets the role check in
 * validation pass for members created under a role.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json.Linq;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Holds the role-member logic. Shared behaviour such as CastToT, the base defaults and the
    /// base validation comes from the generic base class closed over CsRoleMember. The class keeps
    /// no state of its own beyond the manager handed to the constructor.
    /// </summary>
    public class CsRoleMemberCsActionManagerTShared : CsActionManagerTSharedBase<CsRoleMember>
    {
        #region Overrides

        /// <summary>
        /// Fills role-member defaults after the generic defaults. The one extra rule applies when
        /// the model has no role yet and the parent model is a CsRole: the membership is then
        /// attached to that role's Id. A role Id that is already set is left alone. A parent of any
        /// other type leaves the Id empty, which validation then rejects with "Role Not
        /// Specified!".
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            CsRoleMember csRoleMember = CastToT(csModel);
            // Base defaults run first, so the role fallback below sees whatever the base has
            // written and acts only if the role Id is still empty afterwards.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);
            if (csRoleMember.CsRoleId.Equals(Guid.Empty))
            {
                // This is a type test, not a cast, so a null parent or a parent of another type
                // falls through without error.
                if (parentCsModel is CsRole)
                {
                    csRoleMember.CsRoleId = ((CsRole)parentCsModel).Id;
                }
            }
        }

        /// <summary>
        /// Builds the display name for a list entry by delegating to the user manager's own list
        /// name for the member user. When there is no member user Id, the result stays String.Empty
        /// and no lookup is made.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            string uiListName = String.Empty;
            CsRoleMember csRoleMember = (CsRoleMember)csModel;
            if (!csRoleMember.MemberCsUserId.Equals(Guid.Empty))
            {
                // Loads the member user and, as a side effect, stores it on the model's
                // Selected_MemberCsUserId_CsUser property, so a later read of that property sees
                // the same user.
                CsUser csUser = await CastCsActionManagerT.UpdateAndGetSelected_MemberCsUserId_CsUserAsync(csContext, csRoleMember);
                // A fresh user manager is created for this one call and disposed by the using
                // block once the name is built.
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    uiListName = await csUserCsActionManagerT.GetUiListNameAsync(csContext, csUser);
                }
            }
            return uiListName;
        }

        #endregion

        #region Public Methods



        /// <summary>
        /// Finds the membership that links one role to one user. The query selects every column of
        /// the current model and ANDs two equality filters, CsRoleId = csRoleId and MemberCsUserId
        /// = memberCsUserId, both compared as literal values. For example, role R and user U give
        /// the equivalent of selecting all fields where CsRoleId is R and MemberCsUserId is U.
        /// </summary>
        public async Task<ICsRoleMember> GetModelTByCsRoleIdAndMemberCsUserIdAsync(ICsContext csContext, Guid csRoleId, Guid memberCsUserId, bool initSelectedAndUiProperties)
        {
            // The first aspect is the select-all "*" on the alias "currentModel". The Where
            // aspects must name the same alias so they refer to the role-member rows. The
            // initSelectedAndUiProperties flag is passed straight into the query object.
            ICsDataQuery csDataQuery = new CsDataQuery(
             CsEnums.CsDataQueryTypeEnum.Select,
             initSelectedAndUiProperties,
             null,
             null,
             null
             ).AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Select,
                         "currentModel",
                         "*",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         null,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
                 )
             .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Where,
                         "currentModel",
                         "CsRoleId",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         csRoleId,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
            )
             .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Where,
                         "currentModel",
                         "MemberCsUserId",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         memberCsUserId,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
            );

            // Hands the built query to the typed manager, which runs it and returns a single role
            // member as ICsRoleMember.
            return await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, csDataQuery);
        }


        /// <summary>
        /// Finds a membership by role code rather than by role Id, by joining the role-member rows
        /// to the role table. Only an active role can match, because the IsActive = true condition
        /// sits inside the inner join. The member user Id and the IsAccessGranted flag must also
        /// match. Calling with isAccessGranted false therefore looks only for rows whose flag is
        /// false, not for any membership.
        /// </summary>
        public async Task<ICsRoleMember> GetModelTByCsRoleCodeAndMemberCsUserIdAndIsAccessGrantedAsync(ICsContext csContext, string csRoleCode, Guid memberCsUserId, bool isAccessGranted, bool initSelectedAndUiProperties)
        {
            // The lowercased code of the role table, not the csRoleCode argument, is the alias of
            // the joined role table. The join conditions and the Code filter all name this same
            // alias, so they must stay in step.
            string csRoleTableAsCodeLower = CsCodes.CsRole.ToLower();
            // The first join aspect compares currentModel.CsRoleId with the alias's Id column;
            // QueryField as the value type makes the right side a column rather than a literal.
            // The second join aspect requires the alias's IsActive to equal true. The Where
            // aspects then filter on the alias's Code and on the current model's MemberCsUserId
            // and IsAccessGranted, all joined with AND.
            ICsDataQuery csDataQuery = new CsDataQuery(
             CsEnums.CsDataQueryTypeEnum.Select,
             initSelectedAndUiProperties,
             null,
             null,
             null
             ).AddCsDataQueryAspect(
                     new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Select,
                         "currentModel",
                         "*",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         null,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
                 ).AddCsDataQueryJoin(
                    new CsDataQueryJoin(
                        CsEnums.CsDataQueryJoinTypeEnum.Inner,
                        CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum,
                        CsCodes.CsRole,
                        csRoleTableAsCodeLower)
                            .AddCsDataQueryAspect(
                                    new CsDataQueryAspect(
                                         CsEnums.CsDataQueryAspectTypeEnum.Join,
                                         "currentModel",
                                         "CsRoleId",
                                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                                         CsEnums.CsDataQueryAspectValueTypeEnum.QueryField,
                                         csRoleTableAsCodeLower,
                                         "Id",
                                         null,
                                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                                         false
                                     )
                                )
                            .AddCsDataQueryAspect(
                                new CsDataQueryAspect(
                                    CsEnums.CsDataQueryAspectTypeEnum.Join,
                                    csRoleTableAsCodeLower,
                                    "IsActive",
                                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                                    null,
                                    true,
                                    null,
                                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                                    false
                                )
                            )
                     )
             .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Where,
                         csRoleTableAsCodeLower,
                         "Code",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         csRoleCode,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
                 )
             .AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Where,
                         "currentModel",
                         "MemberCsUserId",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         memberCsUserId,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
                ).AddCsDataQueryAspect(
                    new CsDataQueryAspect(
                         CsEnums.CsDataQueryAspectTypeEnum.Where,
                         "currentModel",
                         "IsAccessGranted",
                         CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                         CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                         CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                         null,
                         isAccessGranted,
                         null,
                         CsEnums.CsDataQueryClauseAppenderEnum.AND,
                         false
                     )
                );
            // Runs the query through the typed manager, giving the same single-model lookup as the
            // role-Id variant.
            return await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, csDataQuery);
        }


        #endregion

        #region CsActionManagerTShared Extended Methods

        /// <summary>
        /// Returns the base class's manager typed as the role-member manager interface. The cast
        /// runs on every access, so a manager that does not implement ICsRoleMemberCsActionManagerT
        /// throws InvalidCastException at first use, not in the constructor.
        /// </summary>
        protected ICsRoleMemberCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsRoleMemberCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// Only passes the manager to the base; it is later read back through CsActionManager in
        /// CastCsActionManagerT.
        /// </summary>
        public CsRoleMemberCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Creates an in-memory role member without saving it; the caller must add the returned
        /// model to persist it. The role Id and grant flag are required. Every optional argument
        /// left null falls back to an empty or zero value: Guid.Empty, CsLongString.Empty,
        /// String.Empty, false or DateTime.MinValue. Id goes only to the creation call, while Code
        /// also goes to the defaults step.
        /// </summary>
        public async Task<CsRoleMember> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsRoleId, bool IsAccessGranted, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, bool? IsLockedForEdit = null, bool? IsLockedForDelete = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, string SearchMemberCsUserEmailAddress = null, Guid? MemberCsUserId = null)
        {
            // Creates the base model for the default target database with the given parent, Id and
            // Code. The fields below are then written over it.
            CsRoleMember csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
              csContext,
              CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum,
              parentCsModel,
              Id,
              Code,
              utcNow
              );
            // The required role Id and grant flag are written exactly as given, even when the role
            // Id is Guid.Empty.
            csModel.CsRoleId = CsRoleId;
            csModel.IsAccessGranted = IsAccessGranted;
            // From here on, each optional argument uses ??, so a null argument becomes the field's
            // empty value. For example, a null CsConceptId stores Guid.Empty.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // A null argument stores default(CsEnums.CsDatabaseEnum), the enum's zero value,
            // regardless of the database passed to the creation call above.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
            csModel.IsLockedForEdit = IsLockedForEdit ?? false;
            csModel.IsLockedForDelete = IsLockedForDelete ?? false;
            // Null timestamps store DateTime.MinValue; IndicateModificationAsync below is then
            // called with utcNow.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.SearchMemberCsUserEmailAddress = SearchMemberCsUserEmailAddress ?? String.Empty;
            csModel.MemberCsUserId = MemberCsUserId ?? Guid.Empty;
            // Defaults are applied through the typed manager only after the explicit fields are
            // written, so any default logic sees the caller's values. For instance, the role
            // fallback in ApplyDefaultsAsync above fills CsRoleId only while it is still
            // Guid.Empty: an empty CsRoleId with a CsRole parent takes the parent's Id, and a
            // non-empty one is kept.
            await CastCsActionManagerT.ApplyDefaultsAsync(
              csContext,
              CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum,
              csModel,
              Code,
              parentCsModel,
              utcNow
              );
            // Marks the model modified with utcNow as the last step before returning.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }


        /// <summary>
        /// Adds or updates one role member from text values. IsNewAsString decides the path. Blank
        /// means look up by Code and add only if no record with a non-empty Id is found; "true"
        /// forces an add without a lookup; "false" forces an update of the record with that Code.
        /// Concept, role and member user arrive as codes and are turned into Ids inside
        /// PopulateFromStringValuesAsync. A false createCsDeviceDataRecords sets the Disable flag
        /// on the add or update options.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, String IdAsString="", String CodeAsString="", String IntegrationCodeAsString="", String CsConceptCodeAsString="", String PersistenceCsDatabaseEnumAsString="", String CsRoleCodeAsString="", String MemberCsUserCodeAsString="", String SearchMemberCsUserEmailAddressAsString="", String IsAccessGrantedAsString="", String IsLockedForEditAsString="", String IsLockedForDeleteAsString="", String CreationDateTimeUtcAsString="", String LastModifiedDateTimeUtcAsString="", String IsNewAsString="")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
            // FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            String Code = CodeAsString;

            ICsRoleMember csModel = null;
            // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
            // white space allowed; any other non-blank text throws FormatException. A blank value
            // stays null so that the lookup below decides.
            bool? isNewAsBool = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);
            // Starts as true for a blank IsNewAsString; only the lookup below can turn it false.
            bool isNew = isNewAsBool ?? true;
            if (isNewAsBool == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A record that is found but carries an empty Id counts as new and is replaced by
                // a freshly created model below. For example, Code "X" already stored with a real
                // Id gives isNew false and an update, while no match gives isNew true and an add.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (isNew)
            {
                // Creates a fresh model with the parsed Id, or Guid.Empty when IdAsString was
                // blank, and the given Code. Any model found by the lookup above is dropped.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                  csContext,
                  CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum,
                  parentCsModel,
                  Id,
                  Code,
                  utcNow
                  );
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString parsed as false, so no lookup has run yet. A
                // record with this Code must exist; otherwise csModel stays null and the next call
                // cannot read csModel.Id.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            // Every field but a found record's Id is overwritten from the strings. An empty string
            // therefore resets a field to its typed default rather than leaving it unchanged.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsRoleCodeAsString, MemberCsUserCodeAsString, SearchMemberCsUserEmailAddressAsString, IsAccessGrantedAsString, IsLockedForEditAsString, IsLockedForDeleteAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // Runs after the fields are written and before the save, on both the add path and the
            // update path.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew)
            {
                // A false createCsDeviceDataRecords turns on DisableCreateDataAddModel for this
                // add.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Cleared after the add so that the returned model no longer reads as new. If
                // AddModelAsync throws, this line is not reached and IsNew keeps its value.
                csModel.IsNew = false;
            }
            else
            {
                // An existing record is updated, with DisableCreateDataChangeModel set from
                // createCsDeviceDataRecords in the same way.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }

        /// <summary>
        /// Typed twin of the string method. It makes the same add-or-update decision from IsNew or
        /// a Code lookup, but its values arrive already typed, and it resolves the related codes
        /// itself instead of through a populate method. Both timestamps are stored exactly as
        /// passed, and utcNow goes only to the modification step.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, String CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, String CsRoleCode, String MemberCsUserCode, String SearchMemberCsUserEmailAddress, bool IsAccessGranted, bool IsLockedForEdit, bool IsLockedForDelete, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsRoleMember csModel = null;
            bool isNew = IsNew ?? true;
            // When IsNew is null, Code decides: a found record with a non-empty Id is updated, and
            // anything else is added as a new model.
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (isNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                   csContext,
                   CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum,
                   parentCsModel,
                   Id,
                   Code,
                   utcNow
                   );
            }   
            else if (csModel == null)
            {
                // Reached only when IsNew is false. A record with this Code must exist, or the
                // field writes below meet a null model.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }
            // Each related code is turned into an Id through its own manager, which is created for
            // that lookup and disposed at the end of its using block. The three lookups run one
            // after another: CsConceptCode against the concept type code, CsRoleCode against the
            // role type code and MemberCsUserCode against the user type code.
            Guid CsConceptId = Guid.Empty;
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            Guid CsRoleId = Guid.Empty;
            using (ICsRoleCsActionManagerT localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
            {
                CsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), CsRoleCode);
            }
            Guid MemberCsUserId = Guid.Empty;
            using (ICsUserCsActionManagerT localMemberCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                MemberCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localMemberCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), MemberCsUserCode);
            }
            // Only a new record takes the passed Id; an existing record found by Code keeps its own.
            if (isNew) csModel.Id = Id;
            // Apart from Id on an existing record, every field is overwritten, so an update needs
            // the full set of values and not only the changed ones.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsRoleId = CsRoleId;
            csModel.MemberCsUserId = MemberCsUserId;
            csModel.SearchMemberCsUserEmailAddress = SearchMemberCsUserEmailAddress;
            csModel.IsAccessGranted = IsAccessGranted;
            csModel.IsLockedForEdit = IsLockedForEdit;
            csModel.IsLockedForDelete = IsLockedForDelete;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Called after every field is written and before the add or update.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // The save works as in the string path: the add or update options take their Disable
            // flag from createCsDeviceDataRecords, and IsNew is cleared after an add.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
            return csModel;
        }
        /// <summary>
        /// Fills a role member from one import-table row. Field names are matched exactly, case
        /// included, against thirteen known names. Unknown names are skipped, and a missing name
        /// leaves its empty default, so every model field is still overwritten. Concept, role and
        /// user codes from the row are resolved to Ids before any field is written, and the model
        /// is marked modified but not saved.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // The start values double as the result for any column the row lacks: Guid.Empty,
            // empty codes and strings, CsDatabaseEnum.Empty, false flags and DateTime.MinValue.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            String localCsConceptCode = String.Empty;        
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsRoleCode = String.Empty;        
            String localMemberCsUserCode = String.Empty;        
            String localSearchMemberCsUserEmailAddress = String.Empty;        
            bool localIsAccessGranted = false;
            bool localIsLockedForEdit = false;
            bool localIsLockedForDelete = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // The as-cast yields null for a model that is not an ICsRoleMember, and such a model
            // fails at the first assignment below, so callers must pass a role member.
            ICsRoleMember populateCsRoleMember = csModel as ICsRoleMember;
            int fieldCount = csDataImportTableRow.Fields.Length;
            // Walks the fields in order. If a name appears twice, the later value wins, because
            // each case simply reassigns its local.
            for (int i = 0; i < fieldCount; i++)
            {
                CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[i];
                // A C# string switch compares ordinally and case-sensitively, so a column named
                // "code" would not match "Code" and would be ignored.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each case asks the field for its value converted to the named type, then
                        // unboxes the result to the local's type. The type name string must agree
                        // with the cast, or the unboxing throws InvalidCastException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsRoleCode":
                        localCsRoleCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "MemberCsUserCode":
                        localMemberCsUserCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "SearchMemberCsUserEmailAddress":
                        localSearchMemberCsUserEmailAddress = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAccessGranted":
                        localIsAccessGranted = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsLockedForEdit":
                        localIsLockedForEdit = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsLockedForDelete":
                        localIsLockedForDelete = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    // Unknown columns are ignored rather than rejected.
                    default:
                        break;
                }
            }
            Guid localCsConceptId = Guid.Empty;
            // The row's own Id is used in place of a lookup only when both the row's Code and the
            // type name of the manager's default instance equal the concept type code. Otherwise
            // the row's concept code is resolved to an Id.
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
            Guid localCsRoleId = Guid.Empty;
            // Same condition as for the concept Id: when it holds, the row's own Id is also taken
            // as the role Id instead of looking up CsRoleCode.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsRoleId = localId;
            }
            else
            {
                using (ICsRoleCsActionManagerT localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
                {
                    localCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localCsRoleCode);
                }
            }            
            Guid localMemberCsUserId = Guid.Empty;
            // The same condition applies again to the member user Id. Otherwise MemberCsUserCode
            // is resolved through a disposable user manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localMemberCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localMemberCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localMemberCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localMemberCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localMemberCsUserCode);
                }
            }
            // Id is written as read from the row, or as Guid.Empty when the row has no Id column,
            // replacing the model's current Id.
            populateCsRoleMember.Id = localId;
            populateCsRoleMember.Code = localCode;
            populateCsRoleMember.IntegrationCode = localIntegrationCode;
            populateCsRoleMember.CsConceptId = localCsConceptId;

            populateCsRoleMember.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRoleMember.CsRoleId = localCsRoleId;
            populateCsRoleMember.MemberCsUserId = localMemberCsUserId;
            populateCsRoleMember.SearchMemberCsUserEmailAddress = localSearchMemberCsUserEmailAddress;
            populateCsRoleMember.IsAccessGranted = localIsAccessGranted;
            populateCsRoleMember.IsLockedForEdit = localIsLockedForEdit;
            populateCsRoleMember.IsLockedForDelete = localIsLockedForDelete;
            populateCsRoleMember.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRoleMember.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the populated model modified with utcNow; saving it is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRoleMember, utcNow);
        }
        /// <summary>
        /// String-based counterpart of the import-row method. Each value is converted from its
        /// string by CsModelHelper.GetValueTyped with a type name. Related codes are then resolved
        /// to Ids, and every field is written. No value is skipped, because every parameter goes
        /// through its conversion.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, String IdAsString="", String CodeAsString="", String IntegrationCodeAsString="", String CsConceptCodeAsString="", String PersistenceCsDatabaseEnumAsString="", String CsRoleCodeAsString="", String MemberCsUserCodeAsString="", String SearchMemberCsUserEmailAddressAsString="", String IsAccessGrantedAsString="", String IsLockedForEditAsString="", String IsLockedForDeleteAsString="", String CreationDateTimeUtcAsString="", String LastModifiedDateTimeUtcAsString="", String IsNewAsString="")
        {        
            // These start values are replaced by the conversions below before they are used.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            String localCsConceptCode = String.Empty;        
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsRoleCode = String.Empty;        
            String localMemberCsUserCode = String.Empty;        
            String localSearchMemberCsUserEmailAddress = String.Empty;        
            bool localIsAccessGranted = false;
            bool localIsLockedForEdit = false;
            bool localIsLockedForDelete = false;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            ICsRoleMember populateCsRoleMember = csModel as ICsRoleMember;
            
            // The conversions run in parameter order, and each result is unboxed to its local's
            // type, so the type name and the cast must agree. Fields are written only after all
            // conversions and lookups, so an exception at any of these steps leaves the model
            // untouched.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsRoleCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleCodeAsString);
            localMemberCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", MemberCsUserCodeAsString);
            localSearchMemberCsUserEmailAddress = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", SearchMemberCsUserEmailAddressAsString);
            localIsAccessGranted = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAccessGrantedAsString);
            localIsLockedForEdit = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForEditAsString);
            localIsLockedForDelete = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForDeleteAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
            Guid localCsConceptId = Guid.Empty;
            // As in the import-row method, the parsed Id is used directly only when Code and the
            // type name of the manager's default instance both equal the concept type code.
            // Otherwise the concept code is resolved through a disposable concept manager.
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
            Guid localCsRoleId = Guid.Empty;
            // The same test governs the role Id, falling back to a lookup of the role code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsRoleId = localId;
            }
            else
            {
                using (ICsRoleCsActionManagerT localCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
                {
                    localCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localCsRoleCode);
                }
            }            
            Guid localMemberCsUserId = Guid.Empty;
            // The same test again for the member user Id, falling back to a lookup of the member
            // user code.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localMemberCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localMemberCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localMemberCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localMemberCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localMemberCsUserCode);
                }
            }
            // All values are written, so the model's Id becomes the parsed IdAsString.
            // AddOrUpdateByStringParametersAsync passes the model's own Id string here, so the
            // model keeps its Id.
            populateCsRoleMember.Id = localId;
            populateCsRoleMember.Code = localCode;
            populateCsRoleMember.IntegrationCode = localIntegrationCode;
            populateCsRoleMember.CsConceptId = localCsConceptId;

            populateCsRoleMember.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRoleMember.CsRoleId = localCsRoleId;
            populateCsRoleMember.MemberCsUserId = localMemberCsUserId;
            populateCsRoleMember.SearchMemberCsUserEmailAddress = localSearchMemberCsUserEmailAddress;
            populateCsRoleMember.IsAccessGranted = localIsAccessGranted;
            populateCsRoleMember.IsLockedForEdit = localIsLockedForEdit;
            populateCsRoleMember.IsLockedForDelete = localIsLockedForDelete;
            populateCsRoleMember.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRoleMember.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the model modified with utcNow without saving it.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRoleMember, utcNow);
        }
        /// <summary>
        /// Refreshes the three Selected_ navigation properties in a fixed order: concept, role,
        /// then member user. Each load awaits the previous one, so only one load touches the model
        /// at a time. The cast throws InvalidCastException for a model that is not an
        /// ICsRoleMember.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
          
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsRoleMember)csModel);
            await UpdateAndGetSelected_CsRoleId_CsRoleAsync(csContext, (ICsRoleMember)csModel);
            await UpdateAndGetSelected_MemberCsUserId_CsUserAsync(csContext, (ICsRoleMember)csModel);
        }
        /// <summary>
        /// Loads the concept whose Id the model holds, stores it on Selected_CsConceptId_CsConcept
        /// and returns that same property value. The concept manager lives only for this call.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRoleMember csModelT)
        {
          
          using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }        
        /// <summary>
        /// Same pattern for the role: it loads by CsRoleId, stores the result on
        /// Selected_CsRoleId_CsRole and returns it, disposing the role manager afterwards.
        /// </summary>
        public async Task<CsRole> UpdateAndGetSelected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsRoleMember csModelT)
        {
          
          using (ICsRoleCsActionManagerT genericCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsRoleId_CsRole = await genericCsRoleCsActionManagerT.GetModelTAsync(csContext, csModelT.CsRoleId, false);
                return csModelT.Selected_CsRoleId_CsRole;
            }
        }        
        /// <summary>
        /// Same pattern for the member user. A null MemberCsUserId is looked up as Guid.Empty.
        /// </summary>
        public async Task<CsUser> UpdateAndGetSelected_MemberCsUserId_CsUserAsync(ICsContext csContext, ICsRoleMember csModelT)
        {
          
          using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_MemberCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.MemberCsUserId ?? Guid.Empty, false);
                return csModelT.Selected_MemberCsUserId_CsUser;
            }
        }        

        #endregion

        #region Validation

        /// <summary>
        /// Runs the base checks first, then the role-member rules in order. It returns at the first
        /// failure with that failure's message set, and later checks run only while the result is
        /// still successful. If base validation fails, none of the rules below run.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                CsRoleMember csRoleMember = (CsRoleMember)csModel;

                if (csValidationResult.ResultIsSuccessful) 
                {
                    // An empty role is rejected before any length check. ApplyDefaultsAsync fills
                    // this Id from a CsRole parent, so members created under a role pass this
                    // check.
                    if (csRoleMember.CsRoleId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Role Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) 
                {
                    if ((csRoleMember.SearchMemberCsUserEmailAddress??string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Search Member User Email Address Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The search email address may be at most 255 characters; a null value is
                    // measured as an empty string, length 0.
                    if ((csRoleMember.SearchMemberCsUserEmailAddress??string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Search Member User Email Address exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) 
                {
                    // A Guid prints as 36 characters, 32 hex digits plus 4 hyphens, so a Guid role
                    // Id falls within the range of 1 to 36 checked here.
                    if (csRoleMember.CsRoleId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Role Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csRoleMember.CsRoleId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Role exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) 
                {
                    if (csRoleMember.MemberCsUserId.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Member User Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Like the role Id, a Guid member user Id prints as 36 characters, exactly the
                    // maximum allowed here.
                    if (csRoleMember.MemberCsUserId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Member User exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) 
                {
                    if (csRoleMember.IsAccessGranted.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Access Granted ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A bool prints as "True" (4 characters) or "False" (5), so both values fit
                    // the range of 1 to 5.
                    if (csRoleMember.IsAccessGranted.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Access Granted ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }                
            }
            // Reaching this line means either every check passed, or base validation had already
            // failed and its result is returned unchanged.
            return csValidationResult;
        }
        #endregion
    }
}
