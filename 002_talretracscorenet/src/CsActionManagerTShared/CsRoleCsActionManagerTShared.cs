/*
 * Manages CsRole records through a role-specific action manager. It fills defaults, builds new
 * roles, adds or updates roles from typed values, strings or import rows, loads their related
 * models, validates them, and answers whether the logged-in user may perform an action. Most
 * methods reach the typed role manager through CastCsActionManagerT. Lookups of concepts,
 * workspaces, role types and parent roles go through short-lived managers from
 * csContext.CsModelHelper that are disposed after each use. The add-or-update methods run in a
 * fixed order: decide whether the record is new, fill it, mark it modified, then add or update it.
 * Permission checks query role-concept-action rows joined to roles, role members and actions.
 */
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Interfaces;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;
using System;
using talretra.cs.core.net.Helpers;
using CsEnums = talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Types;
using Newtonsoft.Json.Linq;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    public partial class CsRoleCsActionManagerTShared : CsActionManagerTSharedBase<CsRole>
    {
        #region Default Operations

        /// <summary>
        /// Base defaults run first. After them only CsWksId is looked at, and only while it is
        /// still Guid.Empty, so a workspace the caller already set is kept.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);


            var currentModel = CastToT(csModel);

            if (currentModel.CsWksId.Equals(Guid.Empty))
            {
                // The workspace is copied from the parent when the parent is an ICsWksAppModel
                // whose own Id is set. The test is on the parent's Id, not its CsWksId, so a
                // parent with an empty workspace passes Guid.Empty along.
                if (parentCsModel is ICsWksAppModel parentICsShortNamedModel && parentICsShortNamedModel.IsIdNotEmpty())
                {
                    currentModel.CsWksId = parentICsShortNamedModel.CsWksId;
                }
                else
                {
                    // Covers no parent, a parent of another kind, and a parent whose Id is empty:
                    // the role then takes the logged-in workspace from the context.
                    currentModel.CsWksId = csContext.LoggedInCsWksId;
                }
            }
        }

        /// <summary>
        /// The list label is the role name alone. The direct cast throws InvalidCastException for a
        /// model that is not a CsRole, and a null RoleName is returned as null.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsRole)csModel).RoleName);
        }


        /// <summary>
        /// Grants access when any of four role-based queries finds a granting row. The four queries
        /// are the exact aspect or the whole concept, each asked for the logged-in user and for
        /// Guid.Empty as the user. All four queries are awaited one after another before the
        /// results are combined, so an early grant does not skip the later database calls.
        /// </summary>
        public async Task<bool> HasPermissionAsync(ICsContext csContext, ICsConcept csConcept, ICsConceptAspect csConceptAspect, CsEnums.CsActionEnum csActionEnum, string overridedCsActionName)
        {
            //CsUser
            using var csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
            var loggedInCsUser = await csUserCsActionManagerT.GetLoggedInCsUserAsync(csContext, false);
            // A missing user, or one whose Id is empty, leaves this at Guid.Empty. The with-user
            // queries then ask for exactly the same rows as the no-user queries.
            var loggedInCsUserId = Guid.Empty;
            if (loggedInCsUser?.IsIdNotEmpty() == true)
            {
                loggedInCsUserId = loggedInCsUser.Id;
            }

            // The last argument, true, asks only for granting rows. Both the role-member row and
            // the role-concept-action row must carry IsAccessGranted = true.
            bool isAccessGrantedOnExactMatchWithCsUser = await QueryPermissionAsync(csContext, csConcept, csConceptAspect, csActionEnum, overridedCsActionName, loggedInCsUserId, true);
            // A null aspect becomes Guid.Empty inside QueryPermissionAsync. These calls therefore
            // match only rows whose ControlCsConceptAspectId is Guid.Empty, that is rows set for
            // the concept as a whole.
            bool isAccessGrantedOnHighLevelMatchWithCsUser = await QueryPermissionAsync(csContext, csConcept, null, csActionEnum, overridedCsActionName, loggedInCsUserId, true);

            // Guid.Empty as the user matches role members whose MemberCsUserId is Guid.Empty.
            // Grants held through such members reach every caller, whether logged in or not.
            bool isAccessGrantedOnExactMatchWithNoCsUser = await QueryPermissionAsync(csContext, csConcept, csConceptAspect, csActionEnum, overridedCsActionName, Guid.Empty, true);
            bool isAccessGrantedOnHighLevelMatchWithNoCsUser = await QueryPermissionAsync(csContext, csConcept, null, csActionEnum, overridedCsActionName, Guid.Empty, true);

            // Example: a row for concept C with ControlCsConceptAspectId = Guid.Empty is granted
            // to a role with a member entry for user U. Asking for C and aspect A as U matches the
            // exact query too, because its aspect filter also accepts Guid.Empty. The result is
            // true.
            return isAccessGrantedOnExactMatchWithCsUser
                || isAccessGrantedOnExactMatchWithNoCsUser
                || isAccessGrantedOnHighLevelMatchWithCsUser
                || isAccessGrantedOnHighLevelMatchWithNoCsUser;
        }

        /// <summary>
        /// Builds one select over role-concept-action rows ("currentModel") and reports whether any
        /// survive. ControlCsConceptId must equal the concept Id or Guid.Empty, so rows with no
        /// concept apply to every concept. ControlCsConceptAspectId is handled the same way.
        /// IsAccessGranted must equal isAccessGranted, and ControlOverridedCsActionName must equal
        /// overridedCsActionName.
        /// </summary>
        private async Task<bool> QueryPermissionAsync(ICsContext csContext, ICsConcept csConcept, ICsConceptAspect csConceptAspect, CsEnums.CsActionEnum csActionEnum, string overridedCsActionName, Guid csUserId, bool isAccessGranted)
        {
            // These lower-case strings are the aliases of the joined tables. Every aspect that
            // refers to a joined table must use the same string. The action is matched by its Code
            // against csActionEnum.ToString(), so the enum member's name must equal the stored
            // action code.
            var overarchingCmAction = "CsAction".ToLower();
            var controlledCsRole = "CsRole".ToLower();
            var controlledCsRoleMember = "CsRoleMember".ToLower();

            // Without an aspect the filter value stays Guid.Empty. Combined with the "OR
            // Guid.Empty" aspect filter below, this narrows the match to concept-wide rows.
            var controlledCsConceptAspectId = Guid.Empty;
            if (csConceptAspect?.Id != null)
            {
                controlledCsConceptAspectId = csConceptAspect.Id;
            }

            // A row joins a role when its CsRoleId equals that role's Id or that role's
            // ParentCsRoleId. The role must then have a member entry for csUserId with the
            // requested IsAccessGranted. Example: a row sits on role P, and user U is a member of
            // role K, whose ParentCsRoleId is P. K joins through the second condition, U's entry
            // on K matches, and U gets P's grant. Only the direct parent is compared, so a
            // grandparent's rows are not reached.
            ICsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select)
                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField))

                    .AddCsDataQueryJoin(new CsDataQueryJoin(CsEnums.CsDataQueryJoinTypeEnum.Inner, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, "CsRole", controlledCsRole)
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, "currentModel", "CsRoleId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.QueryField, controlledCsRole, "Id", null, CsEnums.CsDataQueryClauseAppenderEnum.AND, true, false))
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, "currentModel", "CsRoleId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.QueryField, controlledCsRole, "ParentCsRoleId", null, CsEnums.CsDataQueryClauseAppenderEnum.OR, false, true)))

                    .AddCsDataQueryJoin(new CsDataQueryJoin(CsEnums.CsDataQueryJoinTypeEnum.Inner, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, "CsRoleMember", controlledCsRoleMember)
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, controlledCsRole, "Id", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.QueryField, controlledCsRoleMember, "CsRoleId"))
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, controlledCsRoleMember, "MemberCsUserId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, csUserId))
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, controlledCsRoleMember, "IsAccessGranted", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, isAccessGranted)))

                    .AddCsDataQueryJoin(new CsDataQueryJoin(CsEnums.CsDataQueryJoinTypeEnum.Inner, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, "CsAction", overarchingCmAction)
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, overarchingCmAction, "Code", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, csActionEnum.ToString()))
                            .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Join, "currentModel", "ControlCsActionId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.QueryField, overarchingCmAction, "Id")))

                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "ControlCsConceptId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, csConcept.Id, null, CsEnums.CsDataQueryClauseAppenderEnum.AND, true, false))
                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "ControlCsConceptId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, Guid.Empty, null, CsEnums.CsDataQueryClauseAppenderEnum.OR, false, true))

                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "ControlCsConceptAspectId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, controlledCsConceptAspectId, null, CsEnums.CsDataQueryClauseAppenderEnum.AND, true, false))
                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "ControlCsConceptAspectId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, Guid.Empty, null, CsEnums.CsDataQueryClauseAppenderEnum.OR, false, true))

                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "IsAccessGranted", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, isAccessGranted))
                    .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "ControlOverridedCsActionName", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, overridedCsActionName))
                    ;

            // This filter is on the row's own CsRoleId. Restricting to role K keeps only rows
            // stored on K, so grants that K's members would get through K's parent no longer
            // count.
            if (csContext.RestrictToSpecificCsRole != null)
            {
                csDataQuery.AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "CsRoleId", CsEnums.CsDataQueryAspectNameTypeEnum.QueryField, CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals, CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue, null, csContext.RestrictToSpecificCsRole.Id));
            }

            // The query runs through the role-concept-action manager, and the selected
            // "currentModel" rows come back as that manager's models. The manager is disposed when
            // the method ends.
            using var csRoleCsConceptCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsConceptCsActionCsActionManagerT(CastCsActionManagerT);
            var managedCsModels = await csRoleCsConceptCsActionCsActionManagerT.GetModelsByCsDataQueryAsync(csContext, csDataQuery);
            // A null result counts as zero rows, so both "no rows" and "no result" give false.
            return (managedCsModels?.Count ?? 0) > 0;
        }
        #endregion

        #region Cast Shared CsActionManagerTShared
        /// <summary>
        /// Views the base's CsActionManager as the role-specific interface. The cast is repeated on
        /// every access, and it throws InvalidCastException if the manager given to the constructor
        /// does not implement ICsRoleCsActionManagerT.
        /// </summary>
        protected ICsRoleCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsRoleCsActionManagerT)this.CsActionManager;
            }
        }
        #endregion

        /// <summary>
        /// Only forwards the manager to the base. Every typed call in this class reaches a manager
        /// through the base's CsActionManager via CastCsActionManagerT.
        /// </summary>
        public CsRoleCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {

        }

        /// <summary>
        /// This function returns a new model with defaults already set
        /// For functions that must create multiple models in rapid succession, a UTCNow can be passed and the same value will be used for all models created
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="parentCsModel"></param>
        public async Task<CsRole> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
            , Guid CsRoleTypeId
            , string RoleName
            , bool IsActive
            , bool IsUiSelectable
            , CsLongString Code = null
            , CsLongString IntegrationCode = null
            , Guid? Id = null
            , Guid? CsConceptId = null
            , CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null
            , bool? IsLockedForEdit = null
            , bool? IsLockedForDelete = null
            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null
            , Guid? CsWksId = null
            , Guid? ParentCsRoleId = null
            )
        {
            // Id and Code are given to the creation call and are not assigned again below. A null
            // Id is left for that call to handle.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);

            //Set Properties
            csModel.CsRoleTypeId = CsRoleTypeId;
            csModel.RoleName = RoleName;
            csModel.IsActive = IsActive;
            csModel.IsUiSelectable = IsUiSelectable;
            // Optional arguments left null fall back to empty values: CsLongString.Empty,
            // Guid.Empty, false, DateTime.MinValue, or the enum default.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            // default for an enum is the member whose value is 0.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
            csModel.IsLockedForEdit = IsLockedForEdit ?? false;
            csModel.IsLockedForDelete = IsLockedForDelete ?? false;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            // A null CsWksId becomes Guid.Empty. That is the value this class's ApplyDefaultsAsync
            // treats as unset and replaces with the parent's or the logged-in workspace.
            csModel.CsWksId = CsWksId ?? Guid.Empty;
            csModel.ParentCsRoleId = ParentCsRoleId ?? Guid.Empty;

            // Defaults are applied after the explicit values, so they only see what the caller
            // passed or left empty. Swapping the two steps would let the assignments above
            // overwrite defaulted fields with empty values.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // The model is built and marked modified but not added. Storing it is left to the
            // caller.
            return csModel;
        }

        /// <summary>
        /// Adds or updates a role from text values. Related records are given by code, not by Id.
        /// Returns the stored model.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
            , string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWksCodeAsString = "", string CsRoleTypeCodeAsString = "", string ParentCsRoleCodeAsString = "", string RoleNameAsString = "", string IsActiveAsString = "", string IsUiSelectableAsString = "", string IsLockedForEditAsString = "", string IsLockedForDeleteAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
            // FormatException.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            var Code = CodeAsString;
            ICsRole csModel = null;
            // IsNewAsString decides the path. Blank means look the role up by code. "true" or
            // "false" is taken as given, and any other text makes Convert.ToBoolean throw
            // FormatException. Example: IsNewAsString = "false" skips the first lookup, so isNew
            // is false and csModel is still null, and the lookup below runs instead.
            var isNew = String.IsNullOrWhiteSpace(IsNewAsString) || Convert.ToBoolean(IsNewAsString);
            if (String.IsNullOrWhiteSpace(IsNewAsString))
            {
                // The lookup passes false as its last argument. A role that is not found, or found
                // with an empty Id, makes this call an add.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }
            if (isNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // With IsNewAsString = "false" the role must already exist under this code. If the
                // lookup returns null, reading csModel.Id below throws NullReferenceException.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // csModel.Id.ToString() is passed in place of IdAsString. The populate step then
            // writes back the Id the model already has, not whatever text the caller sent.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow
                , csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsWksCodeAsString, CsRoleTypeCodeAsString, ParentCsRoleCodeAsString, RoleNameAsString, IsActiveAsString, IsUiSelectableAsString, IsLockedForEditAsString, IsLockedForDeleteAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow); //This must be done on the Created item so when a SyncLocalToRemote is triggered, the PushLog on this new item gets set correctly

            if (isNew)
            {
                // createCsDeviceDataRecords is inverted into the Disable flag. Passing false
                // suppresses the data-add record for this add.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Cleared after the add, so the returned model no longer reports IsNew = true.
                csModel.IsNew = false;
            }
            else
            {
                // Update follows the same rule: createCsDeviceDataRecords = false sets
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. Related records are still given
        /// by code and resolved to Ids before the fields are set.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow
             , Guid Id
            , CsLongString Code
            , CsLongString IntegrationCode
            , string CsConceptCode
            , CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum
            , string CsWksCode
            , string CsRoleTypeCode
            , string ParentCsRoleCode
            , string RoleName
            , bool IsActive
            , bool IsUiSelectable
            , bool IsLockedForEdit
            , bool IsLockedForDelete
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
            )
        {

            ICsRole csModel = null;
            // A null IsNew means look up by Code. true or false is taken as given, and false with
            // a role missing under that code leaves csModel null when its fields are set, which
            // throws NullReferenceException.
            var isNew = IsNew ?? true;
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null) || (csModel.Id == Guid.Empty);
            }
            if (isNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Each related code is resolved through its own manager, disposed right after the
            // lookup. All four lookups run on both the add path and the update path. What an
            // unknown or blank code resolves to is decided by GetRelatedIdFromCodeAsync.
            Guid CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            Guid CsWksId = Guid.Empty;
            using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
            {
                CsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), CsWksCode);
            }

            Guid CsRoleTypeId = Guid.Empty;
            using (var localCsRoleTypeIdCsRoleTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleTypeCsActionManagerT(CastCsActionManagerT))
            {
                CsRoleTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleTypeIdCsRoleTypeCsActionManagerT, CsCodes.CsRoleType.ToString(), CsRoleTypeCode);
            }

            Guid ParentCsRoleId = Guid.Empty;
            using (var localParentCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
            {
                ParentCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), ParentCsRoleCode);
            }

            // Every field but a found record's Id is overwritten, including the timestamps. Updating
            // an existing record therefore replaces its stored values with these arguments rather
            // than merging them.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsWksId = CsWksId;
            csModel.CsRoleTypeId = CsRoleTypeId;
            csModel.ParentCsRoleId = ParentCsRoleId;
            csModel.RoleName = RoleName;
            csModel.IsActive = IsActive;
            csModel.IsUiSelectable = IsUiSelectable;
            csModel.IsLockedForEdit = IsLockedForEdit;
            csModel.IsLockedForDelete = IsLockedForDelete;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow); //This must be done on the Created item so when a SyncLocalToRemote is triggered, the PushLog on this new item gets set correctly

            if (isNew)
            {
                // Added with the data-add record unless createCsDeviceDataRecords is false. IsNew
                // is cleared afterwards, as in the string overload.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;

        }

        /// <summary>
        /// Fills an existing model from one import row. The row's fields are matched by name,
        /// related codes are resolved to Ids, and then every role property is written and the model
        /// is marked modified.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {

            // Each value starts empty, so a field missing from the row leaves its property at
            // Guid.Empty, CsLongString.Empty, string.Empty, CsDatabaseEnum.Empty, false or
            // DateTime.MinValue.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsWksCode = string.Empty;
            var localCsRoleTypeCode = string.Empty;
            var localParentCsRoleCode = string.Empty;
            var localRoleName = string.Empty;
            var localIsActive = false;
            var localIsUiSelectable = false;
            var localIsLockedForEdit = false;
            var localIsLockedForDelete = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;


            // The as-cast gives null for a model that is not an ICsRole. The first assignment
            // below then throws NullReferenceException, after all the lookups have already run.
            var populateCsRole = csModel as ICsRole;
            var fieldsLength = csDataImportTableRow.Fields.Length;
            // Fields are read in row order. A name that appears twice ends with its last value,
            // and names not listed in the switch are ignored.
            for (int i = 0; i < fieldsLength; i++)
            {
                var csDataImportTableRowField = csDataImportTableRow.Fields[i];

                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped returns an object that is unboxed here. A value of another
                        // type makes the cast throw InvalidCastException, and a null makes it
                        // throw NullReferenceException.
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

                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;

                    case "CsWksCode":
                        localCsWksCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "CsRoleTypeCode":
                        localCsRoleTypeCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "ParentCsRoleCode":
                        localParentCsRoleCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "RoleName":
                        localRoleName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "IsActive":
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;

                    case "IsUiSelectable":
                        localIsUiSelectable = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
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

                }
            }


            Guid localCsConceptId = Guid.Empty;
            // When the row's code value equals CsCodes.CsConcept and the typed manager's
            // DefaultInstance has a type named CsCodes.CsConcept, the row's own Id is used in
            // place of a lookup. The same test is repeated for each of the four related Ids below.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                // In every other case the concept code is resolved through a concept manager that
                // is disposed as soon as the Id is returned.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            Guid localCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsWksId = localId;
            }
            else
            {
                using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localCsWksCode);
                }
            }

            Guid localCsRoleTypeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsRoleTypeId = localId;
            }
            else
            {
                using (var localCsRoleTypeIdCsRoleTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleTypeCsActionManagerT(CastCsActionManagerT))
                {
                    localCsRoleTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleTypeIdCsRoleTypeCsActionManagerT, CsCodes.CsRoleType.ToString(), localCsRoleTypeCode);
                }
            }

            Guid localParentCsRoleId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsRoleId = localId;
            }
            else
            {
                using (var localParentCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
                {
                    localParentCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localParentCsRoleCode);
                }
            }


            // Every property is overwritten, Id included. A row without an Id field sets the
            // model's Id to Guid.Empty.
            populateCsRole.Id = localId;
            populateCsRole.Code = localCode;
            populateCsRole.IntegrationCode = localIntegrationCode;
            populateCsRole.CsConceptId = localCsConceptId;
            populateCsRole.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRole.CsWksId = localCsWksId;
            populateCsRole.CsRoleTypeId = localCsRoleTypeId;
            populateCsRole.ParentCsRoleId = localParentCsRoleId;
            populateCsRole.RoleName = localRoleName;
            populateCsRole.IsActive = localIsActive;
            populateCsRole.IsUiSelectable = localIsUiSelectable;
            populateCsRole.IsLockedForEdit = localIsLockedForEdit;
            populateCsRole.IsLockedForDelete = localIsLockedForDelete;
            populateCsRole.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRole.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marked modified last, after all values are in place, with utcNow passed through.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRole, utcNow);
        }

        /// <summary>
        /// Same flow as the import-row method, but each value comes from its own text argument
        /// instead of a named field.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow
            , string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsWksCodeAsString = "", string CsRoleTypeCodeAsString = "", string ParentCsRoleCodeAsString = "", string RoleNameAsString = "", string IsActiveAsString = "", string IsUiSelectableAsString = "", string IsLockedForEditAsString = "", string IsLockedForDeleteAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {

            // These start values are overwritten one by one below. Every text argument is
            // converted, blank ones included.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsWksCode = string.Empty;
            var localCsRoleTypeCode = string.Empty;
            var localParentCsRoleCode = string.Empty;
            var localRoleName = string.Empty;
            var localIsActive = false;
            var localIsUiSelectable = false;
            var localIsLockedForEdit = false;
            var localIsLockedForDelete = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;




            // A model that is not an ICsRole makes this null, and the property writes below then
            // throw NullReferenceException.
            var populateCsRole = csModel as ICsRole;
            // Each string is converted by csContext.CsModelHelper.GetValueTyped to the named type
            // and then unboxed. A result of another type makes the cast throw
            // InvalidCastException.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsWksCodeAsString);
            localCsRoleTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsRoleTypeCodeAsString);
            localParentCsRoleCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsRoleCodeAsString);
            localRoleName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RoleNameAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsUiSelectable = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUiSelectableAsString);
            localIsLockedForEdit = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForEditAsString);
            localIsLockedForDelete = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedForDeleteAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);


            Guid localCsConceptId = Guid.Empty;
            // Uses the same rule as the import-row method: a code value equal to
            // CsCodes.CsConcept, together with a manager DefaultInstance type of that name, makes
            // the model's own Id stand in for the related Id.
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

            Guid localCsWksId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsWksId = localId;
            }
            else
            {
                using (var localCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT))
                {
                    localCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localCsWksCode);
                }
            }

            Guid localCsRoleTypeId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsRoleTypeId = localId;
            }
            else
            {
                using (var localCsRoleTypeIdCsRoleTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleTypeCsActionManagerT(CastCsActionManagerT))
                {
                    localCsRoleTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsRoleTypeIdCsRoleTypeCsActionManagerT, CsCodes.CsRoleType.ToString(), localCsRoleTypeCode);
                }
            }

            Guid localParentCsRoleId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localParentCsRoleId = localId;
            }
            else
            {
                using (var localParentCsRoleIdCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT))
                {
                    localParentCsRoleId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localParentCsRoleIdCsRoleCsActionManagerT, CsCodes.CsRole.ToString(), localParentCsRoleCode);
                }
            }


            // All properties, Id included, take the converted values. Callers that must keep an Id
            // pass the model's current Id back in, as AddOrUpdateByStringParametersAsync does.
            populateCsRole.Id = localId;
            populateCsRole.Code = localCode;
            populateCsRole.IntegrationCode = localIntegrationCode;
            populateCsRole.CsConceptId = localCsConceptId;
            populateCsRole.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsRole.CsWksId = localCsWksId;
            populateCsRole.CsRoleTypeId = localCsRoleTypeId;
            populateCsRole.ParentCsRoleId = localParentCsRoleId;
            populateCsRole.RoleName = localRoleName;
            populateCsRole.IsActive = localIsActive;
            populateCsRole.IsUiSelectable = localIsUiSelectable;
            populateCsRole.IsLockedForEdit = localIsLockedForEdit;
            populateCsRole.IsLockedForDelete = localIsLockedForDelete;
            populateCsRole.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsRole.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marked modified after the writes, so the mark covers the final values.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsRole, utcNow);
        }

        /// <summary>
        /// Refreshes the four related models held on the role, one after another, from the Ids
        /// currently stored. The casts throw InvalidCastException for a model that is not an
        /// ICsRole.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsRole)csModel);
            await UpdateAndGetSelected_CsWksId_CsWksAsync(csContext, (ICsRole)csModel);
            await UpdateAndGetSelected_CsRoleTypeId_CsRoleTypeAsync(csContext, (ICsRole)csModel);
            await UpdateAndGetSelected_ParentCsRoleId_CsRoleAsync(csContext, (ICsRole)csModel);

        }

        /// <summary>
        /// Each UpdateAndGetSelected method opens its own manager for the related type and disposes
        /// it when the method returns.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsRole csModelT)
        {
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);


            // Loads by CsConceptId. The result is stored on the model and also returned, so both
            // stay in step.
            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);

            return csModelT.Selected_CsConceptId_CsConcept;
        }

        public async Task<CsWks> UpdateAndGetSelected_CsWksId_CsWksAsync(ICsContext csContext, ICsRole csModelT)
        {
            // Loads by CsWksId. The result is stored on the model and returned in one step, like
            // the concept loader above.
            using var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);


            csModelT.Selected_CsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.CsWksId);

            return csModelT.Selected_CsWksId_CsWks;
        }

        public async Task<CsRoleType> UpdateAndGetSelected_CsRoleTypeId_CsRoleTypeAsync(ICsContext csContext, ICsRole csModelT)
        {
            // Loads by CsRoleTypeId in the same way and disposes its manager when the method
            // returns.
            using var genericCsRoleTypeCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleTypeCsActionManagerT(CastCsActionManagerT);


            csModelT.Selected_CsRoleTypeId_CsRoleType = await genericCsRoleTypeCsActionManagerT.GetModelTAsync(csContext, csModelT.CsRoleTypeId);

            return csModelT.Selected_CsRoleTypeId_CsRoleType;
        }

        public async Task<CsRole> UpdateAndGetSelected_ParentCsRoleId_CsRoleAsync(ICsContext csContext, ICsRole csModelT)
        {
            using var genericCsRoleCsActionManagerT = csContext.CsModelHelper.GetNewCsRoleCsActionManagerT(CastCsActionManagerT);


            // A null ParentCsRoleId is looked up as Guid.Empty. What comes back for a role with no
            // parent depends on GetModelTAsync.
            csModelT.Selected_ParentCsRoleId_CsRole = await genericCsRoleCsActionManagerT.GetModelTAsync(csContext, csModelT.ParentCsRoleId ?? Guid.Empty);

            return csModelT.Selected_ParentCsRoleId_CsRole;
        }


        /// <summary>
        /// Runs the base checks first. If they pass, it checks the role fields in a fixed order and
        /// stops at the first failure with its message set.
        /// </summary>
        public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {

            // The base may return a different result object, so the returned one is kept and used
            // from here on.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            // A base failure is returned unchanged, and none of the role checks run.
            if (!csValidationResult.ResultIsSuccessful)
            {
                return csValidationResult;
            }

            // The direct cast throws InvalidCastException for a model that is not a CsRole.
            var currentModel = (CsRole)csModel;


            if (csValidationResult.ResultIsSuccessful)
            {
                // A null RoleName is treated as empty. Either one fails with "Name Not
                // Specified!", which comes before the role-type check.
                if ((currentModel.RoleName ?? String.Empty).Equals(String.Empty))
                {
                    csValidationResult.ResultMessage =  "Name Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                // A role type must be chosen. Guid.Empty here is what GetNewTAsync and the lookups
                // leave when no role type was given or found.
                if (currentModel.CsRoleTypeId.Equals(Guid.Empty))
                {
                    csValidationResult.ResultMessage =  "Role Type Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if ((currentModel.RoleName ?? String.Empty).ToString().Length < 1)
                {
                    csValidationResult.ResultMessage =  "Name Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                // The name limit is 255 characters. A 256-character name fails here with the
                // "exceeds" message, and a 255-character name passes.
                if ((currentModel.RoleName ?? String.Empty).ToString().Length > 255)
                {
                    csValidationResult.ResultMessage =  "Name exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.CsWksId.ToString().Length < 0)
                {
                    csValidationResult.ResultMessage =  "Workspace Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.CsWksId.ToString().Length > 36)
                {
                    csValidationResult.ResultMessage =  "Workspace exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.CsRoleTypeId.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage =  "Role Type Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.CsRoleTypeId.ToString().Length > 36)
                {
                    csValidationResult.ResultMessage =  "Role Type exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.ParentCsRoleId.ToString().Length < 0)
                {
                    csValidationResult.ResultMessage =  "Parent Role Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.ParentCsRoleId.ToString().Length > 36)
                {
                    csValidationResult.ResultMessage =  "Parent Role exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.IsActive.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage =  "Active ? Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.IsActive.ToString().Length > 5)
                {
                    csValidationResult.ResultMessage =  "Active ? exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.IsUiSelectable.ToString().Length < 1)
                {
                    csValidationResult.ResultMessage =  "Ui Selectable? Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }
            if (csValidationResult.ResultIsSuccessful)
            {
                if (currentModel.IsUiSelectable.ToString().Length > 5)
                {
                    csValidationResult.ResultMessage =  "Ui Selectable? exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }


            // Reaching here means the base and every role check passed, and the result object from
            // the base is returned unchanged.
            return csValidationResult;

        }
    }
}
