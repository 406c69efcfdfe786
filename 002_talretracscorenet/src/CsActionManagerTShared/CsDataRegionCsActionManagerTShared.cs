/*
 * Builds, fills, saves and checks data region records on top of a typed action manager that the
 * base class holds and that every method reaches through CastCsActionManagerT. Records come in
 * four ways: GetNewTAsync builds one from typed values, the two AddOrUpdate methods look a record
 * up by code and then add or update it, and the two Populate methods fill a given model from an
 * import row or from text. The concept link is stored as CsConceptId, resolved from a concept code
 * through a short-lived concept action manager that each caller disposes. The two AddOrUpdate
 * paths call IndicateModificationAsync after the fields are set and then call AddModelAsync or
 * UpdateModelAsync.
 */
using talretra.cs.core.net.CsActionManagerTShared;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Binds the shared base logic to CsDataRegion; the action manager passed to the constructor
    /// must also implement ICsDataRegionCsActionManagerT, because CastCsActionManagerT casts to
    /// that interface.
    /// </summary>
    public class CsDataRegionCsActionManagerTShared : CsActionManagerTSharedBase<CsDataRegion>
    {
        /// <summary>
        /// The list label is the region name; a model that is not a CsDataRegion throws
        /// InvalidCastException on the cast.
        /// </summary>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            return Task.FromResult(((CsDataRegion)csModel).DataRegionName);
        }

        /// <summary>
        /// The cast runs again on every access, so a manager that lacks the interface fails with
        /// InvalidCastException at first use, not at construction.
        /// </summary>
        protected ICsDataRegionCsActionManagerT CastCsActionManagerT => (ICsDataRegionCsActionManagerT)CsActionManager;

        public CsDataRegionCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

		/// <summary>
		/// Builds a region with the given Id, code and parent through the base, copies the typed
		/// values in and returns it without calling AddModelAsync; omitted optional values fall
		/// back to CsLongString.Empty, CsDatabaseEnum.Empty, Guid.Empty or DateTime.MinValue.
		/// </summary>
		public async Task<CsDataRegion> GetNewTAsync(ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, string DataRegionName
			, bool IsActive
			, bool IsOnlyForDebug
			, CsLongString Code = null
			, CsLongString IntegrationCode = null
			, Guid? Id = null
			, CsDatabaseEnum? PersistenceCsDatabaseEnum = null
			, Guid? CsConceptId = null
			, DateTime? CreationDateTimeUtc = null
			, DateTime? LastModifiedDateTimeUtc = null
			)
        {
			var csModel =  await CastCsActionManagerT
				.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
				// Caller values are written first; ApplyDefaultsAsync then runs on the filled
				// model, and IndicateModificationAsync comes last, after every field has its final
				// value.
				csModel.DataRegionName = DataRegionName;
				csModel.IsActive = IsActive;
				csModel.IsOnlyForDebug = IsOnlyForDebug;
			csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? CsDatabaseEnum.Empty;;
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;;
			
			await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			return csModel;
		}

        /// <summary>
        /// Adds or updates a region from text values. A non-blank Id must parse as a Guid, and Code
        /// is used to find an existing record.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, string IdAsString = ""
			, string CodeAsString = ""
			, string IntegrationCodeAsString = ""
			, string PersistenceCsDatabaseEnumAsString = ""
			, string CsConceptCodeAsString = ""
			, string DataRegionNameAsString = ""
			, string IsActiveAsString = ""
			, string IsOnlyForDebugAsString = ""
			, string CreationDateTimeUtcAsString = ""
			, string LastModifiedDateTimeUtcAsString = ""
			, string IsNewAsString = ""
			)
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
			// record keeps its own. Other text must be a parseable Guid, or this throws.
			Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			string Code = CodeAsString;
			ICsDataRegion csModel = default;
			// Convert.ToBoolean accepts "true" or "false" in any case, with surrounding spaces;
			// other text throws FormatException. Blank text gives false, which sends the code to
			// the lookup by code.
			bool isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : default;
			if (!isNew)
			{
				// An existing record is matched by code only; IdAsString plays no part in the
				// match.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);

				// A null result, or a record with an empty Id, counts as not found, so a new model
				// is built below.
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}

			if (isNew)
			{
				// A new model gets the Id parsed from IdAsString and the given code.
				// PopulateFromStringValuesAsync below then overwrites every field but Id.
				csModel = await CastCsActionManagerT
					.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}
			// Passing the model's own Id as text, rather than IdAsString, is what keeps the Id: a
			// found record keeps its stored Id and a new one keeps the Id it was created with.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow,
				 csModel.Id.ToString()
				, CodeAsString = CodeAsString
				, IntegrationCodeAsString = IntegrationCodeAsString
				, PersistenceCsDatabaseEnumAsString = PersistenceCsDatabaseEnumAsString
				, CsConceptCodeAsString = CsConceptCodeAsString
				, DataRegionNameAsString = DataRegionNameAsString
				, IsActiveAsString = IsActiveAsString
				, IsOnlyForDebugAsString = IsOnlyForDebugAsString
				, CreationDateTimeUtcAsString = CreationDateTimeUtcAsString
				, LastModifiedDateTimeUtcAsString = LastModifiedDateTimeUtcAsString
				, IsNewAsString = IsNewAsString
				);

			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // The flag is inverted into the Disable option: createCsDeviceDataRecords true lets
            // the add or update create its data record, false suppresses it. IsNew is cleared only
            // after AddModelAsync returns, so if the add throws the model stays marked new.
            if (isNew)
            {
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
		/// Typed counterpart of the string method: the same lookup by Code decides between add and
		/// update, but the concept code is resolved here and the fields are set directly instead of
		/// through PopulateFromStringValuesAsync.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext
			, ICsModel parentCsModel
			, bool createCsDeviceDataRecords
			, DateTime? utcNow
			, Guid Id
			, CsLongString Code
			, CsLongString IntegrationCode
			, CsDatabaseEnum PersistenceCsDatabaseEnum
			, string CsConceptCode
			, string DataRegionName
			, bool IsActive
			, bool IsOnlyForDebug
			, DateTime CreationDateTimeUtc
			, DateTime LastModifiedDateTimeUtc
			, bool? IsNew
			)
		{
			ICsDataRegion csModel = default;
			// A null IsNew counts as false, so the record is first looked up by Code; true skips
			// the lookup and always adds.
			var isNew = IsNew ?? default;
			if (!isNew)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);

				isNew = csModel == null || csModel.Id == Guid.Empty;
			}

			if (isNew)
			{
				csModel = await CastCsActionManagerT
					.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, new Guid(Id.ToString()), Code, utcNow);
			}
			var CsConceptIdLocal = Guid.Empty;
						// The concept code is turned into an Id through a concept action manager
						// that is disposed when the using block ends; whatever Guid
						// GetRelatedIdFromCodeAsync returns is stored as CsConceptId.
						using (var CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				CsConceptIdLocal = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}


			// Id is assigned only on add, so an existing record found by code keeps its own Id.
			if (isNew) csModel.Id = Id;
			// Every other field comes straight from the arguments, including both timestamps, so
			// an update replaces the stored values with exactly what the caller passed.
			csModel.Code = Code;			
			csModel.IntegrationCode = IntegrationCode;			
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;			
			csModel.CsConceptId = CsConceptIdLocal;
			csModel.DataRegionName = DataRegionName;			
			csModel.IsActive = IsActive;			
			csModel.IsOnlyForDebug = IsOnlyForDebug;			
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;			
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew)
            {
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
        /// Fills a model from an import row by matching field names: unknown names are ignored, a
        /// name given twice keeps its last value, and a field missing from the row keeps the
        /// default set below, so a row without IsActive sets IsActive to false rather than keeping
        /// the model's value.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
            , CsDataImportTableRow csDataImportTableRow
            )
		{
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
			var localCsConceptCode = string.Empty;
			var localDataRegionName = string.Empty;
			var localIsActive = default(bool);
			var localIsOnlyForDebug = default(bool);
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;
			// A model that is not an ICsDataRegion gives null here, and the first assignment after
			// the loop then throws NullReferenceException.
			var populateCsDataRegion = csModel as ICsDataRegion;
		var dataImportTableRowFieldLength = csDataImportTableRow.Fields.Length;
		for (int i = 0; i < dataImportTableRowFieldLength; i++)
		{
		    var dataImportTableRowField = csDataImportTableRow.Fields[i];

            // Matching is exact and case-sensitive, so a field named "isActive" falls through
            // every case and is ignored.
            switch(dataImportTableRowField.FieldNameAsString)
			{
				case "Id":
					// Each cast unboxes or converts the object GetValueTyped returns, so a value
					// of another type throws InvalidCastException.
					localId = (Guid)dataImportTableRowField.GetValueTyped(csContext, true, "Guid");
					break;
				case "Code":
					localCode = (CsLongString)dataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
					break;
				case "IntegrationCode":
					localIntegrationCode = (CsLongString)dataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
					break;
				case "PersistenceCsDatabaseEnum":
					localPersistenceCsDatabaseEnum = (CsDatabaseEnum)dataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
					break;
				case "CsConceptCode":
					localCsConceptCode = (string)dataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "DataRegionName":
					localDataRegionName = (string)dataImportTableRowField.GetValueTyped(csContext, true, "string");
					break;
				case "IsActive":
					localIsActive = (bool)dataImportTableRowField.GetValueTyped(csContext, true, "bool");
					break;
				case "IsOnlyForDebug":
					localIsOnlyForDebug = (bool)dataImportTableRowField.GetValueTyped(csContext, true, "bool");
					break;
				case "CreationDateTimeUtc":
					localCreationDateTimeUtc = (DateTime)dataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;
				case "LastModifiedDateTimeUtc":
					localLastModifiedDateTimeUtc = (DateTime)dataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
					break;				
			}
		}


			var CsConceptIdLocal = Guid.Empty;
			// The concept reference is taken from the row's own Id only when the record's code is
			// the concept code and the manager's default instance has a type name matching
			// CsCodes.CsConcept; every other row resolves CsConceptCode through a concept action
			// manager.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				// this is a special case, and only really exists because of the circular reference and indirect create...
				CsConceptIdLocal = localId;
			}
			else
			{
				using (var CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					CsConceptIdLocal = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}
			
			
			// Every field is overwritten, Id included, so a row without an Id field leaves the
			// model with Guid.Empty.
			populateCsDataRegion.Id = localId;		
			populateCsDataRegion.Code = localCode;		
			populateCsDataRegion.IntegrationCode = localIntegrationCode;		
			populateCsDataRegion.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;		
				populateCsDataRegion.CsConceptId = CsConceptIdLocal;
			populateCsDataRegion.DataRegionName = localDataRegionName;		
			populateCsDataRegion.IsActive = localIsActive;		
			populateCsDataRegion.IsOnlyForDebug = localIsOnlyForDebug;		
			populateCsDataRegion.CreationDateTimeUtc = localCreationDateTimeUtc;		
			populateCsDataRegion.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDataRegion, utcNow);
		}

        /// <summary>
        /// Same field rules as the import-row method, but each value comes from its own string
        /// argument through CsModelHelper.GetValueTyped, so every field is written on every call;
        /// how a blank string converts is left to GetValueTyped.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow
			, string IdAsString = ""
			, string CodeAsString = ""
			, string IntegrationCodeAsString = ""
			, string PersistenceCsDatabaseEnumAsString = ""
			, string CsConceptCodeAsString = ""
			, string DataRegionNameAsString = ""
			, string IsActiveAsString = ""
			, string IsOnlyForDebugAsString = ""
			, string CreationDateTimeUtcAsString = ""
			, string LastModifiedDateTimeUtcAsString = ""
			, string IsNewAsString = ""
			)
		{

			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
			var localCsConceptCode = string.Empty;
			var localDataRegionName = string.Empty;
			var localIsActive = default(bool);
			var localIsOnlyForDebug = default(bool);
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;
			var populateCsDataRegion = csModel as ICsDataRegion;
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localDataRegionName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DataRegionNameAsString);
			localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
			localIsOnlyForDebug = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsOnlyForDebugAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

			var CsConceptIdLocal = Guid.Empty;
			// Same concept special case as in PopulateFromCsDataImportTableRowAsync, checked
			// against the converted code.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				// this is a special case, and only really exists because of the circular reference and indirect create...
				CsConceptIdLocal = localId;
			}
			else
			{
				using (var CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					CsConceptIdLocal = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}

			// Id is written from IdAsString; AddOrUpdateByStringParametersAsync passes the model's
			// own Id here so that it survives.
			populateCsDataRegion.Id = localId;
			populateCsDataRegion.Code = localCode;
			populateCsDataRegion.IntegrationCode = localIntegrationCode;
			populateCsDataRegion.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDataRegion.CsConceptId = CsConceptIdLocal;
			populateCsDataRegion.DataRegionName = localDataRegionName;
			populateCsDataRegion.IsActive = localIsActive;
			populateCsDataRegion.IsOnlyForDebug = localIsOnlyForDebug;
			populateCsDataRegion.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDataRegion.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDataRegion, utcNow);
		}

		/// <summary>
		/// Loads the concept navigation value for the model; the model must be an ICsDataRegion or
		/// the cast throws InvalidCastException.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDataRegion)csModel);
		}

		/// <summary>
		/// Fetches the concept whose Id is CsConceptId through a new concept action manager, stores
		/// it in Selected_CsConceptId_CsConcept and returns that same object; the manager is
		/// disposed when the using block exits, after the value is stored.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDataRegion csModelT)
		{
			using (var csGenericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await csGenericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}



		/// <summary>
		/// Runs the base checks first and checks the region only if they pass; each check below
		/// returns at the first failure with its own message, so a caller sees one message at a
		/// time.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult =  await base.ValidateAspectsAsync( csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                var csDataRegionModel = (CsDataRegion)csModel;

                if (csValidationResult.ResultIsSuccessful) 
                { 
                        // Null and empty names both fail here, because null is replaced by
                        // string.Empty; a name made only of spaces passes, since it is not empty.
                        if ((csDataRegionModel.DataRegionName??string.Empty).Equals(string.Empty))
                        {
                            csValidationResult.ResultMessage = "Region Name Not Specified!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        if ((csDataRegionModel.DataRegionName??string.Empty).ToString().Length < 1)
                        {
                            csValidationResult.ResultMessage = "Region Name Does not meet minimum number of characters!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        // Example: a name of 256 characters fails this check, while one of exactly
                        // 255 passes.
                        if ((csDataRegionModel.DataRegionName??string.Empty).ToString().Length > 255)
                        {
                            csValidationResult.ResultMessage = "Region Name exceeds the maximum number of characters allowed!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        // IsActive formats as "True" with 4 characters or "False" with 5, which is
                        // the range these two checks compare against.
                        if (csDataRegionModel.IsActive.ToString().Length < 1)
                        {
                            csValidationResult.ResultMessage = "Active ? Does not meet minimum number of characters!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        if (csDataRegionModel.IsActive.ToString().Length > 5)
                        {
                            csValidationResult.ResultMessage = "Active ? exceeds the maximum number of characters allowed!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        // The same bounds apply to IsOnlyForDebug: "False" has 5 characters, which
                        // meets the maximum of 5.
                        if (csDataRegionModel.IsOnlyForDebug.ToString().Length < 1)
                        {
                            csValidationResult.ResultMessage = "Only For Debug ? Does not meet minimum number of characters!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                if (csValidationResult.ResultIsSuccessful) 
                { 
                        if (csDataRegionModel.IsOnlyForDebug.ToString().Length > 5)
                        {
                            csValidationResult.ResultMessage = "Only For Debug ? exceeds the maximum number of characters allowed!";
                            csValidationResult.ResultIsSuccessful = false;
                            return csValidationResult;
                        }
                    }                
                
            }

			// A failed base result is returned unchanged, without any of the region checks.
			return csValidationResult;
		}
	}
}
