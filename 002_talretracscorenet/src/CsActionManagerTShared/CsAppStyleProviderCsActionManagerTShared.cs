using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    
    /// <summary>
    /// Class CsAppStyleProviderCsActionManagerTShared.
    /// Implements the <see cref="talretra.cs.core.net.CsActionManagerTShared.CsActionManagerTSharedBase{talretra.cs.core.net.Models.CsAppStyleProvider}" />
    /// </summary>
    /// <seealso cref="talretra.cs.core.net.CsActionManagerTShared.CsActionManagerTSharedBase{talretra.cs.core.net.Models.CsAppStyleProvider}" />
    public class CsAppStyleProviderCsActionManagerTShared : CsActionManagerTSharedBase<Models.CsAppStyleProvider>
    {
        /// <summary>
        /// Gets the name used to list the instance in the UI.
        /// </summary>
        /// <param name="csContext">
        /// The cs context.
        /// </param>
        /// <param name="csModel">
        /// The CsAppStyleProvider instance.
        /// </param>
        /// <returns>Task&lt;string&gt;.</returns>
        public override Task<string> GetUiListNameAsync(
            Interfaces.ICsContext csContext,
            Interfaces.ICsModel csModel)
        {
            // This is the list name shown in the UI. CastToT must yield a CsAppStyleProvider for
            // the name to be read.
            return Task.FromResult<string>(CastToT(csModel).AppStyleProviderName);
        }

        /// <summary>
        /// Gets the casted version of the current CsActionManager instance.
        /// </summary>
        /// <value>The cast cs action manager t.</value>
        protected Interfaces.ICsAppStyleProviderCsActionManagerT CastCsActionManagerT
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the wrapped manager does not
                // implement ICsAppStyleProviderCsActionManagerT.
                return (Interfaces.ICsAppStyleProviderCsActionManagerT)CsActionManager;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="talretra.cs.core.net.CsActionManagerTShared.CsAppStyleProviderCsActionManagerTShared" />
        /// class.
        /// </summary>
        /// <param name="csActionManager">
        /// The cs action manager.
        /// </param>
        public CsAppStyleProviderCsActionManagerTShared(
            Interfaces.ICsActionManager csActionManager) : base (csActionManager)
        {
        }

        	/// <summary>
	        /// Gets a new instance of CsAppStyleProvider.
	        /// </summary>
	        /// <param name="csContext">
	        /// The cs context.
	        /// </param>
	        /// <param name="parentCsModel">
	        /// The parent cs model.
	        /// </param>
	        /// <param name="createCsDeviceDataRecords">
	        /// Flag denoting if to create cs database data records (change model, last event model, etc.).
	        /// </param>
	        /// <param name="utcNow">
	        /// The optional Utc as of time date to use to create new model.
	        /// </param>
	        /// <param name="AppStyleProviderClassName">
	        /// The App Style Provider Class Name.
	        /// </param>
	        /// <param name="AppStyleProviderName">
	        /// The App Style Provider Name.
	        /// </param>
	        /// <param name="IsActive">
	        /// The Active ?.
	        /// </param>
	        /// <param name="IsDefault">
	        /// Is Default.
	        /// </param>
	        /// <param name="Code">
	        /// The code.
	        /// </param>
	        /// <param name="IntegrationCode">
	        /// The integration code.
	        /// </param>
	        /// <param name="Id">
	        /// The id.
	        /// </param>
	        /// <param name="CsConceptId">
	        /// The Concept Id.
	        /// </param>
	        /// <param name="PersistenceCsDatabaseEnum">
	        /// The PersistenceCsDatabaseEnum.
	        /// </param>
	        /// <param name="CreationDateTimeUtc">
	        /// The Creation Date Time Utc.
	        /// </param>
	        /// <param name="LastModifiedDateTimeUtc">
	        /// The Last Modified Date Time Utc.
	        /// </param>
        	/// <returns>Task&lt;CsAppStyleProvider&gt;.</returns>
        	public async Task<Models.CsAppStyleProvider> GetNewTAsync(
	            Interfaces.ICsContext csContext,
	            Interfaces.ICsModel parentCsModel,
	            bool createCsDeviceDataRecords,
	            DateTime? utcNow,
	            string AppStyleProviderClassName,
	            string AppStyleProviderName,
	            bool IsActive,
	            bool IsDefault,
	            CsLongString Code = null,
	            CsLongString IntegrationCode = null,
	            Guid? Id = null,
	            Guid? CsConceptId = null,
	            CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
	            DateTime? CreationDateTimeUtc = null,
	            DateTime? LastModifiedDateTimeUtc = null
	        )
        	{
	            // The new model starts from the type's static default persistence database. The
	            // PersistenceCsDatabaseEnum argument is applied only afterwards by the field
	            // assignments.
	            Models.CsAppStyleProvider localCsModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
	            
	                    localCsModel.AppStyleProviderClassName = AppStyleProviderClassName;
	            localCsModel.AppStyleProviderName = AppStyleProviderName;
	            localCsModel.IsActive = IsActive;
	            localCsModel.IsDefault = IsDefault;
                // A null integration code becomes CsLongString.Empty rather than null.
                localCsModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
                            // A null concept Id is stored as Guid.Empty, so the model never holds
                            // a null concept reference.
                            localCsModel.CsConceptId = (Guid)(CsConceptId != null ? CsConceptId : Guid.Empty);
                // A null persistence value falls back to the enum's default, which is the member
                // with numeric value zero.
                localCsModel.PersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)(PersistenceCsDatabaseEnum != null ? PersistenceCsDatabaseEnum : default(CsEnums.CsDatabaseEnum));
                // Null timestamps are stored as DateTime.MinValue, and both date fields follow the
                // same rule.
                localCsModel.CreationDateTimeUtc = (DateTime)(CreationDateTimeUtc != null ? CreationDateTimeUtc : DateTime.MinValue);
                localCsModel.LastModifiedDateTimeUtc = (DateTime)(LastModifiedDateTimeUtc != null ? LastModifiedDateTimeUtc : DateTime.MinValue);
                            
                // Defaults are applied after the explicit assignments and receive the same code
                // and parent. Any values they set are the ones in place when the modification is
                // recorded.
                await CastCsActionManagerT.ApplyDefaultsAsync(
                    csContext, 
                    Models.CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum,
                    localCsModel,
                    Code,
                    parentCsModel,
                    utcNow);
            
            // The new model is returned without being added to storage; callers must add it
            // themselves.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, localCsModel, utcNow);
            
            return localCsModel;
	    }

	        /// <summary>
	        /// Add or update a CsAppStyleProvider instance from an array of string values.
	        /// </summary>
	        /// <param name="csContext">
	        /// The Cs Context.
	        /// </param>
	        /// <param name="parentCsModel">
	        /// The parent cs model.
	        /// </param>
	        /// <param name="createCsDeviceDataRecords">
	        /// Flag denoting if to create cs database data records (change model, last event model, etc.).
	        /// </param>
	        /// <param name="utcNow">
	        /// The optional Utc as of time date to use to create new model.
	        /// </param>
	        /// <param name="IdAsString">
	        /// The unique identifier as string.
	        /// </param>
			/// <param name="CodeAsString">
			/// The code as string.
			/// </param>
			/// <param name="IntegrationCodeAsString">
			/// The integration code as string.
			/// </param>
			/// <param name="CsConceptCodeAsString">
			/// The Concept Code as string.
			/// </param>
			/// <param name="PersistenceCsDatabaseEnumAsString">
			/// The PersistenceCsDatabaseEnum as string.
			/// </param>
			/// <param name="AppStyleProviderClassNameAsString">
			/// The App Style Provider Class Name as string.
			/// </param>
			/// <param name="AppStyleProviderNameAsString">
			/// The App Style Provider Name as string.
			/// </param>
			/// <param name="IsActiveAsString">
			/// The Active ? as string.
			/// </param>
			/// <param name="IsDefaultAsString">
			/// Is Default as string.
			/// </param>
			/// <param name="CreationDateTimeUtcAsString">
			/// The Creation Date Time Utc as string.
			/// </param>
			/// <param name="LastModifiedDateTimeUtcAsString">
			/// The Last Modified Date Time Utc as string.
			/// </param>
			/// <param name="IsNewAsString">
			/// Force a new instance to be added (add vs. update).
			/// </param>        
        	/// <returns>ICsAppStyleProvider.</returns>
        	public async Task<Interfaces.ICsModel> AddOrUpdateByStringParametersAsync(
	            Interfaces.ICsContext csContext,
	            Interfaces.ICsModel parentCsModel,
	            bool createCsDeviceDataRecords,
	            DateTime? utcNow,
	            string IdAsString = "",
	            string CodeAsString = "",
				string IntegrationCodeAsString = "",
				string CsConceptCodeAsString = "",
				string PersistenceCsDatabaseEnumAsString = "",
				string AppStyleProviderClassNameAsString = "",
				string AppStyleProviderNameAsString = "",
				string IsActiveAsString = "",
				string IsDefaultAsString = "",
				string CreationDateTimeUtcAsString = "",
				string LastModifiedDateTimeUtcAsString = "",
	            string IsNewAsString = ""
	        )
        	{
	            
	            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
				string Code = CodeAsString;
                
				Interfaces.ICsAppStyleProvider localCsModel = null;
				// An empty or whitespace IsNewAsString leaves the add-or-update decision open, so
				// the code lookup below decides it. Any other text is parsed as a boolean, and an
				// explicit value decides it as given.
				bool? isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? null : Convert.ToBoolean(IsNewAsString);
								
				// If model is not new (user specified to force a new instance) then
				// try to find by code or id
				
				if (isNew == null)
				{
					// The lookup is by code only, even though an Id is also supplied. The final
					// flag is passed as false.
					localCsModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                    
                    // Indicate is a new model if Id is empty or if code is not found
                    
                    isNew = (localCsModel == null || localCsModel.Id == Guid.Empty);
				};
                
                // When isNew is true, a fresh instance replaces any model found by code. It is
                // created with the caller's Id and code, so the populate step below fills that new
                // instance.
                if (isNew == true)
                {
                    // The instance is created without its required aspects. The populate call that
                    // follows is what sets every field.
                    localCsModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
                }
                else if (localCsModel == null)
                {
                    localCsModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                };
                
                // Populate the model
                
                await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, localCsModel, utcNow, localCsModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, AppStyleProviderClassNameAsString, AppStyleProviderNameAsString, IsActiveAsString, IsDefaultAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
                
                // This is called after populating and before storing, so the modification is
                // recorded on the final field values.
                await CastCsActionManagerT.IndicateModificationAsync(csContext, localCsModel, utcNow);

				// Store the model
				                
				if (isNew == true)
                {
                    // Data records are created only when createCsDeviceDataRecords is true; the
                    // option is passed negated. IsNew is cleared only after the add completes, so
                    // a failing add leaves the instance still marked new.
                    await CastCsActionManagerT.AddModelAsync(csContext, localCsModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                    localCsModel.IsNew = false;
                }
                else
                {
                    // On update, the data change record is likewise suppressed when
                    // createCsDeviceDataRecords is false.
                    await CastCsActionManagerT.UpdateModelAsync(csContext, localCsModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
                };
                
				return localCsModel;
	        }

	        /// <summary>
	        /// Add or update a CsAppStyleProvider instance from type safe values.
	        /// </summary>
	    	/// <param name="csContext">
	        /// The Cs Context.
	        /// </param>
	        /// <param name="parentCsModel">
	        /// The parent cs model.
	        /// </param>
	        /// <param name="createCsDeviceDataRecords">
	        /// Flag denoting if to create cs database data records (change model, last event model, etc.).
	        /// </param>
	        /// <param name="utcNow">
	        /// The optional Utc as of time date to use to create new model.
	        /// </param>
			/// <param name="Id">
			/// The unique identifier .
			/// </param>
			/// <param name="Code">
			/// The code .
			/// </param>
			/// <param name="IntegrationCode">
			/// Developer unique integration code for instance.
			/// </param>
			/// <param name="CsConceptCode">
			/// The Concept Code .
			/// </param>
			/// <param name="PersistenceCsDatabaseEnum">
			/// Denotes if instance is to be persisted as a database instance and if so which database.
			/// </param>
			/// <param name="AppStyleProviderClassName">
			/// The App Style Provider Class Name .
			/// </param>
			/// <param name="AppStyleProviderName">
			/// The App Style Provider Name .
			/// </param>
			/// <param name="IsActive">
			/// The Active ? .
			/// </param>
			/// <param name="IsDefault">
			/// Is Default .
			/// </param>
			/// <param name="CreationDateTimeUtc">
			/// The Creation Date Time Utc .
			/// </param>
			/// <param name="LastModifiedDateTimeUtc">
			/// The Last Modified Date Time Utc .
			/// </param>
			/// <param name="IsNew">
			/// Force a new instance to be added (add vs. update).
			/// </param>
	        /// <returns>Task&lt;ICsAppStyleProvider&gt;.</returns>
	        public async Task<Interfaces.ICsModel> AddOrUpdateByParametersAsync(
				Interfaces.ICsContext csContext,
	            Interfaces.ICsModel parentCsModel,
	            bool createCsDeviceDataRecords,
	            DateTime? utcNow,
				Guid Id,
				CsLongString Code,
				CsLongString IntegrationCode,
				string CsConceptCode,
				CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
				string AppStyleProviderClassName,
				string AppStyleProviderName,
				bool IsActive,
				bool IsDefault,
				DateTime CreationDateTimeUtc,
				DateTime LastModifiedDateTimeUtc,
				bool? IsNew
			)
	        {
				Interfaces.ICsAppStyleProvider localCsModel = null;
				Guid localCsConceptId = new Guid();
								
				// If model is not new (user specified to force a new instance) then
				// try to find by code or id
				
				if (IsNew == null)
				{
					// With IsNew left null, an existing model is looked up by code. It is treated
					// as new when no model is found or the found model has an empty Id.
					localCsModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                    
                    // Indicate is a new model if Id is empty or if code is not found
                    
                    IsNew = (localCsModel == null || localCsModel.Id == Guid.Empty);
				};
                
                if (IsNew == true)
                {
                    // When forcing or detecting a new instance, a new model is created from Id and
                    // code, and the assignments below then overwrite every field.
                    localCsModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, Models.CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
                }
                else if (localCsModel == null)
                {
                    localCsModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                };
                
				// Populate the model
				localCsConceptId = Guid.Empty;
                // A separate concept action manager is created for the lookup. The using block
                // disposes it as soon as the Id has been resolved.
                using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    // The concept Id is resolved from CsConceptCode before any field is assigned.
                    // The using block disposes the concept manager even when this lookup fails.
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
                };
				// Every field is assigned from the parameters; Id only on add, so an existing
				// model found by code keeps its own Id.
				if (IsNew == true) localCsModel.Id = Id;
localCsModel.Code = Code;
localCsModel.IntegrationCode = IntegrationCode;
localCsModel.CsConceptId = localCsConceptId;
localCsModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
localCsModel.AppStyleProviderClassName = AppStyleProviderClassName;
localCsModel.AppStyleProviderName = AppStyleProviderName;
localCsModel.IsActive = IsActive;
localCsModel.IsDefault = IsDefault;
localCsModel.CreationDateTimeUtc = CreationDateTimeUtc;
localCsModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;


                // This is called after all assignments so the recorded modification reflects the
                // final values.
                await CastCsActionManagerT.IndicateModificationAsync(csContext, localCsModel, utcNow);
								
				// Store the model

                if (IsNew == true)
                {
                    // The add and update paths mirror AddOrUpdateByStringParametersAsync: record
                    // creation follows createCsDeviceDataRecords, and IsNew is cleared after a
                    // successful add.
                    await CastCsActionManagerT.AddModelAsync(csContext, localCsModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                    localCsModel.IsNew = false;
                }
                else
                {
                    await CastCsActionManagerT.UpdateModelAsync(csContext, localCsModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
                };

				return localCsModel;
				
	        }

        	/// <summary>
	        /// Populate CsAppStyleProvider instance from a data table row.
	        /// </summary>
	        /// <param name="csContext">
	        /// The current CsContext.
	        /// </param>
	    	/// <param name="csModel">
	        /// The CsAppStyleProvider to populate.
	        /// </param>
	        /// <param name="utcNow">
	        /// The optional Utc as of time date to use to populate instance.
	        /// </param>	        
			/// <param name="csDataImportTableRow">
			/// The current data import table row.
			/// </param>
	        /// <returns>Task.</returns>
	        public async Task PopulateFromCsDataImportTableRowAsync(
				Interfaces.ICsContext csContext, 
				Interfaces.ICsModel csModel, 
				DateTime? utcNow, 
				CsDataImportTableRow csDataImportTableRow
				)
	        {				
				// Each local starts at an empty default, so a column that is absent from the row
				// leaves that field empty, false or DateTime.MinValue when assigned below.
				Guid localId = Guid.Empty;
				CsLongString localCode = CsLongString.Empty;
				CsLongString localIntegrationCode = CsLongString.Empty;
				string localCsConceptCode = string.Empty;
				CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
				string localAppStyleProviderClassName = string.Empty;
				string localAppStyleProviderName = string.Empty;
				bool localIsActive = false;
				bool localIsDefault = false;
				DateTime localCreationDateTimeUtc = DateTime.MinValue;
				DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
				                
				// The model is cast with "as", so a model of another type yields null here.
				Interfaces.ICsAppStyleProvider populateCsAppStyleProvider = csModel as Interfaces.ICsAppStyleProvider; 
				
                // The loop runs over every field in the row. When a field name repeats, the later
                // field's value wins.
                int fieldCounter = csDataImportTableRow.Fields.Length;
                for (int fieldIndex = 0; fieldIndex < fieldCounter; fieldIndex++)
                {
                    CsDataImportTableRowField field = csDataImportTableRow.Fields[fieldIndex];
                    // Field names are matched case-sensitively. A name that matches no case is
                    // ignored.
                    switch (field.FieldNameAsString)
                    {		
						case "Id":
						{
							// Each column is converted through GetValueTyped with the target type
							// name given as text, and the result is cast directly to that type.
							localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
							break;
						}
						case "Code":
						{
							localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
							break;
						}
						case "IntegrationCode":
						{
							localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
							break;
						}
						case "CsConceptCode":
						{
							localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
							break;
						}
						case "PersistenceCsDatabaseEnum":
						{
							localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
							break;
						}
						case "AppStyleProviderClassName":
						{
							localAppStyleProviderClassName = (string)field.GetValueTyped(csContext, true, "string");
							break;
						}
						case "AppStyleProviderName":
						{
							localAppStyleProviderName = (string)field.GetValueTyped(csContext, true, "string");
							break;
						}
						case "IsActive":
						{
							localIsActive = (bool)field.GetValueTyped(csContext, true, "bool");
							break;
						}
						case "IsDefault":
						{
							localIsDefault = (bool)field.GetValueTyped(csContext, true, "bool");
							break;
						}
						case "CreationDateTimeUtc":
						{
							localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
							break;
						}
						case "LastModifiedDateTimeUtc":
						{
							localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
							break;
						}
                        
                    };                            
                }; 
				        
				// This starts empty and is replaced either by the row Id or by the code lookup
				// below.
				Guid localCsConceptId = Guid.Empty;
				// When the row's code equals the concept code and this manager's default instance
				// type is named the same, the row's own Id is used as the concept Id instead of
				// looking it up by code. Otherwise the concept Id is resolved from the concept
				// code column.
				if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))) {
					localCsConceptId = localId;
				}
				else
				{
					using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
					{
						localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
					};
				};
				
				// All fields are overwritten, including any not present in the row, which take the
				// defaults set above.
				populateCsAppStyleProvider.Id = localId;
				populateCsAppStyleProvider.Code = localCode;
				populateCsAppStyleProvider.IntegrationCode = localIntegrationCode;
				populateCsAppStyleProvider.CsConceptId = localCsConceptId;
				populateCsAppStyleProvider.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
				populateCsAppStyleProvider.AppStyleProviderClassName = localAppStyleProviderClassName;
				populateCsAppStyleProvider.AppStyleProviderName = localAppStyleProviderName;
				populateCsAppStyleProvider.IsActive = localIsActive;
				populateCsAppStyleProvider.IsDefault = localIsDefault;
				populateCsAppStyleProvider.CreationDateTimeUtc = localCreationDateTimeUtc;
				populateCsAppStyleProvider.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
				
                // The populated model is not stored here. The modification is only indicated for
                // the caller to persist.
                await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsAppStyleProvider, utcNow);
				
	        }
			
	        /// <summary>
	        /// Populate CsAppStyleProvider instance from an array of string values.
	        /// </summary>
	        /// <param name="csContext">
	        /// The current CsContext.
	        /// </param>
	    	/// <param name="csModel">
	        /// The CsAppStyleProvider to populate.
	        /// </param>
	        /// <param name="utcNow">
	        /// The optional Utc as of time date to use to populate instance.
	        /// </param>	        
	        /// <param name="IdAsString">
	        /// The unique identifier as string.
	        /// </param>
			/// <param name="CodeAsString">
			/// The code as string.
			/// </param>
			/// <param name="IntegrationCodeAsString">
			/// The integration code as string.
			/// </param>
			/// <param name="CsConceptCodeAsString">
			/// The Concept Code as string.
			/// </param>
			/// <param name="PersistenceCsDatabaseEnumAsString">
			/// The PersistenceCsDatabaseEnum as string.
			/// </param>
			/// <param name="AppStyleProviderClassNameAsString">
			/// The App Style Provider Class Name as string.
			/// </param>
			/// <param name="AppStyleProviderNameAsString">
			/// The App Style Provider Name as string.
			/// </param>
			/// <param name="IsActiveAsString">
			/// The Active ? as string.
			/// </param>
			/// <param name="IsDefaultAsString">
			/// Is Default as string.
			/// </param>
			/// <param name="CreationDateTimeUtcAsString">
			/// The Creation Date Time Utc as string.
			/// </param>
			/// <param name="LastModifiedDateTimeUtcAsString">
			/// The Last Modified Date Time Utc as string.
			/// </param>
			/// <param name="IsNewAsString">
			/// Force a new instance to be added (add vs. update).
			/// </param>
	        /// <returns>Task.</returns>
	        public async Task PopulateFromStringValuesAsync(
				Interfaces.ICsContext csContext, 
				Interfaces.ICsModel csModel, 
				DateTime? utcNow, 
				string IdAsString = "",
				string CodeAsString = "",
				string IntegrationCodeAsString = "",
				string CsConceptCodeAsString = "",
				string PersistenceCsDatabaseEnumAsString = "",
				string AppStyleProviderClassNameAsString = "",
				string AppStyleProviderNameAsString = "",
				string IsActiveAsString = "",
				string IsDefaultAsString = "",
				string CreationDateTimeUtcAsString = "",
				string LastModifiedDateTimeUtcAsString = "",
				string IsNewAsString = ""
				)
	        {
				// The defaults hold only until the conversions below replace every one of them.
				Guid localId = Guid.Empty;
				CsLongString localCode = CsLongString.Empty;
				CsLongString localIntegrationCode = CsLongString.Empty;
				string localCsConceptCode = string.Empty;
				CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
				string localAppStyleProviderClassName = string.Empty;
				string localAppStyleProviderName = string.Empty;
				bool localIsActive = false;
				bool localIsDefault = false;
				DateTime localCreationDateTimeUtc = DateTime.MinValue;
				DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
				                
				// The model is cast with "as", matching the import row path.
				Interfaces.ICsAppStyleProvider populateCsAppStyleProvider = csModel as Interfaces.ICsAppStyleProvider; 
				
				// Each string is converted through the model helper using a target type name, and
				// the result is cast directly to the matching type.
				localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
				localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
				localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
				localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
				localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
				localAppStyleProviderClassName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppStyleProviderClassNameAsString);
				localAppStyleProviderName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppStyleProviderNameAsString);
				localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
				localIsDefault = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultAsString);
				localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
				localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);


				Guid localCsConceptId = Guid.Empty;
				// The same concept Id rule as the import row path. A row whose code and default
				// instance type both match the concept code uses its own Id; every other row
				// resolves the concept Id from the concept code string.
				if ((localCode.Value.Equals(CsCodes.CsConcept)) && (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))) {
					localCsConceptId = localId;
				}
				else
				{
					using (Interfaces.ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
					{
						localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
					};
				};
				
				// Every field is replaced, so a partially filled argument list overwrites existing
				// values with the converted empty inputs.
				populateCsAppStyleProvider.Id = localId;
				populateCsAppStyleProvider.Code = localCode;
				populateCsAppStyleProvider.IntegrationCode = localIntegrationCode;
				populateCsAppStyleProvider.CsConceptId = localCsConceptId;
				populateCsAppStyleProvider.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
				populateCsAppStyleProvider.AppStyleProviderClassName = localAppStyleProviderClassName;
				populateCsAppStyleProvider.AppStyleProviderName = localAppStyleProviderName;
				populateCsAppStyleProvider.IsActive = localIsActive;
				populateCsAppStyleProvider.IsDefault = localIsDefault;
				populateCsAppStyleProvider.CreationDateTimeUtc = localCreationDateTimeUtc;
				populateCsAppStyleProvider.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
				
                // As with the import path, this only marks the modification and does not store the
                // model.
                await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsAppStyleProvider, utcNow);
				
	        }
			
		    /// <summary>
		    /// Updates the models selected asynchronously.
		    /// </summary>
		    /// <param name="csContext">
		    /// The Cs Context.
		    /// </param>
		    /// <param name="csModel">
		    /// The standard model.
		    /// </param>
		    /// <returns>
		    /// A Task resulting in updated selected properties.
		    /// </returns>
        	public async Task UpdateSelectedPropertiesAsync(
					Interfaces.ICsContext csContext,
					Interfaces.ICsModel csModel)
	        {
            
			    // Update Selected_CsConcept
				
			    await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (Interfaces.ICsAppStyleProvider)csModel);
            
            
	        }
			
	    	/// <summary>
	    	/// Updates and get selected CsConcept instance from CsConceptId.
	    	/// </summary>
	    	/// <param name="csContext">
	    	/// The Cs Context.
	    	/// </param>
	        /// <param name="csModelT">
	        /// The CsAppStyleProvider instance.
	        /// </param>
	        /// <returns>
	        /// A Task resulting in a CsConcept.
	        /// </returns>
			public async Task<Models.CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(
						Interfaces.ICsContext csContext,
						Interfaces.ICsAppStyleProvider csModelT)
		    {
				// A new concept manager is created for each call and disposed when the block ends.
				using (Interfaces.ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    // The selected concept is cached on the model and also returned. The lookup is
                    // by CsConceptId, which may be Guid.Empty when no concept was resolved.
                    csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                    return csModelT.Selected_CsConceptId_CsConcept;
                };
            }
    		/// <summary>
	        /// Validate all Aspects asynchronously (recursively).
			/// </summary>
			/// <param name="csContext">
	    	/// The Cs Context.
	    	/// </param>
	        /// <param name="csModel">
	        /// The CsAppStyleProvider instance.
	        /// </param>
	        /// <param name="csValidationResult">
	        /// The current CsValidationResult instance.
	        /// </param>
	        /// <returns>
	        /// A Task resulting in a ICsValidationResult.
	        /// </returns>
	        public override async Task<Interfaces.ICsValidationResult> ValidateAspectsAsync(
					Interfaces.ICsContext csContext,
					Interfaces.ICsModel csModel,
					Interfaces.ICsValidationResult csValidationResult)
	        {
			    // Base validation runs first. The checks below run only if it succeeded, and the
			    // first failure returns immediately with its message.
			    csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
                
                // Proceed if the model was valid ..

                if (csValidationResult.ResultIsSuccessful == true)
                {
                    // This is a direct cast, so a model of another type throws instead of failing
                    // validation.
                    Models.CsAppStyleProvider localCsModel = (Models.CsAppStyleProvider)csModel;

if (csValidationResult.ResultIsSuccessful == true) {
    // Null is treated as empty, so a missing class name fails here before the length checks.
    if ((localCsModel.AppStyleProviderClassName ?? string.Empty).Equals(string.Empty))
    {
        csValidationResult.ResultMessage = "App Style Provider Class Name Not Specified!";
        csValidationResult.ResultIsSuccessful = false;
        return csValidationResult;
    } 
}

if (csValidationResult.ResultIsSuccessful == true) {
    // The same presence rule applies to the provider name.
    if ((localCsModel.AppStyleProviderName ?? string.Empty).Equals(string.Empty))
    {
        csValidationResult.ResultMessage = "App Style Provider Name Not Specified!";
        csValidationResult.ResultIsSuccessful = false;
        return csValidationResult;
    } 
}

if (csValidationResult.ResultIsSuccessful == true)
{
	if ((localCsModel.AppStyleProviderClassName ?? string.Empty).ToString().Length < 1)
	{
	    csValidationResult.ResultMessage = "App Style Provider Class Name Does not meet minimum number of characters!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	// The class name is limited to 255 characters; a longer name fails with this message.
	if ((localCsModel.AppStyleProviderClassName ?? string.Empty).ToString().Length > 255)
	{
	    csValidationResult.ResultMessage = "App Style Provider Class Name exceeds the maximum number of characters allowed!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	if ((localCsModel.AppStyleProviderName ?? string.Empty).ToString().Length < 1)
	{
	    csValidationResult.ResultMessage = "App Style Provider Name Does not meet minimum number of characters!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	// The provider name has the same 255 character limit.
	if ((localCsModel.AppStyleProviderName ?? string.Empty).ToString().Length > 255)
	{
	    csValidationResult.ResultMessage = "App Style Provider Name exceeds the maximum number of characters allowed!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	// This checks the text form of the bool against a 1 to 5 character range.
	if (localCsModel.IsActive.ToString().Length < 1)
	{
	    csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	if (localCsModel.IsActive.ToString().Length > 5)
	{
	    csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	// This applies the same 1 to 5 character rule to the text form of IsDefault.
	if (localCsModel.IsDefault.ToString().Length < 1)
	{
	    csValidationResult.ResultMessage = "IsDefault Does not meet minimum number of characters!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

if (csValidationResult.ResultIsSuccessful == true)
{
	if (localCsModel.IsDefault.ToString().Length > 5)
	{
	    csValidationResult.ResultMessage = "IsDefault exceeds the maximum number of characters allowed!";
        csValidationResult.ResultIsSuccessful = false;
	    return csValidationResult;
	}
}

                }
                
                // A successful result from base validation is returned unchanged when all checks
                // pass. A failed base result is returned as it was, without running these checks.
                return csValidationResult;
            }


    }
}
