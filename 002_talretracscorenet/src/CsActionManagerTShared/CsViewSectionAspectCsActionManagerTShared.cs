/*
 * Holds the shared data logic for view-section aspect records: defaulting, queries by section,
 * creating new records, add-or-update from strings or typed values, filling a model from an import
 * row or from strings, loading related records, and validation. Nearly every step goes back
 * through CastCsActionManagerT, the injected manager cast to its view-section-aspect interface, so
 * manager overrides take part. For example, AddOrUpdateByStringParametersAsync calls the manager's
 * PopulateFromStringValuesAsync rather than the one here. Related codes become ids through
 * GetRelatedIdFromCodeAsync, using a short-lived manager for each related type that is disposed
 * right after. Every path that changes a model calls IndicateModificationAsync after its field
 * writes, and the add-or-update paths do so before they store the model.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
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
    /// Adds no fields of its own; all state lives in the manager passed to the constructor and in
    /// the models handed to each method.
    /// </summary>
    public class CsViewSectionAspectCsActionManagerTShared : CsActionManagerTSharedBase<CsViewSectionAspect>
    {
        /// <summary>
        /// Runs the base defaults, then insists on a CsViewSectionAspect with a non-empty Id, then
        /// links the model to a CsViewSection parent when one with an Id is given. GetNewTAsync
        /// reaches this through the manager after copying its arguments, so a parent's Id takes
        /// precedence over the CsViewSectionId argument there.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            // The base call comes first, so the Id test below sees the model as the base left it.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            //Model Base Settings
            if (!(csModel is CsViewSectionAspect csModelT) || !csModelT.IsIdNotEmpty())
            {
                // Reached both for a model of another type and for a CsViewSectionAspect whose Id
                // is empty; the message text names only the first case.
                throw new CsBreakoutException("csModel is not of type CsViewSectionAspect!");
            }

            // Aspects

            if (parentCsModel is CsViewSection csParentModelT && csParentModelT.IsIdNotEmpty())
            {
                // A parent that is not a CsViewSection, or one with an empty Id, leaves
                // CsViewSectionId at whatever the caller or base already set.
                csModelT.CsViewSectionId = csParentModelT.Id;
            }
        }

        /// <summary>
        /// Returns every aspect whose CsViewSectionId equals the given id, as whole objects. The
        /// query has one select aspect and one where aspect, joined with AND, and
        /// initSelectedAndUiProperties is carried inside the query to the manager's query method.
        /// </summary>
        public async Task<List<ICsViewSectionAspect>> GetModelsTByCsViewSectionIdAsync(ICsContext csContext, Guid csViewSectionId, bool initSelectedAndUiProperties)
        {
            // The ENTERED and EXITING entries bracket the query, so a missing EXITING line in the
            // log points at the query call.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewSectionIdAsync), "ENTERED");

            // Both aspects name the alias "currentModel": the first selects "*" from it and the
            // second filters that same alias. A new filter on this query must use the same alias.
            var csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, initSelectedAndUiProperties, null, null, null)
                //Get whole object
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    null,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false))
                //Comparison
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "CsViewSectionId",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    csViewSectionId,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false));

            // The manager returns models in general; Cast throws InvalidCastException if any
            // element is not an ICsViewSectionAspect, and ToList materializes the result before
            // the exit log.
            var csViewSectionAspects = (await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery)).Cast<ICsViewSectionAspect>().ToList();

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewSectionIdAsync), "EXITING");

            return csViewSectionAspects;
        }

        /// <summary>
        /// Same query as GetModelsTByCsViewSectionIdAsync, plus a third where aspect on
        /// IsShownOnRelationView joined with AND. For a section S and true, only rows with
        /// CsViewSectionId = S and IsShownOnRelationView = true come back.
        /// </summary>
        public async Task<List<ICsViewSectionAspect>> GetModelsTByCsViewSectionIdAndIsShownOnRelationViewAsync(ICsContext csContext, Guid csViewSectionId, bool isShownOnRelationView, bool initSelectedAndUiProperties)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewSectionIdAndIsShownOnRelationViewAsync), "ENTERED");

            // The third aspect takes the bool as a literal value, so false selects the aspects
            // hidden from the relation view rather than dropping the filter.
            var csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, initSelectedAndUiProperties, null, null, null)
                //Get whole object
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    null,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false))
                //Comparison
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "CsViewSectionId",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    csViewSectionId,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false))
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", "IsShownOnRelationView",
                    CsEnums.CsDataQueryAspectNameTypeEnum.QueryField,
                    CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals,
                    CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue,
                    null,
                    isShownOnRelationView,
                    null,
                    CsEnums.CsDataQueryClauseAppenderEnum.AND,
                    false,
                    false));

            // An empty match gives an empty list, not null, as long as the manager returns an
            // empty sequence.
            var csViewSectionAspects = (await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery)).Cast<ICsViewSectionAspect>().ToList();

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewSectionIdAndIsShownOnRelationViewAsync), "EXITING");

            return csViewSectionAspects;
        }

        /// <summary>
        /// Builds the list caption from the linked concept aspect: it loads that aspect, translates
        /// its AspectDisplayName, and falls back to an empty string when nothing is linked.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // A hard cast: any model other than CsViewSectionAspect throws InvalidCastException
            // here.
            var csModelT = (CsViewSectionAspect)csModel;

            var returnString = string.Empty;

            // Goes through the manager, so a manager override decides how the aspect is found. The
            // version in this class also stores the result on the model's Selected_ property as a
            // side effect.
            var selected_appViewSectionCsConceptAspectId_CsConceptAspect = await CastCsActionManagerT.UpdateAndGetSelected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(csContext, csModelT);
            // The ?. with == true treats a null result the same as a result with an empty Id; both
            // leave the empty caption.
            if (selected_appViewSectionCsConceptAspectId_CsConceptAspect?.IsIdNotEmpty() == true)
            {
                returnString = CsLanguageHelper.SharedInstance.Translate(selected_appViewSectionCsConceptAspectId_CsConceptAspect.AspectDisplayName);
            }

            return returnString;
        }

        /// <summary>
        /// Casts on every access rather than caching. A manager passed to the constructor that
        /// lacks the view-section-aspect interface only fails at the first use, with
        /// InvalidCastException.
        /// </summary>
        protected ICsViewSectionAspectCsActionManagerT CastCsActionManagerT => (ICsViewSectionAspectCsActionManagerT)CsActionManager;

        /// <summary>
        /// Hands the manager to the base; every CastCsActionManagerT and CsActionManager call in
        /// this class works on what the base exposes.
        /// </summary>
        public CsViewSectionAspectCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }


        #region AddOrUpdateMethods



        #region AddNewsMethods

        /// <summary>
        /// Builds an unsaved model in memory. The type's default persistence database, Id and Code
        /// go to GetNewTWithoutRequiredAspectsAsync; the required arguments are copied as given,
        /// and each optional one is replaced by an empty value when null. After that come
        /// ApplyDefaultsAsync and IndicateModificationAsync. The caller must still add the returned
        /// model to store it.
        /// </summary>
        public async Task<CsViewSectionAspect> GetNewTAsync(
            ICsContext csContext,
            ICsModel parentCsModel,
            bool createCsDeviceDataRecords,
            DateTime? utcNow,
            Guid CsViewSectionId,
            Guid AppViewSectionCsConceptAspectId,
            bool IsShownOnView,
            bool IsShownOnRelationView,
            bool IsCsActionButtonVisible,
            int AppViewSectionAspectColumnNo,
            int AppViewSectionAspectOrder,
            bool IsActive,
            CsLongString Code = null,
            CsLongString IntegrationCode = null,
            Guid? Id = null,
            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
            Guid? CsConceptId = null,
            DateTime? CreationDateTimeUtc = null,
            DateTime? LastModifiedDateTimeUtc = null,
            string OverridedCsActionName = null,
            Guid? CsActionId = null
            )
        {

            //Actual Method Call


        var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
            csContext,
            CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, 
            parentCsModel,
            Id, //Id_
            (string)Code, utcNow);


        // Required arguments overwrite whatever the freshly created model holds, and they are
        // written before ApplyDefaultsAsync, so defaults see them.
        csModel.CsViewSectionId = CsViewSectionId;
        csModel.AppViewSectionCsConceptAspectId = AppViewSectionCsConceptAspectId;
        csModel.IsShownOnView = IsShownOnView;
        csModel.IsShownOnRelationView = IsShownOnRelationView;
        csModel.IsCsActionButtonVisible = IsCsActionButtonVisible;
        csModel.AppViewSectionAspectColumnNo = AppViewSectionAspectColumnNo;
        csModel.AppViewSectionAspectOrder = AppViewSectionAspectOrder;
        csModel.IsActive = IsActive;
        // A null IntegrationCode becomes CsLongString.Empty rather than null.
        csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
        // GetValueOrDefault yields the enum's default value for null; that replaces the
        // StaticDefaultTargetPersistenceCsDatabaseEnum the model was created with above.
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
        csModel.CsConceptId = CsConceptId ?? Guid.Empty;
        // Null timestamps become DateTime.MinValue before the modification step below runs.
        csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
        csModel.OverridedCsActionName = OverridedCsActionName ?? string.Empty;
        csModel.CsActionId = CsActionId ?? Guid.Empty;
            // Called through CsActionManager so a manager override applies. If it ends in this
            // class's ApplyDefaultsAsync, a model whose Id is still empty throws
            // CsBreakoutException here, and a CsViewSection parent with an Id replaces the
            // CsViewSectionId argument.
            await CsActionManager.ApplyDefaultsAsync(csContext, CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // The model is marked modified with utcNow only after defaults, so the mark covers the
            // final field values.
            await CsActionManager.IndicateModificationAsync(csContext, csModel, utcNow);



            // Nothing was written to the store; the model is returned as built.
            return csModel;
        }

    

        #endregion

        #region AddOrUpdateMethods

        /// <summary>
        /// Add-or-update driven entirely by strings. It parses Id and IsNew, decides whether the
        /// record is new, creates or loads it, and fills every field through the manager's
        /// PopulateFromStringValuesAsync. It then marks the model modified and adds or updates it.
        /// For example, with IsNewAsString blank and CodeAsString "A", an existing record with code
        /// A is updated; otherwise a new one is added with the Guid from IdAsString.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsConceptCodeAsString = "",
			string CsViewSectionCodeAsString = "",
			string AppViewSectionCsConceptAspectCodeAsString = "",
			string IsShownOnViewAsString = "",
			string IsShownOnRelationViewAsString = "",
			string IsCsActionButtonVisibleAsString = "",
			string CsActionCodeAsString = "",
			string OverridedCsActionNameAsString = "",
			string AppViewSectionAspectColumnNoAsString = "",
			string AppViewSectionAspectOrderAsString = "",
			string IsActiveAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = ""
            )
        {

		//Parse the Id, Code and IsNew Properties
		Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid (IdAsString);
		// A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated; a
		// malformed one makes the Guid constructor above throw before any lookup.
		string Code = CodeAsString;

            // Stays null until the lookup or creation below assigns it.
            ICsViewSectionAspect csModel = null;
            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            // FormatException for other non-blank text such as "1" or "yes".
            var isNewParsed = string.IsNullOrWhiteSpace(IsNewAsString) ? null as bool? : Convert.ToBoolean(IsNewAsString);
            var isNew = isNewParsed ?? true;

            // Only when the caller did not say whether the record is new is the store queried to
            // decide it, so an explicit "true" always creates a fresh model and an explicit "false"
            // has the record looked up by code below.
            if (isNewParsed == null)
            {
                // A record found by code but carrying an empty Id is treated as absent, so the
                // next line makes isNew true for it too.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // The new model takes the Guid parsed from IdAsString, which is Guid.Empty when
                // that string was blank, and the raw CodeAsString.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                        csContext,
                        CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, 
                        parentCsModel,
                        id: Id,
                        code: Code,
                        utcNow: utcNow
                        );
            }
            else if (csModel == null)
            {
                // An explicit "false" arrives here with no lookup done yet, so the record is
                // fetched by code now.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }


            // Every field but Id is overwritten from the strings, so an existing model found by
            // code keeps its stored Id.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow,
csModel.Id.ToString() 
,CodeAsString 
,IntegrationCodeAsString 
,PersistenceCsDatabaseEnumAsString 
,CsConceptCodeAsString 
,CsViewSectionCodeAsString 
,AppViewSectionCsConceptAspectCodeAsString 
,IsShownOnViewAsString 
,IsShownOnRelationViewAsString 
,IsCsActionButtonVisibleAsString 
,CsActionCodeAsString 
,OverridedCsActionNameAsString 
,AppViewSectionAspectColumnNoAsString 
,AppViewSectionAspectOrderAsString 
,IsActiveAsString 
,CreationDateTimeUtcAsString 
,LastModifiedDateTimeUtcAsString 
,IsNewAsString

);
            // Runs after all string fields are applied and before the store call, so the stored
            // record carries the modification mark.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // The options invert the flag: createCsDeviceDataRecords true gives
                // DisableCreateDataAddModel false. IsNew is cleared after the add so the returned
                // model reads as stored.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // The same inversion applies to DisableCreateDataChangeModel on an update.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // Returns the same instance that was added or updated, typed as ICsModel.
            return csModel;
        }

        /// <summary>
        /// Typed add-or-update: related records are given by code and resolved to ids here, and the
        /// fields are written directly instead of through PopulateFromStringValuesAsync. The
        /// new-or-existing decision and the add or update at the end follow the string version.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
			Guid Id,
			CsLongString Code,
			CsLongString IntegrationCode,
			CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
			string CsConceptCode,
			string CsViewSectionCode,
			string AppViewSectionCsConceptAspectCode,
			bool IsShownOnView,
			bool IsShownOnRelationView,
			bool IsCsActionButtonVisible,
			string CsActionCode,
			string OverridedCsActionName,
			int AppViewSectionAspectColumnNo,
			int AppViewSectionAspectOrder,
			bool IsActive,
			DateTime CreationDateTimeUtc,
			DateTime LastModifiedDateTimeUtc,
			bool? IsNew
            )
        {
            // Stays null when IsNew is given, until creation or the later lookup fills it.
            ICsViewSectionAspect csModel = null;
            // A null IsNew means the caller does not know, and the code decides it below; true or
            // false is taken as given.
            var isNew = IsNew ?? true;

            if (IsNew == null)
            {
                // Looks up by the CsLongString Code; a found model with an empty Id counts as new
                // on the next line.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }


            if (isNew)
            {
                // Only new models are created with the Id argument; existing ones keep the Id
                // loaded from the store.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                        csContext,
                        CsViewSectionAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, 
                        parentCsModel,
                        id: Id,
                        code: Code,
                        utcNow: utcNow
                        );
            }
            else if (csModel == null)
            {
                // Explicit false skips the earlier lookup, so the existing record is loaded by
                // code here.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }


            // Each of the four related codes is resolved through its own temporary manager for
            // that related type, and the using blocks dispose each one right after its lookup.
            Guid CsConceptId;
            using(var csConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The related type name comes from CsCodes.CsConcept.ToString(), so the lookup is
                // told which kind of record the code belongs to.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            
            Guid CsViewSectionId;
            using(var csViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT))
            {
                CsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), CsViewSectionCode);
            }
            
            Guid AppViewSectionCsConceptAspectId;
            using(var appViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                AppViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, appViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), AppViewSectionCsConceptAspectCode);
            }
            
            Guid CsActionId;
            using(var csActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT))
            {
                CsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), CsActionCode);
            }
            
            // Code is written even on an existing model; the Id passed here is written only to a
            // new one.
            if (isNew) csModel.Id = Id;
            // From here every field is overwritten from the arguments, on new and existing models
            // alike.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.CsViewSectionId = CsViewSectionId;
            csModel.AppViewSectionCsConceptAspectId = AppViewSectionCsConceptAspectId;
            csModel.IsShownOnView = IsShownOnView;
            csModel.IsShownOnRelationView = IsShownOnRelationView;
            csModel.IsCsActionButtonVisible = IsCsActionButtonVisible;
            csModel.CsActionId = CsActionId;
            csModel.OverridedCsActionName = OverridedCsActionName;
            csModel.AppViewSectionAspectColumnNo = AppViewSectionAspectColumnNo;
            csModel.AppViewSectionAspectOrder = AppViewSectionAspectOrder;
            csModel.IsActive = IsActive;
            // CreationDateTimeUtc is taken from the caller even when updating an existing record,
            // so passing DateTime.MinValue writes that value.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Marked modified after all writes and before the store call, as in the string
            // version.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // DisableCreateDataAddModel is the inverse of createCsDeviceDataRecords; IsNew is
                // cleared once the add has been awaited.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        #endregion

        /// <summary>
        /// Fills an existing model from one import row without storing it. Every field starts at an
        /// empty value; the row's fields are matched by name and converted by a type name. The
        /// related codes are then turned into ids, and all fields, including Id, are written before
        /// the model is marked modified. A field missing from the row still overwrites the model
        /// with its empty value, so a row without "Id" leaves the model with Guid.Empty.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {

            // These starting values are what the model receives for any field the row lacks, for
            // example false for IsActive and 0 for AppViewSectionAspectColumnNo.
            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsViewSectionCode = string.Empty;
            var localAppViewSectionCsConceptAspectCode = string.Empty;
            var localIsShownOnView = false;
            var localIsShownOnRelationView = false;
            var localIsCsActionButtonVisible = false;
            var localCsActionCode = string.Empty;
            var localOverridedCsActionName = string.Empty;
            var localAppViewSectionAspectColumnNo = 0;
            var localAppViewSectionAspectOrder = 0;
            var localIsActive = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            //Other Variables

            var populateCsViewSectionAspect = csModel as ICsViewSectionAspect;


            // A field name that appears twice in a row is applied twice, so the later value wins.
            foreach(var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // Matching is exact and case-sensitive; names not listed below fall through and
                // are ignored without error.
                switch(csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped returns object, and the cast unboxes it. A value of
                        // another type throws InvalidCastException here and stops the whole row.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The enum is named by its full string "CsEnums.CsDatabaseEnum", which is
                        // the name the conversion receives.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsViewSectionCode":
                        localCsViewSectionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AppViewSectionCsConceptAspectCode":
                        localAppViewSectionCsConceptAspectCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsShownOnView":
                        localIsShownOnView = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsShownOnRelationView":
                        localIsShownOnRelationView = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsCsActionButtonVisible":
                        localIsCsActionButtonVisible = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CsActionCode":
                        localCsActionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "OverridedCsActionName":
                        localOverridedCsActionName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AppViewSectionAspectColumnNo":
                        localAppViewSectionAspectColumnNo = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "AppViewSectionAspectOrder":
                        localAppViewSectionAspectOrder = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsActive":
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }
            
            Guid localCsConceptId;
            // Only when the row's Code equals CsCodes.CsConcept and the manager's DefaultInstance
            // type name equals it too is the row's own Id used as the related id. Otherwise the
            // concept code is looked up through a temporary CsConcept manager.
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else 
            {
                using(var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            
            Guid localCsViewSectionId;
            // The same test as for the concept, so when it holds, all four related ids receive the
            // row's own Id.
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewSectionId = localId;
            }
            else 
            {
                using(var localCsViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT))
                {
                    // Resolved by CsViewSection code; the id written back here is what
                    // ValidateAspectsAsync later requires to be non-empty.
                    localCsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), localCsViewSectionCode);
                }
            }
            
            Guid localAppViewSectionCsConceptAspectId;
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localAppViewSectionCsConceptAspectId = localId;
            }
            else 
            {
                using(var localAppViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    // The concept-aspect id resolved here is the one GetUiListNameAsync later
                    // loads for the caption.
                    localAppViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localAppViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localAppViewSectionCsConceptAspectCode);
                }
            }
            
            var localCsActionId = Guid.Empty;
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsActionId = localId;
            }
            else 
            {
                using(var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT))
                {
                    // A blank CsActionCode is still passed to the lookup; what id comes back for
                    // it is decided by GetRelatedIdFromCodeAsync.
                    localCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localCsActionCode);
                }
            }
            

            // The Id is overwritten too, so calling this on a stored model with a row that carries
            // a different Id re-keys the in-memory model.
            populateCsViewSectionAspect.Id = localId;
            populateCsViewSectionAspect.Code = localCode;
            populateCsViewSectionAspect.IntegrationCode = localIntegrationCode;
            populateCsViewSectionAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSectionAspect.CsConceptId = localCsConceptId;
            populateCsViewSectionAspect.CsViewSectionId = localCsViewSectionId;
            populateCsViewSectionAspect.AppViewSectionCsConceptAspectId = localAppViewSectionCsConceptAspectId;
            populateCsViewSectionAspect.IsShownOnView = localIsShownOnView;
            populateCsViewSectionAspect.IsShownOnRelationView = localIsShownOnRelationView;
            populateCsViewSectionAspect.IsCsActionButtonVisible = localIsCsActionButtonVisible;
            populateCsViewSectionAspect.CsActionId = localCsActionId;
            populateCsViewSectionAspect.OverridedCsActionName = localOverridedCsActionName;
            populateCsViewSectionAspect.AppViewSectionAspectColumnNo = localAppViewSectionAspectColumnNo;
            populateCsViewSectionAspect.AppViewSectionAspectOrder = localAppViewSectionAspectOrder;
            populateCsViewSectionAspect.IsActive = localIsActive;
            populateCsViewSectionAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSectionAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the model modified after all writes; storing it is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSectionAspect, utcNow);
        }

        /// <summary>
        /// Same population as the import-row version, but each field comes from its own string
        /// argument. The strings are converted through the context's CsModelHelper rather than
        /// through row fields, and all fields including Id are overwritten.
        /// AddOrUpdateByStringParametersAsync reaches this through the manager and passes the
        /// model's current Id as IdAsString.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsConceptCodeAsString = "",
			string CsViewSectionCodeAsString = "",
			string AppViewSectionCsConceptAspectCodeAsString = "",
			string IsShownOnViewAsString = "",
			string IsShownOnRelationViewAsString = "",
			string IsCsActionButtonVisibleAsString = "",
			string CsActionCodeAsString = "",
			string OverridedCsActionNameAsString = "",
			string AppViewSectionAspectColumnNoAsString = "",
			string AppViewSectionAspectOrderAsString = "",
			string IsActiveAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = "")
        {

            var localId = Guid.Empty;
            var localCode = CsLongString.Empty;
            var localIntegrationCode = CsLongString.Empty;
            var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            var localCsConceptCode = string.Empty;
            var localCsViewSectionCode = string.Empty;
            var localAppViewSectionCsConceptAspectCode = string.Empty;
            var localIsShownOnView = false;
            var localIsShownOnRelationView = false;
            var localIsCsActionButtonVisible = false;
            var localCsActionCode = string.Empty;
            var localOverridedCsActionName = string.Empty;
            var localAppViewSectionAspectColumnNo = 0;
            var localAppViewSectionAspectOrder = 0;
            var localIsActive = false;
            var localCreationDateTimeUtc = DateTime.MinValue;
            var localLastModifiedDateTimeUtc = DateTime.MinValue;

            //Other Variables

            var populateCsViewSectionAspect = csModel as ICsViewSectionAspect;


            // Each string is converted by a type name and unboxed. How blank or malformed text is
            // treated is up to GetValueTyped, and a value of the wrong type throws
            // InvalidCastException at the cast.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            // The enum arrives as text and is converted by its full type name before being
            // unboxed.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsViewSectionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewSectionCodeAsString);
            localAppViewSectionCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppViewSectionCsConceptAspectCodeAsString);
            localIsShownOnView = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsShownOnViewAsString);
            localIsShownOnRelationView = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsShownOnRelationViewAsString);
            localIsCsActionButtonVisible = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsCsActionButtonVisibleAsString);
            localCsActionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsActionCodeAsString);
            localOverridedCsActionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OverridedCsActionNameAsString);
            localAppViewSectionAspectColumnNo = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AppViewSectionAspectColumnNoAsString);
            localAppViewSectionAspectOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AppViewSectionAspectOrderAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            Guid localCsConceptId;
            // Same test as in the import version: only when both the Code and the manager's
            // default type name equal CsCodes.CsConcept is the model's own Id reused for the
            // related ids.
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else 
            {
                using(var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            
            Guid localCsViewSectionId;
            // The same test again; when it holds, CsViewSectionId and the two ids below also take
            // the model's own Id.
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewSectionId = localId;
            }
            else 
            {
                using(var localCsViewSectionIdCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT))
                {
                    localCsViewSectionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewSectionIdCsViewSectionCsActionManagerT, CsCodes.CsViewSection.ToString(), localCsViewSectionCode);
                }
            }
            
            Guid localAppViewSectionCsConceptAspectId;
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localAppViewSectionCsConceptAspectId = localId;
            }
            else 
            {
                using(var localAppViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    // Resolved through a temporary CsConceptAspect manager disposed at the end of
                    // the using block.
                    localAppViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localAppViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect.ToString(), localAppViewSectionCsConceptAspectCode);
                }
            }
            
            var localCsActionId = Guid.Empty;
            if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsActionId = localId;
            }
            else 
            {
                using(var localCsActionIdCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT))
                {
                    localCsActionId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsActionIdCsActionCsActionManagerT, CsCodes.CsAction.ToString(), localCsActionCode);
                }
            }
            

            // Writing Id last-in-line with the other fields means a caller that passes a blank
            // IdAsString gets whatever GetValueTyped makes of blank text for a Guid.
            populateCsViewSectionAspect.Id = localId;
            populateCsViewSectionAspect.Code = localCode;
            populateCsViewSectionAspect.IntegrationCode = localIntegrationCode;
            populateCsViewSectionAspect.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSectionAspect.CsConceptId = localCsConceptId;
            populateCsViewSectionAspect.CsViewSectionId = localCsViewSectionId;
            populateCsViewSectionAspect.AppViewSectionCsConceptAspectId = localAppViewSectionCsConceptAspectId;
            populateCsViewSectionAspect.IsShownOnView = localIsShownOnView;
            populateCsViewSectionAspect.IsShownOnRelationView = localIsShownOnRelationView;
            populateCsViewSectionAspect.IsCsActionButtonVisible = localIsCsActionButtonVisible;
            populateCsViewSectionAspect.CsActionId = localCsActionId;
            populateCsViewSectionAspect.OverridedCsActionName = localOverridedCsActionName;
            populateCsViewSectionAspect.AppViewSectionAspectColumnNo = localAppViewSectionAspectColumnNo;
            populateCsViewSectionAspect.AppViewSectionAspectOrder = localAppViewSectionAspectOrder;
            populateCsViewSectionAspect.IsActive = localIsActive;
            populateCsViewSectionAspect.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSectionAspect.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the model modified; no add or update happens here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSectionAspect, utcNow);
        }

        /// <summary>
        /// Reloads all four related records onto the model's Selected_ properties in a fixed order.
        /// It calls this class's methods directly, not the manager's, and each cast throws
        /// InvalidCastException for a model of another type.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsViewSectionAspect)csModel);
            await UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(csContext, (ICsViewSectionAspect)csModel);
            await UpdateAndGetSelected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(csContext, (ICsViewSectionAspect)csModel);
            await UpdateAndGetSelected_CsActionId_CsActionAsync(csContext, (ICsViewSectionAspect)csModel);
        }

        /// <summary>
        /// The using declaration keeps the temporary manager alive until the method ends, after the
        /// awaited load. The loaded concept is stored on the model and returned.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSectionAspect csModelT)
        {
            using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);

            csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);

            return csModelT.Selected_CsConceptId_CsConcept;
        }
        /// <summary>
        /// Loads the CsViewSection by the model's CsViewSectionId, stores it on the model and
        /// returns it.
        /// </summary>
        public async Task<CsViewSection> UpdateAndGetSelected_CsViewSectionId_CsViewSectionAsync(ICsContext csContext, ICsViewSectionAspect csModelT)
        {
            using var genericCsViewSectionCsActionManagerT = csContext.CsModelHelper.GetNewCsViewSectionCsActionManagerT(CastCsActionManagerT);

            csModelT.Selected_CsViewSectionId_CsViewSection = await genericCsViewSectionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsViewSectionId);

            return csModelT.Selected_CsViewSectionId_CsViewSection;
        }
        /// <summary>
        /// This is the lookup whose result supplies the caption in GetUiListNameAsync.
        /// </summary>
        public async Task<CsConceptAspect> UpdateAndGetSelected_AppViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsViewSectionAspect csModelT)
        {
            using var genericCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT);

            csModelT.Selected_AppViewSectionCsConceptAspectId_CsConceptAspect = await genericCsConceptAspectCsActionManagerT.GetModelTAsync(csContext, csModelT.AppViewSectionCsConceptAspectId);

            return csModelT.Selected_AppViewSectionCsConceptAspectId_CsConceptAspect;
        }
        /// <summary>
        /// Loads the CsAction by CsActionId; the result for an empty id depends on GetModelTAsync.
        /// </summary>
        public async Task<CsAction> UpdateAndGetSelected_CsActionId_CsActionAsync(ICsContext csContext, ICsViewSectionAspect csModelT)
        {
            using var genericCsActionCsActionManagerT = csContext.CsModelHelper.GetNewCsActionCsActionManagerT(CastCsActionManagerT);

            csModelT.Selected_CsActionId_CsAction = await genericCsActionCsActionManagerT.GetModelTAsync(csContext, csModelT.CsActionId);

            return csModelT.Selected_CsActionId_CsAction;
        }

        #endregion

        #region AccessPermissionMethods



        #endregion

        #region UtilityMethods


        #region ValidateAspectsMethods

        /// <summary>
        /// Validation runs only when the base validation has passed. The checks here then run in a
        /// fixed order, and each failure sets the message, clears ResultIsSuccessful and returns at
        /// once, so only the first failing rule is reported. The rules require a section and a
        /// table field, cap OverridedCsActionName at 255 characters, and bound the text length of
        /// the other fields.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base result replaces the incoming object, so later checks test and write the
            // base's result.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if(csValidationResult.ResultIsSuccessful)
            {
                // A hard cast: a model of another type throws InvalidCastException once the base
                // has passed.
                var csModelT = (CsViewSectionAspect)csModel;

                
    if(csValidationResult.ResultIsSuccessful)
    {
			// Guid.Empty means no section was chosen; this is checked before any length rule.
			if(csModelT .CsViewSectionId.Equals(Guid.Empty))
			{
				csValidationResult.ResultMessage = "Section Not Specified!" ;
				csValidationResult.ResultIsSuccessful = false;
				return csValidationResult;
			}
    }

    if(csValidationResult.ResultIsSuccessful)
    {
			// Same rule for the linked concept aspect, reported as "Table Field".
			if(csModelT .AppViewSectionCsConceptAspectId.Equals(Guid.Empty))
			{
				csValidationResult.ResultMessage = "Table Field Not Specified!" ;
				csValidationResult.ResultIsSuccessful = false;
				return csValidationResult;
			}
    }

if(csValidationResult.ResultIsSuccessful)
{
	if((csModelT.OverridedCsActionName ?? string.Empty).ToString().Length < 0)
	{
		csValidationResult.ResultMessage = "OverridedCsActionName Does not meet minimum number of characters!";
		csValidationResult.ResultIsSuccessful = false;
		return csValidationResult;
	}
}

if(csValidationResult.ResultIsSuccessful)
{
	// A null name counts as empty; a name of 256 characters fails here, one of 255 passes.
	if((csModelT.OverridedCsActionName ?? string.Empty).ToString().Length > 255)
	{
		csValidationResult.ResultMessage = "OverridedCsActionName exceeds the maximum number of characters allowed!";
		csValidationResult.ResultIsSuccessful = false;
		return csValidationResult;
	}
}

                
    if(csValidationResult.ResultIsSuccessful)
    {
        // Guid.ToString() gives the 36-character hyphenated form for any id, so the section's
        // length here is always 36.
        if(csModelT .CsViewSectionId.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Section Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // 36 is exactly the hyphenated Guid length, so this bound matches the text form used
        // above.
        if(csModelT .CsViewSectionId.ToString().Length > 36)
        {
            csValidationResult.ResultMessage = "Section exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .AppViewSectionCsConceptAspectId.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Table Field Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .AppViewSectionCsConceptAspectId.ToString().Length > 36)
        {
            csValidationResult.ResultMessage = "Table Field exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // bool.ToString() gives "True" (4 characters) or "False" (5), the lengths these two bounds
        // allow.
        if(csModelT .IsShownOnView.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Shown on View Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsShownOnView.ToString().Length > 5)
        {
            csValidationResult.ResultMessage = "Shown on View exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsShownOnRelationView.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Shown on Relation View Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsShownOnRelationView.ToString().Length > 5)
        {
            csValidationResult.ResultMessage = "Shown on Relation View exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsCsActionButtonVisible.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "IsCsActionButtonVisible Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsCsActionButtonVisible.ToString().Length > 5)
        {
            csValidationResult.ResultMessage = "IsCsActionButtonVisible exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // Unlike the section and table field, an empty CsActionId is not rejected; only the length
        // of its text form is bounded.
        if(csModelT .CsActionId.ToString().Length < 0)
        {
            csValidationResult.ResultMessage = "CsActionId Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .CsActionId.ToString().Length > 36)
        {
            csValidationResult.ResultMessage = "CsActionId exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // int.ToString() gives at least one character, "0" for zero, and at most 11, as in
        // -2147483648, so both bounds allow any column number.
        if(csModelT .AppViewSectionAspectColumnNo.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Column No Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .AppViewSectionAspectColumnNo.ToString().Length > 255)
        {
            csValidationResult.ResultMessage = "Column No exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // The same bounds apply to the order value, so any int passes them.
        if(csModelT .AppViewSectionAspectOrder.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Order Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .AppViewSectionAspectOrder.ToString().Length > 255)
        {
            csValidationResult.ResultMessage = "Order exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        if(csModelT .IsActive.ToString().Length < 1)
        {
            csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }

    if(csValidationResult.ResultIsSuccessful)
    {
        // A bool's text is at most 5 characters ("False"), so this bound is met by either value.
        if(csModelT .IsActive.ToString().Length > 5)
        {
            csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!" ;
            csValidationResult.ResultIsSuccessful = false;
            return csValidationResult;
        }
     }
				
            }

            // Returns the base's result object: unchanged if the base failed, else as left by the
            // checks above.
            return csValidationResult;
        }

        #endregion






        #endregion

    }
}
