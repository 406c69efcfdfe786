/*
 * Manages CsViewSection records on top of a shared action-manager base. It applies defaults,
 * queries the sections of a view, and builds, adds or updates sections from typed values, text
 * values or import rows. It also loads the related view, concept and concept-aspect records, and
 * validates fields. Most data calls go through CastCsActionManagerT, the base's CsActionManager
 * cast to the view-section interface. Related records arrive as codes and are turned into Ids by
 * GetRelatedIdFromCodeAsync, through short-lived managers from csContext.CsModelHelper that are
 * disposed after each lookup. The add-or-update paths decide whether a record is new, populate it,
 * call IndicateModificationAsync, then add or update it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Helpers;

namespace talretra.cs.core.net.CsActionManagerTShared 
{
    /// <summary>
    /// a ICsActionManagerT class that manages all model level entity behavior
    /// </summary>
    public class CsViewSectionCsActionManagerTShared : CsActionManagerTSharedBase<CsViewSection>
    {
        /// <summary>
        /// Runs the base defaults first, then checks the model and links it to a parent view. The
        /// persistenceCsDatabaseEnum, code and utcNow arguments are only handed on to the base call
        /// and are not read again here.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            // The as cast yields null instead of throwing when csModel is another model type, so
            // the single check below covers both a wrong type and an empty Id.
            var csViewSection = csModel as CsViewSection;

            // Throws CsBreakoutException in two cases. One is a model that is not a CsViewSection:
            // the null-conditional gives null, and null != true. The other is a section whose Id
            // is still empty after the base defaults ran. The message text names only the first
            // case.
            if (csViewSection?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csModel is not of type CsViewSection!");
            }

            // A parent that is not a CsView becomes null here, and the check below then skips it.
            var csView = parentCsModel as CsView;

            // CsViewId is set only from a CsView parent with a non-empty Id. A null parent,
            // another parent type or a parent with an empty Id leaves CsViewId as it was.
            if (csView?.IsIdNotEmpty() == true)
            {
                csViewSection.CsViewId = csView.Id;
            }

        }

        /// <summary>
        /// Returns AppViewSectionName as the list label, wrapped in an already completed task. The
        /// direct cast throws InvalidCastException for any model that is not a CsViewSection.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsViewSection)csModel).AppViewSectionName);
        }

        /// <summary>
        /// Loads the active sections of one view. The query selects every column of currentModel
        /// and adds two Where aspects: CsViewId equal to csViewId and IsActive equal to true.
        /// initSelectedAndUiProperties goes to the query constructor unchanged.
        /// </summary>
        public async Task<List<ICsViewSection>> GetModelsTByCsViewIdAsync(ICsContext csContext, Guid csViewId, bool initSelectedAndUiProperties)
        {
            // Entry and exit are logged through CsLogHelper with the WARNING type, the context's
            // IsDebugging flag, the class name and the method name.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewIdAsync), "ENTERED");

            ICsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, initSelectedAndUiProperties)
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*"))
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", nameof(CsViewSection.CsViewId), aspectValue: csViewId))
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", nameof(CsViewSection.IsActive), aspectValue: true))
                ;

            // The query is run by the view-section manager, not by this class, so paging, ordering
            // and how the aspects combine are decided there.
            var modelKeyAndModelTDictionary = await CastCsActionManagerT.GetModelsTByCsDataQueryAsync(csContext, csDataQuery);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelsTByCsViewIdAsync), "EXITING");

            // Cast<ICsViewSection> checks each element lazily and ToList forces that check here.
            // An element of another type therefore throws InvalidCastException inside this method
            // rather than later at the caller.
            return modelKeyAndModelTDictionary.Cast<ICsViewSection>().ToList();

        }

        /// <summary>
        /// Finds one section by view and section concept. Unlike GetModelsTByCsViewIdAsync, this
        /// query has no IsActive condition, so it can return an inactive section.
        /// </summary>
        public async Task<ICsViewSection> GetModelTByCsViewIdAndAppViewSectionCsConceptIdAsync(ICsContext csContext, Guid csViewId, Guid appViewSectionCsConceptId, bool initSelectedAndUiProperties)
        {

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelTByCsViewIdAndAppViewSectionCsConceptIdAsync), "ENTERED");

            // The second Where aspect filters on AppViewSectionCsConceptId, the section's own
            // concept, not on CsConceptId.
            ICsDataQuery csDataQuery = new CsDataQuery(CsEnums.CsDataQueryTypeEnum.Select, initSelectedAndUiProperties)
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Select, "currentModel", "*"))
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", nameof(CsViewSection.CsViewId), aspectValue: csViewId))
                .AddCsDataQueryAspect(new CsDataQueryAspect(CsEnums.CsDataQueryAspectTypeEnum.Where, "currentModel", nameof(CsViewSection.AppViewSectionCsConceptId), aspectValue: appViewSectionCsConceptId))
                ;

            // GetModelTByCsDataQueryAsync returns a single model. What happens with no match or
            // with several matches is decided by the manager that runs the query.
            var csViewSection = await CastCsActionManagerT.GetModelTByCsDataQueryAsync(csContext, csDataQuery);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelTByCsViewIdAndAppViewSectionCsConceptIdAsync), "EXITING");

            return csViewSection;
        }

        /// <summary>
        /// The base's CsActionManager is cast again on every access. If that manager does not
        /// implement ICsViewSectionCsActionManagerT, each use throws InvalidCastException.
        /// </summary>
        protected ICsViewSectionCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsViewSectionCsActionManagerT)CsActionManager;
            }
        }

        #region constructors

        /// <summary>
        /// The manager is handed to the base. CastCsActionManagerT reads it back from there through
        /// the base's CsActionManager.
        /// </summary>
        public CsViewSectionCsActionManagerTShared(ICsActionManager csActionManager)
            : base(csActionManager) { }

        #endregion

        #region CRUD methods
        /// <summary>
        /// create and populate a new instance of a PropertyType CsViewSectionEntity and populate with default values.
        /// </summary>
        /// <param name="csContext">.</param>
        /// <returns></returns>

        public async Task<CsViewSection> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsViewId, CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum, Guid CsViewSectionCsConceptId, int ViewSectionOrder, bool IsActive, bool IsMultiSelectionEnabled, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, string LayoutCsViewSectionRelationTClassName = null, string FilterCsDataManagerCsDataQueryKey = null, string ViewSectionName = null, Guid? FilterCsViewSectionCsConceptAspectId = null)
        {
            // Builds an unsaved section. The manager creates an instance for the default target
            // database with the given Id and Code, and each typed argument is then copied onto it.
            // Nothing is added to storage here, so callers persist the returned model themselves.
            var csModel =  await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            csModel.CsViewId = CsViewId;
            csModel.CsViewSectionTypeEnum = CsViewSectionTypeEnum;
            csModel.AppViewSectionCsConceptId = CsViewSectionCsConceptId;
            csModel.ViewSectionOrder = ViewSectionOrder;
            csModel.IsActive = IsActive;
            csModel.IsMultiSelectionEnabled = IsMultiSelectionEnabled;
            // Optional arguments left null fall back to empty values: CsLongString.Empty,
            // CsDatabaseEnum.Empty, Guid.Empty, DateTime.MinValue or string.Empty, depending on
            // the field.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            // A given PersistenceCsDatabaseEnum is stored on the model. Instance creation above
            // and ApplyDefaultsAsync below still receive
            // StaticDefaultTargetPersistenceCsDatabaseEnum.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.LayoutCsViewSectionRelationTClassName = LayoutCsViewSectionRelationTClassName ?? string.Empty;
            csModel.FilterCsDataManagerCsDataQueryKey = FilterCsDataManagerCsDataQueryKey ?? string.Empty;
            // The ViewSectionName argument fills AppViewSectionName, and CsViewSectionCsConceptId
            // above fills AppViewSectionCsConceptId. The parameter names and the property names
            // differ.
            csModel.AppViewSectionName = ViewSectionName ?? string.Empty;
            // The filter aspect Id goes into FilterAppViewSectionCsConceptAspect, the Guid
            // property that
            // UpdateAndGetSelected_FilterCsViewSectionCsConceptAspectId_CsConceptAspectAsync later
            // reads.
            csModel.FilterAppViewSectionCsConceptAspect = FilterCsViewSectionCsConceptAspectId ?? Guid.Empty;
            // Defaults run after every field has been copied, so they see the filled model and the
            // parent. Any field a default writes replaces the argument value set above.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // IndicateModificationAsync runs last, after the defaults, with the same utcNow the
            // instance was created with.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        /// <summary>
        /// Adds a section or updates an existing one, with every field given as text. It decides
        /// whether the record is new, fills the model through PopulateFromStringValuesAsync, and
        /// then adds or updates it in storage.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString="", string CodeAsString="", string IntegrationCodeAsString="", string CsViewCodeAsString="", string PersistenceCsDatabaseEnumAsString="", string CsConceptCodeAsString="", string CsViewSectionTypeEnumAsString="", string CsViewSectionCsConceptCodeAsString="", string LayoutCsViewSectionRelationTClassNameAsString="", string FilterCsViewSectionCsConceptAspectCodeAsString="", string FilterCsDataManagerCsDataQueryKeyAsString="", string ViewSectionNameAsString="", string ViewSectionOrderAsString="", string IsActiveAsString="", string IsMultiSelectionEnabledAsString="", string CreationDateTimeUtcAsString="", string LastModifiedDateTimeUtcAsString="", string IsNewAsString="")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // new Guid throws FormatException for other text that is not a Guid.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            string Code = CodeAsString;
            // Convert.ToBoolean accepts True or False in any letter case, with spaces around them.
            // Any other non-blank text throws FormatException. Blank or whitespace text leaves
            // IsNew null.
            bool? IsNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
            // An explicit IsNew skips the code lookup that decides new or existing. With IsNew
            // "false" the existing record is looked up by code below.
            bool isNew = IsNew ?? true;
            ICsViewSection csModel = null; 
            if (IsNew == null)
            {
                // With IsNew unknown, the record is looked up by Code. The false argument is
                // passed through unchanged.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                // A record counts as existing only when the lookup returns a model with a
                // non-empty Id. A null result or an empty Id makes it new.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // The new instance takes the parsed Id and the raw CodeAsString. A model found
                // above with an empty Id is dropped in favour of this instance.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // The model from this lookup is used without a null check. Callers that pass IsNew
                // as false must therefore supply a Code that exists.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Every field but Id is overwritten from text, including Code and both timestamps.
            // Blank inputs become the typed defaults chosen by GetValueTyped.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsViewCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, CsViewSectionTypeEnumAsString, CsViewSectionCsConceptCodeAsString, LayoutCsViewSectionRelationTClassNameAsString, FilterCsViewSectionCsConceptAspectCodeAsString, FilterCsDataManagerCsDataQueryKeyAsString, ViewSectionNameAsString, ViewSectionOrderAsString, IsActiveAsString, IsMultiSelectionEnabledAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // IndicateModificationAsync runs again with the same utcNow after population;
            // PopulateFromStringValuesAsync already calls it at its own end.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
                // createCsDeviceDataRecords is inverted into the option: true gives
                // DisableCreateDataAddModel false, and false gives true.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() {DisableCreateDataAddModel = !createCsDeviceDataRecords});
                // IsNew is cleared only after AddModelAsync returns. If the add throws, IsNew
                // stays as it was.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records go through UpdateModelAsync, with the same inversion applied to
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() {DisableCreateDataChangeModel = !createCsDeviceDataRecords});
            }
            // The same instance that was added or updated is returned.
            return csModel;
        }

		/// <summary>
		/// Typed counterpart of AddOrUpdateByStringParametersAsync. Related records are given by
		/// code and resolved to Ids here, then every field is assigned directly instead of being
		/// converted from text.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsViewCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsConceptCode, CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum, string CsViewSectionCsConceptCode, string LayoutCsViewSectionRelationTClassName, string FilterCsViewSectionCsConceptAspectCode, string FilterCsDataManagerCsDataQueryKey, string ViewSectionName, int ViewSectionOrder, bool IsActive, bool IsMultiSelectionEnabled, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsViewSection csModel = null;
            // Same decision rule as the text version. A null IsNew triggers a lookup by Code, and
            // the record counts as existing only when it is found with a non-empty Id.
            bool isNew = IsNew ?? true;
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew)
            {
                // A fresh instance is made only for new records. With IsNew false, the record is
                // looked up by code below.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsViewSection.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Each related Id starts as Guid.Empty and is replaced by whatever
            // GetRelatedIdFromCodeAsync returns for its code.
            Guid CsViewId = Guid.Empty;

            // A CsView manager is made for this one lookup from csContext.CsModelHelper, tied to
            // the view-section manager. The using block disposes it as soon as the lookup ends.
            using (var localCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                CsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewIdCsViewCsActionManagerT, CsCodes.CsView, CsViewCode);
            }

            Guid CsConceptId = Guid.Empty;

            // This CsConcept manager is disposed in finally, so it is released even when the
            // lookup throws. The null check skips Dispose when no manager was returned.
            var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, CsConceptCode);
            }
            finally
            {
                if (localCsConceptIdCsConceptCsActionManagerT != null)
                {
                    localCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }

            Guid CsViewSectionCsConceptId = Guid.Empty;

            // A second CsConcept manager is created for the section's own concept code. The
            // variable is reused, but the first manager was already disposed.
            localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try
            {
                // CsViewSectionCsConceptCode resolves to the Id stored as
                // AppViewSectionCsConceptId, which is kept separate from CsConceptId above.
                CsViewSectionCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, CsViewSectionCsConceptCode);
            }
            finally
            {
                if (localCsConceptIdCsConceptCsActionManagerT != null)
                {
                    localCsConceptIdCsConceptCsActionManagerT.Dispose();
                }
            }


            Guid FilterCsViewSectionCsConceptAspectId = Guid.Empty;

            // FilterCsViewSectionCsConceptAspectCode is resolved through a CsConceptAspect
            // manager. The result is stored in FilterAppViewSectionCsConceptAspect.
            using (var localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                FilterCsViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect, FilterCsViewSectionCsConceptAspectCode);
            }

            // All fields but the Id of a found record are assigned from the arguments, including
            // both timestamps, which replaces any values already on a found record.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsViewId = CsViewId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsConceptId = CsConceptId;
            csModel.CsViewSectionTypeEnum = CsViewSectionTypeEnum;
            csModel.AppViewSectionCsConceptId = CsViewSectionCsConceptId;
            csModel.LayoutCsViewSectionRelationTClassName = LayoutCsViewSectionRelationTClassName;
            csModel.FilterAppViewSectionCsConceptAspect = FilterCsViewSectionCsConceptAspectId;
            csModel.FilterCsDataManagerCsDataQueryKey = FilterCsDataManagerCsDataQueryKey;
            csModel.AppViewSectionName = ViewSectionName;
            csModel.ViewSectionOrder = ViewSectionOrder;
            csModel.IsActive = IsActive;
            csModel.IsMultiSelectionEnabled = IsMultiSelectionEnabled;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
			// Modification is indicated after every field has been assigned and before the add or
			// update, using the caller's utcNow.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			if (isNew)
            {
                // Add and update mirror the text version: the device-data option is the inverse of
                // createCsDeviceDataRecords, and IsNew is cleared after a successful add.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() {DisableCreateDataAddModel = !createCsDeviceDataRecords});
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() {DisableCreateDataChangeModel = !createCsDeviceDataRecords});                
            }
            return csModel;
                      
        }

        /// <summary>
        /// Fills a section from one import row. Each recognised column is converted to its typed
        /// local, the related codes are resolved to Ids, and all fields are then written onto the
        /// model in one block.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // Every local starts at an empty default. A column missing from the row leaves that
            // default on the model, not the model's earlier value.
            Guid localId = Guid.Empty; 
            CsLongString localCode = CsLongString.Empty; 
            CsLongString localIntegrationCode = CsLongString.Empty; 
            string localCsViewCode = string.Empty; 
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty; 
            string localCsConceptCode = string.Empty; 
            CsEnums.CsViewSectionTypeEnum localCsViewSectionTypeEnum = CsEnums.CsViewSectionTypeEnum.Empty; 
            string localCsViewSectionCsConceptCode = string.Empty; 
            string localLayoutCsViewSectionRelationTClassName = string.Empty; 
            string localFilterCsViewSectionCsConceptAspectCode = string.Empty; 
            string localFilterCsDataManagerCsDataQueryKey = string.Empty; 
            string localViewSectionName = string.Empty; 
            int localViewSectionOrder = 0; 
            bool localIsActive = false; 
            bool localIsMultiSelectionEnabled = false; 
            DateTime localCreationDateTimeUtc = DateTime.MinValue; 
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue; 
            
            // The as cast gives null for a model that is not an ICsViewSection. The assignments
            // below dereference the result, so such a model is required.
            var populateCsViewSection = csModel as ICsViewSection;

			// Columns are read in row order. If a field name appears twice, the later value wins,
			// because each case simply overwrites its local.
			for (int i = 0, iMax = csDataImportTableRow.Fields.Length; i < iMax; i++)
            {
                var field = csDataImportTableRow.Fields[i];
                // Field names are matched by exact, case-sensitive text. A column whose name has
                // no case here is ignored.
                switch (field.FieldNameAsString)
                {	
                    case "Id":
                        // GetValueTyped converts the field to the named type and returns an
                        // object, which the cast unboxes. A result of any other runtime type makes
                        // the cast throw InvalidCastException.
                        localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsViewCode":
                        localCsViewCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsViewSectionTypeEnum":
                        localCsViewSectionTypeEnum = (CsEnums.CsViewSectionTypeEnum)field.GetValueTyped(csContext, true, "CsEnums.CsViewSectionTypeEnum");
                        break;
                    case "CsViewSectionCsConceptCode":
                        localCsViewSectionCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "LayoutCsViewSectionRelationTClassName":
                        localLayoutCsViewSectionRelationTClassName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsViewSectionCsConceptAspectCode":
                        localFilterCsViewSectionCsConceptAspectCode = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "FilterCsDataManagerCsDataQueryKey":
                        localFilterCsDataManagerCsDataQueryKey = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "ViewSectionName":
                        localViewSectionName = (string)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "ViewSectionOrder":
                        // The int, bool and DateTime casts unbox value types, so GetValueTyped
                        // must return exactly that type and not null for these columns.
                        localViewSectionOrder = (int)field.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsActive":
                        localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsMultiSelectionEnabled":
                        localIsMultiSelectionEnabled = (bool)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }


            Guid localCsViewId = Guid.Empty; 
            // Special case: the row's Code equals CsCodes.CsConcept and the manager's
            // DefaultInstance runtime type name is also CsCodes.CsConcept. Then the view Id is the
            // row's own Id. Otherwise CsViewCode is resolved through a temporary CsView manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewId = localId;
            }
            else
            {
                using(var localCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
                {
                    localCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewIdCsViewCsActionManagerT, CsCodes.CsView, localCsViewCode);
                }
            }

            Guid localCsConceptId = Guid.Empty; 
            // The same two-part test is evaluated again for each related Id. When it holds, all
            // four related Ids equal the row's Id and no lookup runs.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
				// This CsConcept manager is disposed in finally, whether the lookup succeeds or
				// throws.
				var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
				try
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, localCsConceptCode);
                }
                finally
                {
                    if (localCsConceptIdCsConceptCsActionManagerT != null)
                    {
                        localCsConceptIdCsConceptCsActionManagerT.Dispose();
                    }
                }
            }

            Guid localCsViewSectionCsConceptId = Guid.Empty; 
            // The section concept reuses the CsConcept lookup but reads the other code column,
            // CsViewSectionCsConceptCode.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewSectionCsConceptId = localId;
            }
            else
            {
				var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
				try
                {
                    localCsViewSectionCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, localCsViewSectionCsConceptCode);
                }
                finally
                {
                    if (localCsConceptIdCsConceptCsActionManagerT != null)
                    {
                        localCsConceptIdCsConceptCsActionManagerT.Dispose();
                    }
                }
            }

            Guid localFilterCsViewSectionCsConceptAspectId = Guid.Empty; 
            // The filter aspect is resolved through a CsConceptAspect manager held by the using
            // block.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsViewSectionCsConceptAspectId = localId;
            }
            else
            {
                using(var localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect, localFilterCsViewSectionCsConceptAspectCode);
                }
            }


            // The row's Id replaces the model's Id. A row without an Id column therefore sets the
            // Id to Guid.Empty.
            populateCsViewSection.Id = localId;
            populateCsViewSection.Code = localCode;
            populateCsViewSection.IntegrationCode = localIntegrationCode;
            populateCsViewSection.CsViewId = localCsViewId;
            populateCsViewSection.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSection.CsConceptId = localCsConceptId;
            populateCsViewSection.CsViewSectionTypeEnum = localCsViewSectionTypeEnum;
            populateCsViewSection.AppViewSectionCsConceptId = localCsViewSectionCsConceptId;
            populateCsViewSection.LayoutCsViewSectionRelationTClassName = localLayoutCsViewSectionRelationTClassName;
            populateCsViewSection.FilterAppViewSectionCsConceptAspect = localFilterCsViewSectionCsConceptAspectId;
            populateCsViewSection.FilterCsDataManagerCsDataQueryKey = localFilterCsDataManagerCsDataQueryKey;
            populateCsViewSection.AppViewSectionName = localViewSectionName;
            populateCsViewSection.ViewSectionOrder = localViewSectionOrder;
            populateCsViewSection.IsActive = localIsActive;
            populateCsViewSection.IsMultiSelectionEnabled = localIsMultiSelectionEnabled;
            // Both timestamps come from the row as well. A row without them leaves
            // DateTime.MinValue on the model.
            populateCsViewSection.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSection.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Modification is indicated once all fields are on the model, with the caller's
            // utcNow.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSection, utcNow);
       }

        /// <summary>
        /// Fills a section from one string per field, in the same way as the import-row path.
        /// Resolution of related codes and the final assignment block are identical to that path.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsViewCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsConceptCodeAsString = "", string CsViewSectionTypeEnumAsString = "", string CsViewSectionCsConceptCodeAsString = "", string LayoutCsViewSectionRelationTClassNameAsString = "", string FilterCsViewSectionCsConceptAspectCodeAsString = "", string FilterCsDataManagerCsDataQueryKeyAsString = "", string ViewSectionNameAsString = "", string ViewSectionOrderAsString = "", string IsActiveAsString = "", string IsMultiSelectionEnabledAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // These initial values are overwritten by the conversions below before any of them is
            // read.
            Guid localId = Guid.Empty; 
            CsLongString localCode = CsLongString.Empty; 
            CsLongString localIntegrationCode = CsLongString.Empty; 
            string localCsViewCode = string.Empty; 
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty; 
            string localCsConceptCode = string.Empty; 
            CsEnums.CsViewSectionTypeEnum localCsViewSectionTypeEnum = CsEnums.CsViewSectionTypeEnum.Empty; 
            string localCsViewSectionCsConceptCode = string.Empty; 
            string localLayoutCsViewSectionRelationTClassName = string.Empty; 
            string localFilterCsViewSectionCsConceptAspectCode = string.Empty; 
            string localFilterCsDataManagerCsDataQueryKey = string.Empty; 
            string localViewSectionName = string.Empty; 
            int localViewSectionOrder = 0; 
            bool localIsActive = false; 
            bool localIsMultiSelectionEnabled = false; 
            DateTime localCreationDateTimeUtc = DateTime.MinValue; 
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue; 
            
            var populateCsViewSection = csModel as ICsViewSection;

            // Every argument is converted by csContext.CsModelHelper.GetValueTyped with a type
            // name. Unlike the import path, no field is skipped, so an omitted argument still
            // overwrites its field.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsViewCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsViewSectionTypeEnum = (CsEnums.CsViewSectionTypeEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsViewSectionTypeEnum", CsViewSectionTypeEnumAsString);
            localCsViewSectionCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsViewSectionCsConceptCodeAsString);
            localLayoutCsViewSectionRelationTClassName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LayoutCsViewSectionRelationTClassNameAsString);
            localFilterCsViewSectionCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsViewSectionCsConceptAspectCodeAsString);
            localFilterCsDataManagerCsDataQueryKey = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsDataManagerCsDataQueryKeyAsString);
            localViewSectionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ViewSectionNameAsString);
            // As with the import row, these casts unbox, so the helper must return an int, bool or
            // DateTime here.
            localViewSectionOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", ViewSectionOrderAsString);
            localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsMultiSelectionEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsMultiSelectionEnabledAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);



            Guid localCsViewId = Guid.Empty; 
            // Uses the same CsConcept special case as the import path: when it holds, each related
            // Id is the parsed Id instead of a lookup result.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewId = localId;
            }
            else
            {
                using(var localCsViewIdCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
                {
                    localCsViewId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsViewIdCsViewCsActionManagerT, CsCodes.CsView, localCsViewCode);
                }
            }

            Guid localCsConceptId = Guid.Empty; 
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
				var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
				try
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, localCsConceptCode);
                }
                finally
                {
                    if (localCsConceptIdCsConceptCsActionManagerT != null)
                    {
                        localCsConceptIdCsConceptCsActionManagerT.Dispose();
                    }
                }
            }

            Guid localCsViewSectionCsConceptId = Guid.Empty; 
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsViewSectionCsConceptId = localId;
            }
            else
            {
				var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
				try
                {
                    localCsViewSectionCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept, localCsViewSectionCsConceptCode);
                }
                finally
                {
                    if (localCsConceptIdCsConceptCsActionManagerT != null)
                    {
                        localCsConceptIdCsConceptCsActionManagerT.Dispose();
                    }
                }
            }

            Guid localFilterCsViewSectionCsConceptAspectId = Guid.Empty; 
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localFilterCsViewSectionCsConceptAspectId = localId;
            }
            else
            {
                using(var localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
                {
                    localFilterCsViewSectionCsConceptAspectId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localFilterCsViewSectionCsConceptAspectIdCsConceptAspectCsActionManagerT, CsCodes.CsConceptAspect, localFilterCsViewSectionCsConceptAspectCode);
                }
            }


            // The Id is written from IdAsString like any other field, so the model's current Id
            // survives only when the caller passes it back as text.
            populateCsViewSection.Id = localId;
            populateCsViewSection.Code = localCode;
            populateCsViewSection.IntegrationCode = localIntegrationCode;
            populateCsViewSection.CsViewId = localCsViewId;
            populateCsViewSection.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsViewSection.CsConceptId = localCsConceptId;
            populateCsViewSection.CsViewSectionTypeEnum = localCsViewSectionTypeEnum;
            populateCsViewSection.AppViewSectionCsConceptId = localCsViewSectionCsConceptId;
            populateCsViewSection.LayoutCsViewSectionRelationTClassName = localLayoutCsViewSectionRelationTClassName;
            populateCsViewSection.FilterAppViewSectionCsConceptAspect = localFilterCsViewSectionCsConceptAspectId;
            populateCsViewSection.FilterCsDataManagerCsDataQueryKey = localFilterCsDataManagerCsDataQueryKey;
            populateCsViewSection.AppViewSectionName = localViewSectionName;
            populateCsViewSection.ViewSectionOrder = localViewSectionOrder;
            populateCsViewSection.IsActive = localIsActive;
            populateCsViewSection.IsMultiSelectionEnabled = localIsMultiSelectionEnabled;
            populateCsViewSection.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsViewSection.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // IndicateModificationAsync runs once all fields are assigned.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsViewSection, utcNow);
        }
		



        #endregion
        #region UpdateAndGetSelectedProperties methods
        /// <summary>
        /// method to update and get all selected properties ICsConceptAspect CsConceptEntities on a model object via introspection.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csModel"></param>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The four loads run one after another, each awaited before the next starts. Each
            // direct cast throws InvalidCastException if csModel is not an ICsViewSection.
            await UpdateAndGetSelected_CsViewId_CsViewAsync(csContext, (ICsViewSection)csModel);
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsViewSection)csModel);
            await UpdateAndGetSelected_CsViewSectionCsConceptId_CsConceptAsync(csContext, (ICsViewSection)csModel);
            await UpdateAndGetSelected_FilterCsViewSectionCsConceptAspectId_CsConceptAspectAsync(csContext, (ICsViewSection)csModel);
        }

        #region CsView related entity update and get selected methods

        /// <summary>
        /// Loads the view named by CsViewId, stores it on Selected_CsViewId_CsView and returns that
        /// same value. The CsView manager is disposed when the using block ends, after the awaited
        /// load has finished.
        /// </summary>
        public async Task<CsView> UpdateAndGetSelected_CsViewId_CsViewAsync(ICsContext csContext, ICsViewSection csModelT)
        {
			using (var genericCsViewCsActionManagerT = csContext.CsModelHelper.GetNewCsViewCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsViewId_CsView = await genericCsViewCsActionManagerT.GetModelTAsync(csContext, csModelT.CsViewId, false);
                return csModelT.Selected_CsViewId_CsView;
            }
        }
        #endregion
        #region CsConcept related entity update and get selected methods

        /// <summary>
        /// Loads the concept named by CsConceptId into Selected_CsConceptId_CsConcept through a
        /// temporary CsConcept manager, and returns it.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSection csModelT)
        {
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }
        #endregion
        #region CsConcept related entity update and get selected methods

        /// <summary>
        /// Loads the section's own concept into Selected_AppViewSectionCsConceptId_CsConcept, using
        /// a separate temporary CsConcept manager.
        /// </summary>
        public async Task<CsConcept> UpdateAndGetSelected_CsViewSectionCsConceptId_CsConceptAsync(ICsContext csContext, ICsViewSection csModelT)
        {
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // Uses AppViewSectionCsConceptId, which is distinct from CsConceptId above.
                csModelT.Selected_AppViewSectionCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.AppViewSectionCsConceptId, false);
                return csModelT.Selected_AppViewSectionCsConceptId_CsConcept;
            }
        }
        #endregion
        #region CsConceptAspect related entity update and get selected methods

        /// <summary>
        /// Loads the filter aspect through a temporary CsConceptAspect manager that is disposed
        /// after the load.
        /// </summary>
        public async Task<CsConceptAspect> UpdateAndGetSelected_FilterCsViewSectionCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsViewSection csModelT)
        {
			using (var genericCsConceptAspectCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptAspectCsActionManagerT(CastCsActionManagerT))
            {
                // The lookup key is the Guid property FilterAppViewSectionCsConceptAspect, and the
                // loaded record goes to the matching Selected_ property.
                csModelT.Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect = await genericCsConceptAspectCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterAppViewSectionCsConceptAspect, false);
                return csModelT.Selected_FilterAppViewSectionCsConceptAspect_CsConceptAspect;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Validates the aspect property set of the CsModel.
        /// </summary>
        /// <param name="csContext"></param>
        /// <param name="csModel"></param>
        /// <param name="csValidationResult"></param>
        /// <returns></returns>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base checks run first and their result object is reused. The section rules are
            // skipped entirely when the base has already failed.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                // The direct cast throws InvalidCastException for another model type. It is
                // reached only after the base checks pass.
                ICsViewSection cs = (CsViewSection)csModel;

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Checks stop at the first failure: the message is written, ResultIsSuccessful
                    // is set to false and the same result is returned. At most one section message
                    // is reported, and the order of the checks decides which one.
                    if (cs.CsViewId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "View Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // The Empty member of CsViewSectionTypeEnum counts as not specified.
                    if (cs.CsViewSectionTypeEnum.Equals(CsEnums.CsViewSectionTypeEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "View Section Type Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // The concept required here is AppViewSectionCsConceptId. CsConceptId has no
                    // rule in this method.
                    if (cs.AppViewSectionCsConceptId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Concept Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if ((cs.LayoutCsViewSectionRelationTClassName ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "LayoutCsViewSectionRelationTClassName Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Null text is treated as empty before the length test, so only text longer
                    // than 255 characters fails. A 256-character class name is rejected, and 255
                    // characters pass.
                    if ((cs.LayoutCsViewSectionRelationTClassName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "LayoutCsViewSectionRelationTClassName exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if ((cs.FilterCsDataManagerCsDataQueryKey ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Filter CsDataManager CsDataQuery Key Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if ((cs.FilterCsDataManagerCsDataQueryKey ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Filter CsDataManager CsDataQuery Key exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if ((cs.AppViewSectionName ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Section Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Section names follow the same limit: 255 characters pass and 256 fail.
                    if ((cs.AppViewSectionName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Section Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() gives the hyphenated form of 32 hex digits plus 4 hyphens,
                    // which is 36 characters. That is the limit used by these Guid checks.
                    if (cs.CsViewId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "View Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.CsViewId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "View exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Enum ToString gives the member name, or the number when the value has no
                    // named member. The text must be 1 to 255 characters long.
                    if (cs.CsViewSectionTypeEnum.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "View Section Type Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.CsViewSectionTypeEnum.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "View Section Type exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.AppViewSectionCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.AppViewSectionCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.FilterAppViewSectionCsConceptAspect.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Filter Concept Aspect Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.FilterAppViewSectionCsConceptAspect.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Filter Concept Aspect exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // ViewSectionOrder is measured as decimal text. For example, 7 gives 1
                    // character and -2147483648 gives 11.
                    if (cs.ViewSectionOrder.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "View Section Order Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.ViewSectionOrder.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "View Section Order exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    // Booleans become True, 4 characters, or False, 5 characters, which are set
                    // against the range of 1 to 5.
                    if (cs.IsActive.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.IsActive.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.IsMultiSelectionEnabled.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsMultiSelectionEnabled Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if(csValidationResult.ResultIsSuccessful)
                {
                    if (cs.IsMultiSelectionEnabled.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsMultiSelectionEnabled exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // Reached when every check passed or when the base had already failed. In both cases
            // the result object from the base is returned.
            return csValidationResult;
        }
    }
}
