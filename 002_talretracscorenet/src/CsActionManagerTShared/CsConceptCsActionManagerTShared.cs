/*
 * Handles the concept model on top of a shared action-manager base. It builds new concept records,
 * adds or updates them from typed arguments or from strings, fills an existing model from an
 * import row or from strings, loads the two concepts a record points to, and checks a record's
 * fields before saving. Every call goes through CastCsActionManagerT, the injected manager cast to
 * its concept-specific interface, so the constructor's argument must implement
 * ICsConceptCsActionManagerT. Related concept codes become ids through a short-lived concept
 * manager from the context's model helper, disposed in a finally block. Each path that changes a
 * model calls IndicateModificationAsync after setting fields and before any add or update.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Concept-specific operations over CsConcept. Holds no state of its own beyond what the base
    /// keeps from the constructor, so all lookups and writes are delegated to the injected action
    /// manager.
    /// </summary>
    public class CsConceptCsActionManagerTShared : CsActionManagerTSharedBase<CsConcept>
    {
        /// <summary>
        /// Finds the concept record that describes a given model. When the model's CsConceptId is
        /// Guid.Empty, the lookup is by code, using the model's runtime class name as the code: a
        /// model whose class is named X is looked up by code "X". Otherwise the stored CsConceptId
        /// is used directly. What comes back when nothing matches is decided by the manager's
        /// lookup methods.
        /// </summary>
        public async Task<ICsConcept> GetFromCsModelAsync(ICsContext csContext, ICsModel csModel)
        {
            ICsConcept csModelT;

            // Guid.Empty marks an unset link here, so a model with no stored concept id falls back
            // to a lookup by its own class name.
            if (csModel.CsConceptId.Equals(Guid.Empty))
                csModelT = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, csModel.GetType().Name);
            else
                csModelT = await CastCsActionManagerT.GetModelTAsync(csContext, csModel.CsConceptId);

            return csModelT;
        }

        /// <summary>
        /// Uses ConceptName as the label shown in lists. The cast throws InvalidCastException when
        /// the model is not a CsConcept, and the task completes at once because no I/O is involved.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsConcept)csModel).ConceptName);
        }
        /// <summary>
        /// Re-casts the base's CsActionManager on every read instead of caching it. A manager that
        /// does not implement ICsConceptCsActionManagerT makes the first access throw
        /// InvalidCastException, not the constructor.
        /// </summary>
        protected ICsConceptCsActionManagerT CastCsActionManagerT
        {
            get { return (ICsConceptCsActionManagerT)CsActionManager; }
        }

        /// <summary>
        /// The manager is handed to the base, which exposes it as CsActionManager for
        /// CastCsActionManagerT to cast.
        /// </summary>
        public CsConceptCsActionManagerTShared(ICsActionManager csActionManager)
            : base(csActionManager)
        { }

        /// <summary>
        /// Builds a new concept in memory in four steps: create a bare instance, copy the caller's
        /// values, apply defaults, then mark it modified. No add or update call is made here, so
        /// the record is only stored if some later call stores it. Optional arguments left null get
        /// fixed fallbacks: Guid.Empty for CsConceptId, CsDatabaseEnum.Empty for
        /// PersistenceCsDatabaseEnum, false for IsPartOfCs, DateTime.MinValue for both timestamps
        /// and an empty string for UIIconText.
        /// </summary>
        public async Task<CsConcept> GetNewTAsync(
                    ICsContext csContext,
                
                    ICsModel parentCsModel,
                    bool createCsDeviceDataRecords,
                            DateTime? utcNow,
                    CsEnums.CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum,
            Guid ParentCsConceptId,
            string ConceptName,
            string ConceptMultipleName,
            bool IsSyncClientToServerEnabled,
            bool IsUIPersistable,
            bool IsSyncServerToClientEnabled,
            bool IsSyncServerToClientScopedToWorkspace,
            bool IsAllowedOnUI,
            string DependencyOrder,
            string ModelBaseInterfaceExpression,
            string ModelBaseClassExpression,
            CsLongString? Code=null,
            CsLongString? IntegrationCode=null,
            Guid? Id = null,Guid? CsConceptId = null,CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,bool? IsPartOfCs = null,DateTime? CreationDateTimeUtc = null,DateTime? LastModifiedDateTimeUtc = null,string UIIconText = null)
        {	
            // Creation takes the class-wide static default database target, the parent model, the
            // optional Id and the Code converted to string. The required aspects are not set yet,
            // so the instance is incomplete until the assignments below run.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,parentCsModel, Id, (string)Code,utcNow);
			// Replaces the static default passed to the creation call with the caller's own target
			// database.
			csModel.DefaultTargetPersistenceCsDatabaseEnum = DefaultTargetPersistenceCsDatabaseEnum;
                csModel.ParentCsConceptId = ParentCsConceptId;
                csModel.ConceptName = ConceptName;
                csModel.ConceptMultipleName = ConceptMultipleName;
                csModel.IsSyncClientToServerEnabled = IsSyncClientToServerEnabled;
                csModel.IsUIPersistable = IsUIPersistable;
                csModel.IsSyncServerToClientEnabled = IsSyncServerToClientEnabled;
                csModel.IsSyncServerToClientScopedToWorkspace = IsSyncServerToClientScopedToWorkspace;
                csModel.IsAllowedOnUI = IsAllowedOnUI;
                csModel.DependencyOrder = DependencyOrder;
                csModel.ModelBaseInterfaceExpression = ModelBaseInterfaceExpression;
                csModel.ModelBaseClassExpression = ModelBaseClassExpression;
            // A null IntegrationCode becomes CsLongString.Empty before the string conversion. A
            // null CsConceptId becomes Guid.Empty, which GetFromCsModelAsync later treats as "look
            // up by class name".
            csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);csModel.CsConceptId = CsConceptId??Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum??CsEnums.CsDatabaseEnum.Empty;
            csModel.IsPartOfCs = IsPartOfCs??false;
            // Null timestamps become DateTime.MinValue rather than the current time.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc??DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc??DateTime.MinValue;
            csModel.UIIconText = UIIconText ?? String.Empty;
            // Defaults run after the explicit assignments, so the defaults logic sees the caller's
            // values. It receives the same static target, Code, parent and utcNow as the creation
            // call.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,csModel,(string)Code,parentCsModel,utcNow);
            // Marking the model modified comes last so it covers every assignment and default
            // above.
            await CastCsActionManagerT.IndicateModificationAsync(csContext,csModel,utcNow);
            return csModel;
        }

        /// <summary>
        /// Adds or updates a concept from string values, all of which default to "". IsNewAsString
        /// picks the path. "true" adds without looking anything up. "false" loads the record by
        /// code and updates it. Blank asks the store: a record found by code with a non-empty Id is
        /// updated, otherwise a new one is added. The strings are then converted and copied onto
        /// the model, which is marked modified and added or updated. createCsDeviceDataRecords
        /// turns off the add or change records when false.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
                   ICsContext csContext,

                         ICsModel parentCsModel,
                         bool createCsDeviceDataRecords,
                             DateTime? utcNow,
                string IdAsString="" ,
            string CodeAsString="" ,string IntegrationCodeAsString="" ,string CsConceptCodeAsString="" ,string DefaultTargetPersistenceCsDatabaseEnumAsString="" ,string PersistenceCsDatabaseEnumAsString="" ,string ParentCsConceptCodeAsString="" ,string ConceptNameAsString="" ,string ConceptMultipleNameAsString="" ,string UIIconTextAsString="" ,string IsSyncClientToServerEnabledAsString="" ,string IsUIPersistableAsString="" ,string IsSyncServerToClientEnabledAsString="" ,string IsSyncServerToClientScopedToWorkspaceAsString="" ,string IsAllowedOnUIAsString="" ,string DependencyOrderAsString="" ,string ModelBaseInterfaceExpressionAsString="" ,string ModelBaseClassExpressionAsString="" ,string IsPartOfCsAsString="" ,string CreationDateTimeUtcAsString="" ,string LastModifiedDateTimeUtcAsString="" ,string IsNewAsString = ""
        )
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // The raw code string is used for the lookup as given, without trimming.
            var Code = CodeAsString;
            ICsConcept csModel = null;
            bool? isNewBool = null;
            // Convert.ToBoolean accepts "True" or "false" in any letter case. Any other non-blank
            // text throws FormatException before any lookup.
            if (!String.IsNullOrWhiteSpace(IsNewAsString))
            {
                isNewBool = Convert.ToBoolean(IsNewAsString);
            }
            // The true fallback only lasts until the lookup below, which replaces it whenever
            // IsNewAsString was blank.
            var isNew = isNewBool ?? true;
			if (isNewBool == null)
            {
                // Only a blank IsNewAsString triggers this lookup. For example, when code "A"
                // matches a stored record with a non-empty Id, isNew becomes false and the loaded
                // model is the one updated.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            if (isNew)
            {
                // With isNew explicitly true, the store is not consulted, so an existing record
                // with the same code plays no part in the decision.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, (Guid?)Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when IsNewAsString was "false". The record is loaded by code here
                // because the earlier lookup did not run.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

			// Every field but Id is overwritten from the strings, including Code, so values on a
			// loaded record are replaced rather than merged; it keeps its own Id.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(
                                            csContext
                                            ,csModel,utcNow,csModel.Id.ToString()
                ,CodeAsString,IntegrationCodeAsString,CsConceptCodeAsString,DefaultTargetPersistenceCsDatabaseEnumAsString,PersistenceCsDatabaseEnumAsString,ParentCsConceptCodeAsString,ConceptNameAsString,ConceptMultipleNameAsString,UIIconTextAsString,IsSyncClientToServerEnabledAsString,IsUIPersistableAsString,IsSyncServerToClientEnabledAsString,IsSyncServerToClientScopedToWorkspaceAsString,IsAllowedOnUIAsString,DependencyOrderAsString,ModelBaseInterfaceExpressionAsString,ModelBaseClassExpressionAsString,IsPartOfCsAsString,CreationDateTimeUtcAsString,LastModifiedDateTimeUtcAsString,IsNewAsString
            );
			// Runs after the string values are copied, so the modification mark covers them.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel,utcNow);

            if (isNew)
            {
                // The add options take the negation of createCsDeviceDataRecords, so passing true
                // leaves the add records enabled.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });

				// Clears the flag on the returned instance once the add call has returned.
				csModel.IsNew = false;
            }
            else
            {
                // As with the add, the change records are suppressed only when
                // createCsDeviceDataRecords is false.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel,new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }
			
            // Returns the same instance that was added or updated, with any changes made to it by
            // the manager calls.
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of AddOrUpdateByStringParametersAsync with the same add-or-update
        /// decision. The related concept and parent concept arrive as codes and are turned into ids
        /// before assignment. The model's fields are set directly here, not through a
        /// string-parsing populate step.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
                    ICsContext csContext,
                         ICsModel parentCsModel,
                         bool createCsDeviceDataRecords,
                             DateTime? utcNow,
          Guid Id,
            CsLongString Code,CsLongString IntegrationCode,string CsConceptCode,CsEnums.CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum,CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,string ParentCsConceptCode,string ConceptName,string ConceptMultipleName,string UIIconText,bool IsSyncClientToServerEnabled,bool IsUIPersistable,bool IsSyncServerToClientEnabled,bool IsSyncServerToClientScopedToWorkspace,bool IsAllowedOnUI,string DependencyOrder,string ModelBaseInterfaceExpression,string ModelBaseClassExpression,bool IsPartOfCs,DateTime CreationDateTimeUtc,DateTime LastModifiedDateTimeUtc,bool? IsNew){
            // Stays null until either the lookup by code or the creation call below fills it.
            ICsConcept csModel = null;
            // An explicit true skips the lookup by code, and an explicit false loads the record by
            // code for update. When it is null, the existing record with this code decides, as in
            // the string overload.
            bool isNew = IsNew ?? true;
            if (IsNew == null)
            {
                // The CsLongString code is converted to string for the lookup, as it is for
                // creation below.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }

            if (isNew)
            {
                // The caller's Id goes into the creation call as well as the later assignment on
                // add.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                                csContext,
                                CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                                parentCsModel,
                                (Guid?)Id,
                                (string)Code,
                                utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when IsNew was explicitly false, because the lookup above ran only
                // for null.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code);
            }
			
			// Stays Guid.Empty only until the lookup below returns; an exception from the lookup
			// ends the method instead.
			Guid CsConceptId = Guid.Empty;
			// A separate concept manager from the context's model helper resolves the code.
			// Disposing it in finally releases it even when the lookup throws.
			var LocalCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
			try
			{
				// The first argument after the manager names the related type, here the concept
				// type, and the last is the code to resolve.
				CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),CsConceptCode);}
			finally{ LocalCsConceptIdCsConceptCsActionManagerT?.Dispose();}
			// The parent reference is resolved the same way, with its own short-lived manager.
			Guid ParentCsConceptId = Guid.Empty;
			var LocalParentCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
			try
			{
				ParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalParentCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(),ParentCsConceptCode);}
			finally{ LocalParentCsConceptIdCsConceptCsActionManagerT?.Dispose();}
			
            // All fields but Id overwrite the loaded values, so this is a full replacement, not a
            // partial update; the caller's Id is set only on add.
            if (isNew) csModel.Id = Id ;
                        // On an update this replaces the code the record was found by with the
                        // same value, unless it was loaded on the explicit false path under a code
                        // that differs in some way from the stored one.
                        csModel.Code = (string)Code ;
                           csModel.IntegrationCode = (string)IntegrationCode ;
            // The id comes from resolving CsConceptCode above, not from any id the caller
            // supplies.
            csModel.CsConceptId = CsConceptId;
                                   csModel.DefaultTargetPersistenceCsDatabaseEnum = DefaultTargetPersistenceCsDatabaseEnum;
                              csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
                                // Set from the resolved ParentCsConceptCode, like CsConceptId.
                                csModel.ParentCsConceptId = ParentCsConceptId;
                                   csModel.ConceptName = ConceptName;
                        csModel.ConceptMultipleName = ConceptMultipleName;
                           csModel.UIIconText = UIIconText;
                            csModel.IsSyncClientToServerEnabled = IsSyncClientToServerEnabled;
                        csModel.IsUIPersistable = IsUIPersistable;
                        csModel.IsSyncServerToClientEnabled = IsSyncServerToClientEnabled;
                        csModel.IsSyncServerToClientScopedToWorkspace = IsSyncServerToClientScopedToWorkspace;
                        csModel.IsAllowedOnUI = IsAllowedOnUI;
                            csModel.DependencyOrder = DependencyOrder;
                        csModel.ModelBaseInterfaceExpression = ModelBaseInterfaceExpression;
                        csModel.ModelBaseClassExpression = ModelBaseClassExpression;
                              csModel.IsPartOfCs = IsPartOfCs;
                        csModel.CreationDateTimeUtc = CreationDateTimeUtc;
                        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Marks the model modified only after every field above is set.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel,utcNow);

            if (isNew)
            {
                // The add options take the negation of createCsDeviceDataRecords.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions()
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });

				// Clears the flag on the returned instance after the add returns.
				csModel.IsNew = false;
            }
            else
            {
                // Updates use the matching change option, also the negation of
                // createCsDeviceDataRecords.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel,new CsUpdateModelOptions()
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            // The returned model is the same instance that was added or updated.
            return csModel;
        }

        /// <summary>
        /// Fills a model from one import row. Known column names are copied into typed locals, the
        /// two code columns are resolved into ids, and every field of the model is then overwritten
        /// from the locals. A column missing from the row still overwrites its field with the
        /// local's starting value. So a row without IsAllowedOnUI sets it to false, and one without
        /// Id sets Id to Guid.Empty. Unknown column names are ignored, and when a name appears
        /// twice the later field wins.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
		{
			// These starting values are what the model receives for any column the row lacks:
			// empty strings and codes, CsDatabaseEnum.Empty, false, Guid.Empty and
			// DateTime.MinValue.
			Guid localId = Guid.Empty;
			
			CsLongString localCode = CsLongString.Empty;
			
			CsLongString localIntegrationCode = CsLongString.Empty;
			
			string localCsConceptCode = String.Empty;
			
			CsEnums.CsDatabaseEnum localDefaultTargetPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			
			string localParentCsConceptCode = String.Empty;
			
			string localConceptName = String.Empty;
			
			string localConceptMultipleName = String.Empty;
			
			string localUIIconText = String.Empty;
			
			bool localIsSyncClientToServerEnabled = false;
			
			bool localIsUIPersistable = false;
			
			bool localIsSyncServerToClientEnabled = false;
			
			bool localIsSyncServerToClientScopedToWorkspace = false;
			
			bool localIsAllowedOnUI = false;
			
			string localDependencyOrder = String.Empty;
			
			string localModelBaseInterfaceExpression = String.Empty;
			
			string localModelBaseClassExpression = String.Empty;
			
			bool localIsPartOfCs = false;
			
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
		
			// The "as" cast gives null for a model that is not an ICsConcept. The field
			// assignments below would then throw NullReferenceException, but only after the code
			// lookups have run.
			var PopulateCsConcept = csModel as ICsConcept;
			
			// Fields are visited in row order. The switch matches each name exactly, with letter
			// case significant.
			var fieldCount = csDataImportTableRow.Fields.Length;
            for (int i = 0; i < fieldCount; i++)
            {
			var csDataImportTableRowField = csDataImportTableRow.Fields[i];
            // Names are compared with nameof of the CsConcept properties, so renaming a property
            // changes which column name it reads.
            switch (csDataImportTableRowField.FieldNameAsString)
            {
				case nameof(CsConcept.Id):
					// Each value is read through the field's own GetValueTyped, with the target
					// type named as a string, and then unboxed. The cast must match the named type
					// or it throws InvalidCastException.
					localId =  (Guid)csDataImportTableRowField.GetValueTyped(csContext,true,nameof(Guid));
					break; 
				case nameof(CsConcept.Code):
					localCode =  (CsLongString)csDataImportTableRowField.GetValueTyped(csContext,true,nameof(CsLongString));
					break; 
				case nameof(CsConcept.IntegrationCode):
					localIntegrationCode =  (CsLongString)csDataImportTableRowField.GetValueTyped(csContext,true,nameof(CsLongString));
					break; 
				// This column and ParentCsConceptCode carry codes, not model fields; they are
				// resolved into CsConceptId and ParentCsConceptId after the loop.
				case "CsConceptCode":
					localCsConceptCode =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.DefaultTargetPersistenceCsDatabaseEnum):
					localDefaultTargetPersistenceCsDatabaseEnum =  (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext,true,"CsEnums.CsDatabaseEnum");
					break; 
				case nameof(CsConcept.PersistenceCsDatabaseEnum):
					localPersistenceCsDatabaseEnum =  (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext,true,"CsEnums.CsDatabaseEnum");
					break; 
				case "ParentCsConceptCode":
					localParentCsConceptCode =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.ConceptName):
					localConceptName =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.ConceptMultipleName):
					localConceptMultipleName =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.UIIconText):
					localUIIconText =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.IsSyncClientToServerEnabled):
					localIsSyncClientToServerEnabled =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.IsUIPersistable):
					localIsUIPersistable =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.IsSyncServerToClientEnabled):
					localIsSyncServerToClientEnabled =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.IsSyncServerToClientScopedToWorkspace):
					localIsSyncServerToClientScopedToWorkspace =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.IsAllowedOnUI):
					localIsAllowedOnUI =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.DependencyOrder):
					localDependencyOrder =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.ModelBaseInterfaceExpression):
					localModelBaseInterfaceExpression =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.ModelBaseClassExpression):
					localModelBaseClassExpression =  (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break; 
				case nameof(CsConcept.IsPartOfCs):
					localIsPartOfCs =  (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break; 
				case nameof(CsConcept.CreationDateTimeUtc):
					localCreationDateTimeUtc =  (DateTime)csDataImportTableRowField.GetValueTyped(csContext,true,nameof(DateTime));
					break; 
				case nameof(CsConcept.LastModifiedDateTimeUtc):
					localLastModifiedDateTimeUtc =  (DateTime)csDataImportTableRowField.GetValueTyped(csContext,true,nameof(DateTime));
					break; 
            }
            }
			Guid localCsConceptId = Guid.Empty;
			
							// When the row's code equals CsCodes.CsConcept and the manager's
							// default instance has a class name equal to that code, the row's own
							// Id becomes its CsConceptId and no lookup is made. For example, such
							// a row with Id X gets CsConceptId X, pointing at itself.
							if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
							localCsConceptId = localId;
							else
							{
								// In every other case the code is resolved through a separate
								// concept manager, disposed in finally even if the lookup throws.
								var LocalCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
								try
								{
								localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);}
							finally{LocalCsConceptIdCsConceptCsActionManagerT?.Dispose();}
							}
			Guid localParentCsConceptId = Guid.Empty;
			
							// The same condition makes that row its own parent as well, so
							// ParentCsConceptId also becomes the row's Id.
							if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
							localParentCsConceptId = localId;
							else
							{
								var LocalParentCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
								try
								{
								localParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalParentCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localParentCsConceptCode);}
							finally{LocalParentCsConceptIdCsConceptCsActionManagerT?.Dispose();}
							}
			// The row's Id replaces the model's Id, including with Guid.Empty when the row had no
			// Id column.
			PopulateCsConcept.Id = localId ;
			
				PopulateCsConcept.Code = (string)localCode ;
				
				PopulateCsConcept.IntegrationCode = (string)localIntegrationCode ;
				
				PopulateCsConcept.CsConceptId = localCsConceptId;
				
				PopulateCsConcept.DefaultTargetPersistenceCsDatabaseEnum = localDefaultTargetPersistenceCsDatabaseEnum;
				
				PopulateCsConcept.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
				
				PopulateCsConcept.ParentCsConceptId = localParentCsConceptId;
				
				PopulateCsConcept.ConceptName = localConceptName;
				
				PopulateCsConcept.ConceptMultipleName = localConceptMultipleName;
				
				PopulateCsConcept.UIIconText = localUIIconText;
				
				PopulateCsConcept.IsSyncClientToServerEnabled = localIsSyncClientToServerEnabled;
				
				PopulateCsConcept.IsUIPersistable = localIsUIPersistable;
				
				PopulateCsConcept.IsSyncServerToClientEnabled = localIsSyncServerToClientEnabled;
				
				PopulateCsConcept.IsSyncServerToClientScopedToWorkspace = localIsSyncServerToClientScopedToWorkspace;
				
				PopulateCsConcept.IsAllowedOnUI = localIsAllowedOnUI;
				
				PopulateCsConcept.DependencyOrder = localDependencyOrder;
				
				PopulateCsConcept.ModelBaseInterfaceExpression = localModelBaseInterfaceExpression;
				
				PopulateCsConcept.ModelBaseClassExpression = localModelBaseClassExpression;
				
				PopulateCsConcept.IsPartOfCs = localIsPartOfCs;
				
				PopulateCsConcept.CreationDateTimeUtc = localCreationDateTimeUtc;
				
				PopulateCsConcept.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
				
			// Marks the model modified after all twenty fields and both resolved ids are assigned.
			await CastCsActionManagerT.IndicateModificationAsync(csContext,PopulateCsConcept, utcNow);
		}

		/// <summary>
		/// String counterpart of PopulateFromCsDataImportTableRowAsync. Each value is converted by
		/// the context model helper's GetValueTyped, given the target type name and the text, and
		/// all fields are then overwritten, including Id. How blank text converts is decided by
		/// that helper. AddOrUpdateByStringParametersAsync passes the model's own Id as text, so in
		/// that path the Id survives the round trip.
		/// </summary>
		public async Task PopulateFromStringValuesAsync(
                    ICsContext csContext,
                     ICsModel csModel,
                     DateTime? utcNow,
                    string IdAsString="",string CodeAsString="",string IntegrationCodeAsString="",string CsConceptCodeAsString="",string DefaultTargetPersistenceCsDatabaseEnumAsString="",string PersistenceCsDatabaseEnumAsString="",string ParentCsConceptCodeAsString="",string ConceptNameAsString="",string ConceptMultipleNameAsString="",string UIIconTextAsString="",string IsSyncClientToServerEnabledAsString="",string IsUIPersistableAsString="",string IsSyncServerToClientEnabledAsString="",string IsSyncServerToClientScopedToWorkspaceAsString="",string IsAllowedOnUIAsString="",string DependencyOrderAsString="",string ModelBaseInterfaceExpressionAsString="",string ModelBaseClassExpressionAsString="",string IsPartOfCsAsString="",string CreationDateTimeUtcAsString="",string LastModifiedDateTimeUtcAsString="",string IsNewAsString = ""
        )
		{
			Guid localId = Guid.Empty;
			
			CsLongString localCode = CsLongString.Empty;
			
			CsLongString localIntegrationCode = CsLongString.Empty;
			
			string localCsConceptCode = String.Empty;
			
			CsEnums.CsDatabaseEnum localDefaultTargetPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			
			string localParentCsConceptCode = String.Empty;
			
			string localConceptName = String.Empty;
			
			string localConceptMultipleName = String.Empty;
			
			string localUIIconText = String.Empty;
			
			bool localIsSyncClientToServerEnabled = false;
			
			bool localIsUIPersistable = false;
			
			bool localIsSyncServerToClientEnabled = false;
			
			bool localIsSyncServerToClientScopedToWorkspace = false;
			
			bool localIsAllowedOnUI = false;
			
			string localDependencyOrder = String.Empty;
			
			string localModelBaseInterfaceExpression = String.Empty;
			
			string localModelBaseClassExpression = String.Empty;
			
			bool localIsPartOfCs = false;
			
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
		
			// As in the import-row path, a model that is not an ICsConcept gives null here and the
			// assignments below throw.
			var PopulateCsConcept = csModel as ICsConcept;
			
			// Every conversion runs unconditionally, unlike the import path where only the columns
			// present are read. Each result is unboxed with a cast that must match the named type.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext,true,nameof(Guid),IdAsString);
			
				localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext,true,nameof(CsLongString),CodeAsString);
				
				localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext,true,nameof(CsLongString),IntegrationCodeAsString);
				
				// Like ParentCsConceptCode below, this holds a code to be resolved into an id, not
				// a value stored on the model.
				localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",CsConceptCodeAsString);
				
				localDefaultTargetPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext,true,"CsEnums.CsDatabaseEnum",DefaultTargetPersistenceCsDatabaseEnumAsString);
				
				localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext,true,"CsEnums.CsDatabaseEnum",PersistenceCsDatabaseEnumAsString);
				
				localParentCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",ParentCsConceptCodeAsString);
				
				localConceptName = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",ConceptNameAsString);
				
				localConceptMultipleName = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",ConceptMultipleNameAsString);
				
				localUIIconText = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",UIIconTextAsString);
				
				localIsSyncClientToServerEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsSyncClientToServerEnabledAsString);
				
				localIsUIPersistable = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsUIPersistableAsString);
				
				localIsSyncServerToClientEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsSyncServerToClientEnabledAsString);
				
				localIsSyncServerToClientScopedToWorkspace = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsSyncServerToClientScopedToWorkspaceAsString);
				
				localIsAllowedOnUI = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsAllowedOnUIAsString);
				
				localDependencyOrder = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",DependencyOrderAsString);
				
				localModelBaseInterfaceExpression = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",ModelBaseInterfaceExpressionAsString);
				
				localModelBaseClassExpression = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",ModelBaseClassExpressionAsString);
				
				localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsPartOfCsAsString);
				
				localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext,true,nameof(DateTime),CreationDateTimeUtcAsString);
				
				localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext,true,nameof(DateTime),LastModifiedDateTimeUtcAsString);
				
			// Same self-reference rule as for an import row: a record whose code equals
			// CsCodes.CsConcept, under a manager whose default instance class name matches, gets
			// its own Id as CsConceptId. Any other record resolves the code through a temporary
			// manager.
			Guid localCsConceptId = Guid.Empty;
			
							if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
							localCsConceptId = localId;
							else
							{
								var LocalCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
								try
								{
								localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);}
							finally{LocalCsConceptIdCsConceptCsActionManagerT?.Dispose();}
							}
			// Under the same condition the parent id also becomes the record's own Id.
			Guid localParentCsConceptId = Guid.Empty;
			
							if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
							localParentCsConceptId = localId;
							else
							{
								var LocalParentCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
								try
								{
								localParentCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext,LocalParentCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localParentCsConceptCode);}
							finally{LocalParentCsConceptIdCsConceptCsActionManagerT?.Dispose();}
							}
			// Overwrites the model's Id with the converted IdAsString.
			PopulateCsConcept.Id = localId ;
			
				PopulateCsConcept.Code = (string)localCode ;
				
				PopulateCsConcept.IntegrationCode = (string)localIntegrationCode ;
				
				PopulateCsConcept.CsConceptId = localCsConceptId;
				
				PopulateCsConcept.DefaultTargetPersistenceCsDatabaseEnum = localDefaultTargetPersistenceCsDatabaseEnum;
				
				PopulateCsConcept.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
				
				PopulateCsConcept.ParentCsConceptId = localParentCsConceptId;
				
				PopulateCsConcept.ConceptName = localConceptName;
				
				PopulateCsConcept.ConceptMultipleName = localConceptMultipleName;
				
				PopulateCsConcept.UIIconText = localUIIconText;
				
				PopulateCsConcept.IsSyncClientToServerEnabled = localIsSyncClientToServerEnabled;
				
				PopulateCsConcept.IsUIPersistable = localIsUIPersistable;
				
				PopulateCsConcept.IsSyncServerToClientEnabled = localIsSyncServerToClientEnabled;
				
				PopulateCsConcept.IsSyncServerToClientScopedToWorkspace = localIsSyncServerToClientScopedToWorkspace;
				
				PopulateCsConcept.IsAllowedOnUI = localIsAllowedOnUI;
				
				PopulateCsConcept.DependencyOrder = localDependencyOrder;
				
				PopulateCsConcept.ModelBaseInterfaceExpression = localModelBaseInterfaceExpression;
				
				PopulateCsConcept.ModelBaseClassExpression = localModelBaseClassExpression;
				
				PopulateCsConcept.IsPartOfCs = localIsPartOfCs;
				
				PopulateCsConcept.CreationDateTimeUtc = localCreationDateTimeUtc;
				
				PopulateCsConcept.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
				
			// Marks the model modified after the assignments, as the other populate path does.
			await CastCsActionManagerT.IndicateModificationAsync(csContext,PopulateCsConcept,utcNow);
		}

        /// <summary>
        /// Loads both linked concepts onto the model, concept first and parent second, each through
        /// its own temporary manager. A model that is not an ICsConcept throws
        /// InvalidCastException.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsConcept)csModel);
			
			await UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(csContext, (ICsConcept)csModel);
			
		}
		
		/// <summary>
		/// Fetches the concept whose id is in CsConceptId, stores it in
		/// Selected_CsConceptId_CsConcept and returns it. The finally block runs only after the
		/// awaited fetch completes, so the temporary manager is disposed after it is used,
		/// including when the fetch throws.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsConcept csModelT)
        {
            var LocalCsConceptIdSelectedPropertyCsActionManagerT= csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try{return csModelT.Selected_CsConceptId_CsConcept = await LocalCsConceptIdSelectedPropertyCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);} finally{LocalCsConceptIdSelectedPropertyCsActionManagerT?.Dispose();}
        }
        
		/// <summary>
		/// Same pattern for ParentCsConceptId, storing the result in
		/// Selected_ParentCsConceptId_CsConcept.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_ParentCsConceptId_CsConceptAsync(ICsContext csContext, ICsConcept csModelT)
        {
            var LocalParentCsConceptIdSelectedPropertyCsActionManagerT= csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
            try{return csModelT.Selected_ParentCsConceptId_CsConcept = await LocalParentCsConceptIdSelectedPropertyCsActionManagerT.GetModelTAsync(csContext, csModelT.ParentCsConceptId);} finally{LocalParentCsConceptIdSelectedPropertyCsActionManagerT?.Dispose();}
        }
        
		/// <summary>
		/// Runs the base validation first and returns its result unchanged if it failed. Otherwise
		/// it checks the concept's fields in a fixed order and stops at the first failure, so the
		/// result carries one message. ConceptName, ConceptMultipleName, DependencyOrder and both
		/// expression fields must be non-empty, and the default target database must not be
		/// CsDatabaseEnum.Empty. The names and UIIconText may have at most 50 characters;
		/// DependencyOrder and the expressions at most 255.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            // A failure from the base keeps its own message, and none of the checks below run.
            if (csValidationResult.ResultIsSuccessful)
            {
                // The cast throws InvalidCastException for a model that is not a CsConcept, but
                // only once the base validation has succeeded.
                var csConcept = (CsConcept)csModel;
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Null is treated as empty through the ?? fallback, so a null name fails here
                    // with the same message as "".
                    if ((csConcept.ConceptName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ConceptMultipleName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "Multiple Name Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.DependencyOrder ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "DependencyOrder Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ModelBaseInterfaceExpression ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "ModelBaseInterfaceExpression Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ModelBaseClassExpression ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "ModelBaseClassExpression Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // CsDatabaseEnum.Empty counts as unset, so a concept built with the null
                    // fallbacks of GetNewTAsync still needs a real default target before it
                    // passes.
                    if (csConcept.DefaultTargetPersistenceCsDatabaseEnum.Equals(CsEnums.CsDatabaseEnum.Empty))
                    {
                        csValidationResult.ResultMessage = "Default Target Database Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ConceptName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Name Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Length counts UTF-16 code units: a 50-character name passes and a
                    // 51-character name fails with the "exceeds" message.
                    if ((csConcept.ConceptName ?? string.Empty).ToString().Length > 50)
                    {
                        csValidationResult.ResultMessage =
                            "Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ConceptMultipleName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Multiple Name Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Same 50-unit limit as ConceptName, checked only after every ConceptName
                    // check has passed.
                    if ((csConcept.ConceptMultipleName ?? string.Empty).ToString().Length > 50)
                    {
                        csValidationResult.ResultMessage =
                            "Multiple Name exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.UIIconText ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage =
                            "UI Icon Text Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // UIIconText may be empty; it fails only when longer than 50 units.
                    if ((csConcept.UIIconText ?? string.Empty).ToString().Length > 50)
                    {
                        csValidationResult.ResultMessage =
                            "UI Icon Text exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.DependencyOrder ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "DependencyOrder Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // DependencyOrder allows up to 255 units, five times the name limit.
                    if ((csConcept.DependencyOrder ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "DependencyOrder exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ModelBaseInterfaceExpression ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "ModelBaseInterfaceExpression Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Same 255-unit limit, applied to the interface expression.
                    if ((csConcept.ModelBaseInterfaceExpression ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "ModelBaseInterfaceExpression exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csConcept.ModelBaseClassExpression ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "ModelBaseClassExpression Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The class expression shares the 255-unit limit and is the last text field
                    // checked.
                    if ((csConcept.ModelBaseClassExpression ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "ModelBaseClassExpression exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The length comes from the enum value's ToString text, not from a stored
                    // string.
                    if (csConcept.DefaultTargetPersistenceCsDatabaseEnum.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Default Target Database Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.DefaultTargetPersistenceCsDatabaseEnum.ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage =
                            "Default Target Database exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The id's length is measured on its ToString text.
                    if (csConcept.ParentCsConceptId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "ParentCsConceptId Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.ParentCsConceptId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage =
                            "ParentCsConceptId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The flag's length is measured on its ToString text, as with the other four
                    // flags below.
                    if (csConcept.IsSyncClientToServerEnabled.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "Sync Client To Server Enabled? Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsSyncClientToServerEnabled.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "Sync Client To Server Enabled? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsUIPersistable.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "UI Persistable? Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsUIPersistable.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "UI Persistable? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsSyncServerToClientEnabled.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "IsSyncServerToClientEnabled Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsSyncServerToClientEnabled.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "IsSyncServerToClientEnabled exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsSyncServerToClientScopedToWorkspace.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "IsSyncServerToClientScopedToWorkspace Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsSyncServerToClientScopedToWorkspace.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "IsSyncServerToClientScopedToWorkspace exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsAllowedOnUI.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage =
                            "IsAllowedOnUI Does not meet minimum number of characters!";
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csConcept.IsAllowedOnUI.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage =
                            "IsAllowedOnUI exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Reached when every check passes. The result then still holds whatever message and
            // success state the base validation left on it.
            return csValidationResult;

        }

	}
}
