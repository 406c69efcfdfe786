/*
 * Builds, fills, stores and validates CsView records. All work goes through the action manager
 * cast to ICsViewCsActionManagerT. A record starts from GetNewTWithoutRequiredAspectsAsync, or
 * from a lookup by Code, and then takes its fields from typed arguments, from parsed strings or
 * from an import table row. Concept codes become Ids through a short-lived concept action manager
 * that is created and disposed for each lookup. The add-or-update methods pick add or update from
 * an explicit IsNew value or from the Code lookup, then call IndicateModificationAsync before
 * AddModelAsync or UpdateModelAsync. ValidateAspectsAsync runs the base checks first and stops at
 * the first field rule that fails.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

// aspect
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Holds no fields of its own, so every method reaches shared state only through the action
    /// manager given to the base constructor and read back as CsActionManager.
    /// </summary>
    public class CsViewCsActionManagerTShared : CsActionManagerTSharedBase<CsView>
    {
        #region "Casting"

        /// <summary>
        /// Uses the view's AppViewName as the list name and wraps it in an already completed task,
        /// so no work is awaited. The argument must be a CsView: the `as` cast gives null for any
        /// other type, and reading AppViewName on that null throws NullReferenceException.
        /// </summary>
        public override Task<String> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)  // TAsync
        {
            // CsActionManagerTShared
            var lastFieldNameInFirstRow = (csModel as CsView).AppViewName;
            return Task.FromResult<String>(lastFieldNameInFirstRow);
        }


        // this should almost be a static extension somehow...
        // Must inherit CsActionManagerTShared<CsModel>
        protected ICsViewCsActionManagerT CastCsActionManagerT // Cast must appear 
        {
            // Casts again on every read rather than caching, so it always follows the current
            // CsActionManager. If that manager does not implement ICsViewCsActionManagerT, every
            // read throws InvalidCastException. Every method below depends on this property.
            get {  return (ICsViewCsActionManagerT)this.CsActionManager; }
        }

        #endregion

        #region "Aspect Specific.."

        /// <summary>
        /// Does nothing beyond handing the manager to the base class; all later behaviour depends
        /// on that manager implementing ICsViewCsActionManagerT.
        /// </summary>
        public CsViewCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

        /// <summary>
        /// Builds an unsaved view in four steps: a bare model from the factory, the required view
        /// fields from the non-nullable parameters, the optional ones with empty fallbacks, then
        /// ApplyDefaultsAsync and IndicateModificationAsync. It calls neither AddModelAsync nor
        /// UpdateModelAsync, so the caller must store the result. Required and optional parameters
        /// are matched by position before the named optional block, so reordering them silently
        /// swaps values of the same type.
        /// </summary>
        public async Task<CsView> GetNewTAsync(
                    ICsContext csContext,
                    ICsModel parentCsModel,
                    Boolean createCsDeviceDataRecords, 
                    DateTime? utcNow,


                    CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum,
                    Guid PrimaryCsConceptId,
                    String AppNavigationName,
                    String AppViewName,
                    String AppMultipleViewName,
                    Boolean IsPreGeneratedView,
                    Boolean IsDynamicView,
                    Boolean IsInitialView,
                    Boolean IsPostLoginView,
                    Boolean IsAppBarAvailable,
                    Boolean IsAppMenuAvailable,
                    Boolean IsLoginRequiredToAccess,
                    Boolean IsActive,


                    // base
                    CsLongString? Code = null,
                    CsLongString? IntegrationCode = null,
                    // stack/override
                    Guid? Id = null,
                    Guid? CsConceptId = null,
                    CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
                    DateTime? CreationDateTimeUtc = null,
                    DateTime? LastModifiedDateTimeUtc = null,
                    // stack
                    // aspect
                    String? AppViewBackgroundImageUrl = null
             // this will break with the ordered parameters below if they are wrong
        )
        {
            // Id and Code are not assigned in the lines below; they reach the model only through
            // this factory call and, for Code, the later ApplyDefaultsAsync call. A null Id is
            // passed through unchanged, so the factory decides what a missing Id becomes.
            var csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                                        csContext,
                                        CsView.StaticDefaultTargetPersistenceCsDatabaseEnum,
                                        parentCsModel,
                                        Id,
                                        Code,
                                        utcNow
                                        );
            // This is a test to explore different groupings of functions to reduce noise in the developer stream
            // no optional parameters..
            // maintaining a similar order as defined in fields
            // omittissions.. none
            csModel.CsUiMaxWidthEnum = CsUiMaxWidthEnum;
            // Takes the concept Id as a Guid directly; no code-to-Id lookup happens here, unlike
            // in AddOrUpdateByParametersAsync.
            csModel.PrimaryCsConceptId = PrimaryCsConceptId;
            csModel.AppNavigationName = AppNavigationName;
            csModel.AppViewName = AppViewName;
            csModel.AppMultipleViewName = AppMultipleViewName;
            csModel.IsPreGeneratedView = IsPreGeneratedView;
            csModel.IsDynamicView = IsDynamicView;
            csModel.IsInitialView = IsInitialView;
            csModel.IsPostLoginView = IsPostLoginView;
            csModel.IsAppBarAvailable = IsAppBarAvailable;
            csModel.IsAppMenuAvailable = IsAppMenuAvailable;
            csModel.IsLoginRequiredToAccess = IsLoginRequiredToAccess;
            csModel.IsActive = IsActive;

            // Each omitted optional argument falls back to an empty value. For example, calling
            // without CsConceptId stores Guid.Empty, and calling without either timestamp stores
            // DateTime.MinValue in both.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;; 
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsEnums.CsDatabaseEnum.Empty;;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;; 
            
            // A missing background URL becomes an empty string rather than null, so later length
            // checks see length 0.
            csModel.AppViewBackgroundImageUrl = AppViewBackgroundImageUrl ?? String.Empty;; 

            // Runs only after every explicit value is on the model, and receives the same target
            // database enum, Code and parentCsModel as the factory call. Any defaults it applies
            // therefore see the caller's values already in place.
            await this.CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsView.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Runs last, after the defaults, so the modification marking covers the final state of
            // the new model.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }        
        
                    
        /// <summary>
        /// Adds or updates a view from string values. It decides between add and update, fills
        /// every field through PopulateFromStringValuesAsync, marks the model modified and then
        /// stores it with AddModelAsync or UpdateModelAsync. All arguments after utcNow default to
        /// empty strings, and blank values are handed to the conversion helper as they are.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, 
                                                                ICsModel parentCsModel, 
                                                                Boolean createCsDeviceDataRecords, 
                                                                DateTime? utcNow,
                                                                    String IdAsString = "", 
            /* 4*/                                                 String CodeAsString = "",
                                                                    String IntegrationCodeAsString = "", 
                                                                    String CsConceptCodeAsString = "", 
                                                                    String CsUiMaxWidthEnumAsString = "",
                                                                    String PersistenceCsDatabaseEnumAsString = "", 
                                                                    String PrimaryCsConceptCodeAsString = "", 
                                                                    String AppNavigationNameAsString = "", 
                                                                    String AppViewNameAsString = "",
                                                                    String AppMultipleViewNameAsString = "", 
                                                                    String AppViewBackgroundImageUrlAsString = "", 
                                                                    String IsPreGeneratedViewAsString = "",
            /*20*/                                                  String IsDynamicViewAsString = "", 
                                                                    String IsInitialViewAsString = "", 
                                                                    String IsPostLoginViewAsString = "", 
                                                                    String IsAppBarAvailableAsString = "", 
                                                                    String IsAppMenuAvailableAsString = "",
                                                                    String IsLoginRequiredToAccessAsString = "", 
                                                                    String IsActiveAsString = "", 
                                                                    String CreationDateTimeUtcAsString = "", 
                                                                    String LastModifiedDateTimeUtcAsString = "", 
                                                                    String IsNewAsString = "")  // TAsync
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated;
            // a malformed value throws FormatException here, before any lookup.
            Guid Id = String.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code stays as the raw string and serves both as the lookup key and as the factory's
            // Code argument.
            String Code = CodeAsString;

            ICsView csModel = null;
            // Convert.ToBoolean accepts only "true" or "false" in any letter case, with optional
            // surrounding whitespace; text such as "1" or "yes" throws FormatException. A blank
            // IsNewAsString gives null, which sends control into the Code lookup below.
            var isNew = !String.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : default(Boolean?); 
            // The lookup runs only when no IsNew value was given. For example, if a stored record
            // with Code "X" has a non-empty Id, isNew becomes false and that found model is reused
            // below without a second lookup.
            if (isNew == null)
            { 
                // cannot update an item by code that doesnt exist
                
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code); 
                
                // an incremental save is possible if the client can become aware of the codes/Id combo as an update, by way of alternate messages. 
                isNew = (csModel == null || csModel.Id == Guid.Empty); 
            }

            // On add, any model found by the lookup is discarded, and the factory builds a fresh
            // one from the parsed Id and the raw Code.
            if (isNew==true)
            {
                csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                                        csContext,
                                        CsView.StaticDefaultTargetPersistenceCsDatabaseEnum,
                                        parentCsModel,
                                        Id,
                                        Code,
                                        utcNow
                                        );
            }
            else if (csModel == null)
            {
                // This branch is reached only when IsNewAsString parsed to false, because the
                // lookup path never leaves csModel null with isNew false. If no record has this
                // Code, csModel stays null and the csModel.Id read in the populate call throws
                // NullReferenceException.
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }


            /* Strings Values must be applied prior then all others */
                                                
            await this.CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow,      csModel.Id.ToString(), 
                                                                                            CodeAsString, 
                                                                                            IntegrationCodeAsString, 
                                                                                            CsConceptCodeAsString, 
                                                                                            CsUiMaxWidthEnumAsString,
                                                                                            PersistenceCsDatabaseEnumAsString, 
                                                                                            PrimaryCsConceptCodeAsString, 
                                                                                            AppNavigationNameAsString, 
                                                                                            AppViewNameAsString,
                                                                                            AppMultipleViewNameAsString,
                                                                                            AppViewBackgroundImageUrlAsString,
                                                                                            IsPreGeneratedViewAsString,
                                                                                            IsDynamicViewAsString, 
                                                                                            IsInitialViewAsString, 
                                                                                            IsPostLoginViewAsString, 
                                                                                            IsAppBarAvailableAsString, 
                                                                                            IsAppMenuAvailableAsString,
                                                                                            IsLoginRequiredToAccessAsString, 
                                                                                            IsActiveAsString, 
                                                                                            CreationDateTimeUtcAsString, 
                                                                                            LastModifiedDateTimeUtcAsString, 
                                                                                            IsNewAsString);
            // IndicateModificationAsync must be in the CRUD methods or its hard to manage when applied because of ordering, so adding it here
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
                                                                                            

            // The populate call above was given csModel.Id rather than IdAsString, so an update
            // keeps the stored record's Id and an add keeps the factory's Id. The device-data flag
            // is inverted here: createCsDeviceDataRecords false sets DisableCreateDataChangeModel
            // true.
            if (isNew!=true)
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            } else {
                // Add uses the same inversion of createCsDeviceDataRecords, placed on
                // DisableCreateDataAddModel.
                await this.CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                
                // Cleared only after AddModelAsync returns, so the returned model reads as stored.
                // If AddModelAsync throws, the exception propagates and IsNew keeps the value it
                // had.
                csModel.IsNew = false; // no longer new
            }
            
            // Returns the same instance that was populated and saved, whether it came from the
            // lookup or from the factory.
            return csModel;
        }
        
        
        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync. It resolves the two concept
        /// codes to Ids itself and assigns every property directly instead of going through
        /// PopulateFromStringValuesAsync. The add-or-update decision, the modification marking and
        /// the save follow the same order as the string version.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, 
                                                                ICsModel parentCsModel, 
                                                                Boolean createCsDeviceDataRecords, 
                                                                DateTime? utcNow,
                                                        Guid Id, 
                                    /* 5*/               CsLongString Code, 
                                                        CsLongString IntegrationCode, 
                                                        String CsConceptCode, 
                                                        CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum,
                                    /*10*/               CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,  // missing constructor from string
                                                        String PrimaryCsConceptCode, 
                                                        String AppNavigationName, 
                                                        String AppViewName,
                                                        String AppMultipleViewName, 
                                                        String AppViewBackgroundImageUrl, 
                                                        Boolean IsPreGeneratedView,
                                                        Boolean IsDynamicView, 
                                                        Boolean IsInitialView, 
                                                        Boolean IsPostLoginView, 
                                    /*20*/               Boolean IsAppBarAvailable, 
                                                        Boolean IsAppMenuAvailable,
                                                        Boolean IsLoginRequiredToAccess, 
                                                        Boolean IsActive, 
                                                        DateTime CreationDateTimeUtc, 
                                                        DateTime LastModifiedDateTimeUtc, 
                                                        Boolean? IsNew)
        {

            // Stays null until the Code lookup or the factory fills it.
            ICsView csModel = null;

            // The true fallback is replaced by the Code lookup whenever IsNew is null, so only an
            // explicit true skips the lookup.
            var isNew = (IsNew == null ? true : IsNew);
            // An explicit IsNew skips this lookup. With false, the model is fetched in the else-if
            // branch below; with true, a new one is built.
            if (IsNew == null)
                {
                    // A model found here is reused for the update; a model whose Id is Guid.Empty
                    // counts as not found, so it is replaced by a new one.
                    csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                    isNew = (csModel == null || csModel.Id == Guid.Empty);
                }
            

            if (isNew == true) {
                // The Id and Code given to the factory are also assigned again below, so the
                // values on the saved model are the parameters themselves.
                csModel = await this.CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                                            csContext,
                                            CsView.StaticDefaultTargetPersistenceCsDatabaseEnum,
                                            parentCsModel,
                                            Id,
                                            Code,
                                            utcNow
                                            );
            }
            else if (csModel == null)
            {
                // Reached only when IsNew was explicitly false. If no record has this Code,
                // csModel stays null and the first property assignment below throws
                // NullReferenceException.
                csModel = await this.CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }
            
            
            // Both concept lookups run before any property is written, so an exception in either
            // leaves the model as loaded or created. Each lookup gets its own concept action
            // manager built from the current one, and `using` disposes it before the next one is
            // made.
            Guid CsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                // CsCodes.CsConcept.ToString() serves as the related type key, and CsConceptCode
                // is the code to resolve within that type.
                CsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            // Same pattern for the primary concept, with a separate manager instance whose
            // lifetime ends at the closing brace.
            Guid PrimaryCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                PrimaryCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), PrimaryCsConceptCode);
            }

            
            // Id is assigned only to a new record; an update keeps the Id of the record found by
            // Code.
            if (isNew == true) csModel.Id = Id;
            // Every remaining property is overwritten from the parameters, including both
            // timestamps. On update, nothing but the Id is kept from the stored record, so a
            // caller must pass all current values to change just one.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode; 
            csModel.CsConceptId = CsConceptId;
            csModel.CsUiMaxWidthEnum = CsUiMaxWidthEnum;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.PrimaryCsConceptId = PrimaryCsConceptId;
            csModel.AppNavigationName = AppNavigationName;
            csModel.AppViewName = AppViewName;
            csModel.AppMultipleViewName = AppMultipleViewName;
            csModel.AppViewBackgroundImageUrl = AppViewBackgroundImageUrl;
            csModel.IsPreGeneratedView = IsPreGeneratedView;
            csModel.IsDynamicView = IsDynamicView;
            csModel.IsInitialView = IsInitialView;
            csModel.IsPostLoginView = IsPostLoginView;
            csModel.IsAppBarAvailable = IsAppBarAvailable;
            csModel.IsAppMenuAvailable = IsAppMenuAvailable;
            csModel.IsLoginRequiredToAccess = IsLoginRequiredToAccess;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Marks the model after all assignments and before the save, the same position it
            // takes in the string version.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            if (isNew==true)
            {
                // createCsDeviceDataRecords true gives DisableCreateDataAddModel false; false
                // disables it.
                await this.CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                
                // Reset after a successful add so the returned model is not treated as new again.
                csModel.IsNew = false; // no longer new
            } else {
                // The update path applies the same inversion to DisableCreateDataChangeModel.
                await this.CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }
                // Returns the instance that was written and stored.
                return csModel;
        }
        
        

        /// <summary>
        /// Fills a view from one import row. Fields are matched by column name, the two concept
        /// codes are resolved to Ids, every view property is overwritten, and the model is marked
        /// modified. Nothing is saved here; the caller must call AddModelAsync or UpdateModelAsync
        /// afterwards.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // These starting values are what a column missing from the row leaves on the model.
            // For example, a row without IsActive stores false, and a row without
            // CreationDateTimeUtc stores DateTime.MinValue.
            Guid localId = Guid.Empty;
            CsLongString         localCode = CsLongString.Empty;
            CsLongString         localIntegrationCode = CsLongString.Empty;
            String         relatedCsConceptCode = String.Empty;
            CsEnums.CsUiMaxWidthEnum         localCsUiMaxWidthEnum = CsEnums.CsUiMaxWidthEnum.Empty;
            CsEnums.CsDatabaseEnum         localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String         relatedPrimaryCsConceptCode = String.Empty;
            String         localAppNavigationName = String.Empty;
            String         localAppViewName = String.Empty;
            String         localAppMultipleViewName = String.Empty;
            String         localAppViewBackgroundImageUrl = String.Empty;
            Boolean         localIsPreGeneratedView = false;
            Boolean         localIsDynamicView = false;
            Boolean         localIsInitialView = false;
            Boolean         localIsPostLoginView = false;
            Boolean         localIsAppBarAvailable = false;
            Boolean         localIsAppMenuAvailable = false;
            Boolean         localIsLoginRequiredToAccess = false;
            Boolean         localIsActive = false;
            DateTime         localCreationDateTimeUtc = DateTime.MinValue;
            DateTime         localLastModifiedDateTimeUtc = DateTime.MinValue;

            // With the `as` cast, a model that is not an ICsView gives null. That only fails at
            // the first assignment further down, after the field loop and both concept lookups
            // have already run.
            var populateCsView =  csModel as ICsView;

            // Fields are read in row order, so if a name appears twice the later field's value
            // wins.
            for (var i = 0; i < csDataImportTableRow.Fields.Length; i++) {
                var csDataImportTableRowField = csDataImportTableRow.Fields[i];
                // The switch compares names exactly and case-sensitively, and has no default
                // branch. A column named "id" or any unknown column is therefore skipped silently.
                switch (csDataImportTableRowField.FieldNameAsString) {
                    // Each cast unboxes the object returned by GetValueTyped, so the helper must
                    // return exactly that type for the given type name; a different boxed type
                    // throws InvalidCastException.
                    case "Id": localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid"); break;
                    
                    case "Code": localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString"); break;
                    
                    case "IntegrationCode": localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString"); break;
                    
                    
                    // Concept codes are kept as text here and turned into Ids only after the whole
                    // row has been read.
                    case "CsConceptCode": relatedCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "CsUiMaxWidthEnum": localCsUiMaxWidthEnum = (CsEnums.CsUiMaxWidthEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsUiMaxWidthEnum"); break;
                    
                    case "PersistenceCsDatabaseEnum": localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); break;
                    
                    case "PrimaryCsConceptCode": relatedPrimaryCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "AppNavigationName": localAppNavigationName = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "AppViewName": localAppViewName = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "AppMultipleViewName": localAppMultipleViewName = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "AppViewBackgroundImageUrl": localAppViewBackgroundImageUrl = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    
                    case "IsPreGeneratedView": localIsPreGeneratedView = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsDynamicView": localIsDynamicView = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsInitialView": localIsInitialView = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsPostLoginView": localIsPostLoginView = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsAppBarAvailable": localIsAppBarAvailable = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsAppMenuAvailable": localIsAppMenuAvailable = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsLoginRequiredToAccess": localIsLoginRequiredToAccess = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "IsActive": localIsActive = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    
                    case "CreationDateTimeUtc": localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); break;
                    
                    case "LastModifiedDateTimeUtc": localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime"); break;
                    
                    
                }
            }

            // The self case below can only be tested once both Code and Id are known, which is why
            // concept resolution waits until after the loop.
            Guid relatedCsConceptId = Guid.Empty;
            // When the row's Code and the manager's default instance type name both equal
            // CsCodes.CsConcept, the row's own Id becomes the related Id and no lookup is done.
            // Otherwise the code is resolved through a concept manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) 
            {
                // the state of this could overflow with switching...
                relatedCsConceptId = localId; // CastCsActionManagerT.GetNewTWithoutRequiredAspects?? runs into a wall;
            } else {
                // The concept code is looked up through a fresh concept action manager, which is
                // disposed as soon as the Id is returned.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                    relatedCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), relatedCsConceptCode);
                }
            }

             // Repeats the same self test for the primary concept, so in the self case both
             // related Ids equal the row's Id.
             Guid relatedPrimaryCsConceptId = Guid.Empty;
            // The condition is evaluated a second time; neither value it reads changes between the
            // two tests.
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) 
            {
                // the state of this could overflow with switching...
                relatedPrimaryCsConceptId = localId; // CastCsActionManagerT.GetNewTWithoutRequiredAspects?? runs into a wall;
            } else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                    // Resolves the primary concept code with its own short-lived manager, separate
                    // from the one used for CsConceptId.
                    relatedPrimaryCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), relatedPrimaryCsConceptCode);
                }
            }

            
            // Every property is written, including Id, so columns missing from the row overwrite
            // existing values with the defaults set at the top.
            populateCsView.Id = localId;
            populateCsView.Code = localCode;
            populateCsView.IntegrationCode = localIntegrationCode;
            populateCsView.CsConceptId = relatedCsConceptId;
            populateCsView.CsUiMaxWidthEnum = localCsUiMaxWidthEnum;
            populateCsView.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsView.PrimaryCsConceptId = relatedPrimaryCsConceptId;
            populateCsView.AppNavigationName = localAppNavigationName;
            populateCsView.AppViewName = localAppViewName;
            populateCsView.AppMultipleViewName = localAppMultipleViewName;
            populateCsView.AppViewBackgroundImageUrl = localAppViewBackgroundImageUrl;
            populateCsView.IsPreGeneratedView = localIsPreGeneratedView;
            populateCsView.IsDynamicView = localIsDynamicView;
            populateCsView.IsInitialView = localIsInitialView;
            populateCsView.IsPostLoginView = localIsPostLoginView;
            populateCsView.IsAppBarAvailable = localIsAppBarAvailable;
            populateCsView.IsAppMenuAvailable = localIsAppMenuAvailable;
            populateCsView.IsLoginRequiredToAccess = localIsLoginRequiredToAccess;
            populateCsView.IsActive = localIsActive;
            populateCsView.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsView.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Runs after every field is set, so the modification marking reflects the imported
            // values.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsView, utcNow);
        }
        
        

        /// <summary>
        /// Same write-back as the import row version, but each value arrives as a separate string
        /// and is converted by CsModelHelper.GetValueTyped. Each conversion gets a type name, and
        /// the result is unboxed to the property type. Concept codes are resolved through the same
        /// self-or-lookup rule, then every view property is overwritten and the model is marked
        /// modified.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, String IdAsString = "", 
                        String CodeAsString = "", 
        /* 4*/          String IntegrationCodeAsString = "", 
                        String CsConceptCodeAsString = "", 
                        String CsUiMaxWidthEnumAsString = "",
                        String PersistenceCsDatabaseEnumAsString = "", 
                        String PrimaryCsConceptCodeAsString = "", 
                        String AppNavigationNameAsString = "", 
                        String AppViewNameAsString = "",
                        String AppMultipleViewNameAsString = "", 
                        String AppViewBackgroundImageUrlAsString = "", 
                        String IsPreGeneratedViewAsString = "",
        /*20*/          String IsDynamicViewAsString = "", 
                        String IsInitialViewAsString = "", 
                        String IsPostLoginViewAsString = "", 
                        String IsAppBarAvailableAsString = "", 
                        String IsAppMenuAvailableAsString = "",
                        String IsLoginRequiredToAccessAsString = "", 
                        String IsActiveAsString = "", 
                        String CreationDateTimeUtcAsString = "", 
                        String LastModifiedDateTimeUtcAsString = "", 
                        String IsNewAsString = "")  // TAsync
        {
            Guid localId = Guid.Empty;
            CsLongString         localCode = CsLongString.Empty;
            CsLongString         localIntegrationCode = CsLongString.Empty;
            String         relatedCsConceptCode = String.Empty;
            CsEnums.CsUiMaxWidthEnum         localCsUiMaxWidthEnum = CsEnums.CsUiMaxWidthEnum.Empty;
            CsEnums.CsDatabaseEnum         localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String         relatedPrimaryCsConceptCode = String.Empty;
            String         localAppNavigationName = String.Empty;
            String         localAppViewName = String.Empty;
            String         localAppMultipleViewName = String.Empty;
            String         localAppViewBackgroundImageUrl = String.Empty;
            Boolean         localIsPreGeneratedView = false;
            Boolean         localIsDynamicView = false;
            Boolean         localIsInitialView = false;
            Boolean         localIsPostLoginView = false;
            Boolean         localIsAppBarAvailable = false;
            Boolean         localIsAppMenuAvailable = false;
            Boolean         localIsLoginRequiredToAccess = false;
            Boolean         localIsActive = false;
            DateTime         localCreationDateTimeUtc = DateTime.MinValue;
            DateTime         localLastModifiedDateTimeUtc = DateTime.MinValue;
            

            // strong typed model access.. seems unnecessary.
            var populateCsView =  csModel as ICsView;
            
            // local var initiatlization
            
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, typeof(Guid).Name, IdAsString);
            // typeof(Guid).Name, typeof(CsLongString).Name and typeof(DateTime).Name give "Guid",
            // "CsLongString" and "DateTime", the same keys the import row version passes as
            // literals, so both paths ask the helper for the same conversions.
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, typeof(CsLongString).Name, CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, typeof(CsLongString).Name, IntegrationCodeAsString);
                        
            // Concept codes stay as text here and are resolved to Ids after every string has been
            // converted.
            relatedCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum conversions use the same "CsEnums..." type keys as the import row version,
            // and the cast unboxes to the matching enum type.
            localCsUiMaxWidthEnum = (CsEnums.CsUiMaxWidthEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsUiMaxWidthEnum", CsUiMaxWidthEnumAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            relatedPrimaryCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PrimaryCsConceptCodeAsString);
            localAppNavigationName = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppNavigationNameAsString);
            localAppViewName = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppViewNameAsString);
            localAppMultipleViewName = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppMultipleViewNameAsString);
            localAppViewBackgroundImageUrl = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppViewBackgroundImageUrlAsString);
            // These (Boolean) casts unbox, so GetValueTyped must return a boxed bool for every
            // input, including the empty strings that the optional parameters default to.
            localIsPreGeneratedView = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPreGeneratedViewAsString);
            localIsDynamicView = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDynamicViewAsString);
            localIsInitialView = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsInitialViewAsString);
            localIsPostLoginView = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPostLoginViewAsString);
            localIsAppBarAvailable = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAppBarAvailableAsString);
            localIsAppMenuAvailable = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAppMenuAvailableAsString);
            localIsLoginRequiredToAccess = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLoginRequiredToAccessAsString);
            localIsActive = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            // Timestamps are converted with the DateTime key, and the result is unboxed to
            // DateTime.
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, typeof(DateTime).Name, CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, typeof(DateTime).Name, LastModifiedDateTimeUtcAsString);
            

            // Same self test as the import row version: a concept record that carries its own Id
            // uses it for both concept references instead of a lookup.
            Guid relatedCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) 
            {
                // the state of this could overflow with switching...
                relatedCsConceptId = localId; // CastCsActionManagerT.GetNewTWithoutRequiredAspects?? runs into a wall;
            } else {
                // Resolves the concept code with a concept manager that lives only for this call.
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                    relatedCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), relatedCsConceptCode);
                }
            }

             // Second evaluation of the same condition, this time for the primary concept.
             Guid relatedPrimaryCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept)) 
            {
                // the state of this could overflow with switching...
                relatedPrimaryCsConceptId = localId; // CastCsActionManagerT.GetNewTWithoutRequiredAspects?? runs into a wall;
            } else {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(this.CastCsActionManagerT)) {
                    // Resolves the primary concept code with a separate short-lived manager.
                    relatedPrimaryCsConceptId = await this.CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), relatedPrimaryCsConceptCode);
                }
            }

            
            // When called from AddOrUpdateByStringParametersAsync, localId comes from the model's
            // own Id string, so this assignment writes the same Id back.
            populateCsView.Id = localId;
            populateCsView.Code = localCode;
            populateCsView.IntegrationCode = localIntegrationCode;
            populateCsView.CsConceptId = relatedCsConceptId;
            populateCsView.CsUiMaxWidthEnum = localCsUiMaxWidthEnum;
            populateCsView.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsView.PrimaryCsConceptId = relatedPrimaryCsConceptId;
            populateCsView.AppNavigationName = localAppNavigationName;
            populateCsView.AppViewName = localAppViewName;
            populateCsView.AppMultipleViewName = localAppMultipleViewName;
            populateCsView.AppViewBackgroundImageUrl = localAppViewBackgroundImageUrl;
            populateCsView.IsPreGeneratedView = localIsPreGeneratedView;
            populateCsView.IsDynamicView = localIsDynamicView;
            populateCsView.IsInitialView = localIsInitialView;
            populateCsView.IsPostLoginView = localIsPostLoginView;
            populateCsView.IsAppBarAvailable = localIsAppBarAvailable;
            populateCsView.IsAppMenuAvailable = localIsAppMenuAvailable;
            populateCsView.IsLoginRequiredToAccess = localIsLoginRequiredToAccess;
            populateCsView.IsActive = localIsActive;
            populateCsView.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsView.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marking happens after all writes. AddOrUpdateByStringParametersAsync still calls
            // IndicateModificationAsync again before saving.
            await this.CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsView, utcNow);
        }
        
        


        /// <summary>
        /// Loads the two selected concept objects one after the other. The explicit casts throw
        /// InvalidCastException if the model is not an ICsView.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsView)csModel);
            await UpdateAndGetSelected_PrimaryCsConceptId_CsConceptAsync(csContext, (ICsView)csModel);
        
        
        }

        /// Once the primary Id is set to a guid > Empty should be called. A CsActionsOnModel that 'Adds has no refernce to its parent. An empty Guid to an embedded list or primary object should consider doing a full lookup. 
        
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsView csModelT)  // TAsync
        {
            // Each call builds its own concept action manager from the current one and disposes it
            // when the using block ends, even if the lookup throws.
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                // The concept is fetched by CsConceptId and cached on the model before being
                // returned, so later reads of Selected_CsConceptId_CsConcept see the same object.
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);

                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }
        
        /// Once the primary Id is set to a guid > Empty should be called. A CsActionsOnModel that 'Adds has no refernce to its parent. An empty Guid to an embedded list or primary object should consider doing a full lookup. 
        
        public async Task<CsConcept> UpdateAndGetSelected_PrimaryCsConceptId_CsConceptAsync(ICsContext csContext, ICsView csModelT)  // TAsync
        {
            // Follows the same pattern as the CsConceptId version, with a separate disposable
            // manager.
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT)) {
                // A null PrimaryCsConceptId is looked up as Guid.Empty; what GetModelTAsync
                // returns for that Id decides the cached value.
                csModelT.Selected_PrimaryCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.PrimaryCsConceptId ?? Guid.Empty);

                return csModelT.Selected_PrimaryCsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Runs the base validation first, then checks each view field in a fixed order and returns
        /// at the first failure. Each failure sets ResultMessage and ResultIsSuccessful = false.
        /// Because of the early returns, only one message is reported even when several fields are
        /// bad.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)  // ISsAsync
        {

            // The result is replaced by whatever the base returns, so the checks below act on that
            // instance.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            
            // If the base validation failed, none of the view rules run and the base result is
            // returned unchanged.
            if (csValidationResult.ResultIsSuccessful)
            {
                // The `as` cast gives null for a model that is not a CsView, and the first
                // property read below then throws NullReferenceException.
                var csItem = (csModel as CsView);

                // there is no validation at the code level this is intended to be a general rule not based on thevariability 
                // of something specific validation of a types property value.
                if (csValidationResult.ResultIsSuccessful) {
                    // The `??` makes null and "" both count as missing. Only the exact empty
                    // string is compared, so a name of " " passes this check.
                    if ((csItem.AppNavigationName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Navigation Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The view name gets the same null-or-empty test, which runs after the
                    // navigation name has passed.
                    if ((csItem.AppViewName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "View Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The multiple view name is tested the same way, so an empty value here is
                    // reported only when both names before it are present.
                    if ((csItem.AppMultipleViewName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Multiple View Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Only the Empty member fails here; any other member of the enum passes.
                    if (csItem.CsUiMaxWidthEnum.Equals(CsEnums.CsUiMaxWidthEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "Max Width Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // An unset primary concept stored as Guid.Empty fails with the "Not Specified"
                    // message before the length rules are reached.
                    if (csItem.PrimaryCsConceptId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Primary Concept Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Empty and null names already returned above with "Not Specified", so any
                    // name reaching this minimum check has at least one character.
                    if ((csItem.AppNavigationName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Navigation Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The limit is 255 characters: a 255-character name passes and a 256-character
                    // name fails with the "exceeds" message.
                    if ((csItem.AppNavigationName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Navigation Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csItem.AppViewName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "View Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The view name has the same 255-character upper bound, counted after null
                    // becomes "".
                    if ((csItem.AppViewName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "View Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csItem.AppMultipleViewName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Multiple View Name Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The multiple view name is bounded at 255 characters in the same way.
                    if ((csItem.AppMultipleViewName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Multiple View Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if ((csItem.AppViewBackgroundImageUrl ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "View Background Image Url Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // A missing background URL passes, since null becomes "" with length 0. A
                    // 300-character URL fails this upper bound.
                    if ((csItem.AppViewBackgroundImageUrl ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "View Background Image Url exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Tests the text of the enum value, that is, the member name, not its numeric
                    // value.
                    if (csItem.CsUiMaxWidthEnum.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Max Width Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.CsUiMaxWidthEnum.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Max Width exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // Guid.ToString() with no format argument gives the 36-character hyphenated
                    // form, so any set Guid passes both the minimum and the 36 maximum below.
                    if (csItem.PrimaryCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Primary Concept Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // For example, "00000000-0000-0000-0000-000000000000" is exactly 36
                    // characters, but Guid.Empty has already failed the "Not Specified" check
                    // above.
                    if (csItem.PrimaryCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Primary Concept exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // bool.ToString() gives "True" (4 characters) or "False" (5), so this check
                    // and the maximum of 5 below pass for either value of every flag.
                    if (csItem.IsPreGeneratedView.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Pre-Generated View? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsPreGeneratedView.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Pre-Generated View? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The dynamic-view flag follows the same 1-to-5 length rule as the other
                    // flags.
                    if (csItem.IsDynamicView.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Dynamic View? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsDynamicView.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Dynamic View? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The initial-view flag is checked by text length only, so either value is
                    // accepted.
                    if (csItem.IsInitialView.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Initial View? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsInitialView.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Initial View? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The post-login flag gets the same length pair as the flags before it.
                    if (csItem.IsPostLoginView.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Post Login View? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsPostLoginView.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Post Login View? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The app bar flag is checked the same way.
                    if (csItem.IsAppBarAvailable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "App Bar Available? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsAppBarAvailable.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "App Bar Available? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The app menu flag is checked the same way as the app bar flag.
                    if (csItem.IsAppMenuAvailable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "App Bar Available? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsAppMenuAvailable.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "App Bar Available? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // The login flag is checked only for text length, so false passes as well as
                    // true.
                    if (csItem.IsLoginRequiredToAccess.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Login Required To Access? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsLoginRequiredToAccess.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Login Required To Access? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    // An inactive view validates: IsActive false gives "False", whose 5 characters
                    // fit the 1-to-5 range.
                    if (csItem.IsActive.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful) {
                    if (csItem.IsActive.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            
            // Reached when the base validation failed or every view rule passed, and it returns
            // the instance the base produced.
            return csValidationResult;
        }
        
        #endregion
    }
}
