/*
 * Builds, fills, saves and validates data source provider type records, passing storage work to a
 * typed manager reached by casting the injected one. Records can come from typed arguments, from
 * one string per field, or from an import row. The two add-or-update paths decide new versus
 * existing by an explicit flag or by a lookup on Code, then create or fetch the model, fill it,
 * call IndicateModificationAsync, and finally add or update it. The related concept is kept as an
 * Id resolved from a concept code through a concept manager made for that call and disposed after
 * it. Validation runs the base checks first, then name and flag checks that stop at the first
 * failure.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Types;
using CsCodes = talretra.cs.core.net.Models.CsCodes;
using CsEnums = talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.CsActionManagerTShared
{
	/// <summary>
	/// Every method but GetUiListNameAsync reaches the typed manager through CastCsActionManagerT,
	/// so the ICsActionManager given to the constructor must implement
	/// ICsDataSourceProviderTypeCsActionManagerT.
	/// </summary>
	public class CsDataSourceProviderTypeCsActionManagerTShared : CsActionManagerTSharedBase<CsDataSourceProviderType>
	{
		/// <summary>
		/// The list label is the name property, returned as an already completed task; a model of
		/// any other type throws InvalidCastException at the cast.
		/// </summary>
		public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			return Task.FromResult(((CsDataSourceProviderType)csModel).DataSourceProviderTypeName);
		}
		/// <summary>
		/// The cast is redone on each access, so a manager that lacks the typed interface fails
		/// with InvalidCastException at its first use rather than at construction.
		/// </summary>
		protected ICsDataSourceProviderTypeCsActionManagerT CastCsActionManagerT => (ICsDataSourceProviderTypeCsActionManagerT)CsActionManager;
		/// <summary>
		/// Hands the manager to the base class, which exposes it as CsActionManager for the cast
		/// above.
		/// </summary>
		public CsDataSourceProviderTypeCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }
		/// <summary>
		/// Builds a record in memory from typed values; AddModelAsync is never called here, so
		/// saving is left to the caller.
		/// </summary>
		public async Task<CsDataSourceProviderType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string DataSourceProviderTypeName, bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
		{
			// The model is created for the type's default database with the given parent, Id and
			// Code; a null Id is passed on as it is.
			var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			csModel.DataSourceProviderTypeName = DataSourceProviderTypeName;
			csModel.IsActive = IsActive;
			csModel.IsFileBased = IsFileBased;
			csModel.IsRESTBased = IsRESTBased;
			csModel.IsSOAPBased = IsSOAPBased;
			csModel.IsUIBased = IsUIBased;
			// Omitted optional values fall back to empty or minimum values: an empty CsLongString,
			// Guid.Empty, the enum's default and DateTime.MinValue.
			csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
			// Defaults are applied after the assignments above, so they run against the caller's
			// values; only then is the model marked as modified for utcNow.
			await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			return csModel;
		}
		/// <summary>
		/// Adds or updates a record given as text and returns the saved model; passing false for
		/// createCsDeviceDataRecords sets the option that disables the data add or change record.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string DataSourceProviderTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsFileBasedAsString = "", string IsRESTBasedAsString = "", string IsSOAPBasedAsString = "", string IsUIBasedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
			// record keeps its own. Any other text must be a parseable Guid, or the Guid
			// constructor throws FormatException.
			Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			var Code = CodeAsString;
			ICsDataSourceProviderType csModel = null;
			// IsNewAsString must be blank or text that Convert.ToBoolean accepts, such as "true"
			// or "False" in any letter case; other text throws FormatException. A blank value
			// leaves the choice to the lookup below.
			var isNewValue = string.IsNullOrWhiteSpace(IsNewAsString) ? (bool?)null : Convert.ToBoolean(IsNewAsString);
			var isNew = isNewValue ?? true;
			// The new-or-existing decision is made by a lookup by code only when the caller gave
			// no explicit flag. A missing record, or one with an empty Id, counts as new.
			if (isNewValue == null)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			if (isNew == true)
			{
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}
			else if (csModel == null)
			{
				// Reached only when IsNewAsString parsed to false: with no flag, a found model is
				// already in csModel and a missing one made isNew true.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
			}
			// The model's own Id text is passed instead of IdAsString, so populating keeps the Id
			// chosen above: the new model's Id for an add, the stored Id for an update. Every
			// other field is then overwritten from its string.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, DataSourceProviderTypeNameAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, IsActiveAsString, IsFileBasedAsString, IsRESTBasedAsString, IsSOAPBasedAsString, IsUIBasedAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			if (isNew == true)
			{
				// IsNew is cleared only after AddModelAsync returns; if the add throws, the model
				// keeps its earlier flag.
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
		/// Typed counterpart of the string path: the same new-or-existing decision, but fields are
		/// set directly and the concept is given by its code rather than its Id.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string DataSourceProviderTypeName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
		{
			ICsDataSourceProviderType csModel = null;
			var isNew = IsNew ?? true;
			// Only a null IsNew triggers the lookup by Code; an explicit true skips it, so IsNew
			// true with a Code already stored still builds a new model.
			if (IsNew == null)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			if (isNew == true) 
			{
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}
			else if (csModel == null)
			{
				// As in the string path, this runs only for an explicit IsNew false, because a
				// lookup never left csModel null while isNew was false.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
			}
			// The concept code becomes an Id through a concept manager that lives only inside the
			// using block and is disposed before the fields are assigned.
			var CsConceptId_Result = Guid.Empty;
			using (var CsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				CsConceptId_Result = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, CsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}
			// Every field but Id is overwritten, including Code and both timestamps; Id is set only
			// on add, so an update keeps the stored Id.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.DataSourceProviderTypeName = DataSourceProviderTypeName;
			csModel.CsConceptId = CsConceptId_Result;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.IsActive = IsActive;
			csModel.IsFileBased = IsFileBased;
			csModel.IsRESTBased = IsRESTBased;
			csModel.IsSOAPBased = IsSOAPBased;
			csModel.IsUIBased = IsUIBased;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

			// Modification is indicated after all fields are set, so it acts on the final values,
			// including the caller's timestamps.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			if (isNew == true)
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
		/// Fills an existing model from one import row without saving it; csModel must implement
		/// ICsDataSourceProviderType, since the as cast gives null otherwise and the first
		/// assignment then throws NullReferenceException.
		/// </summary>
		public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
		{
			// Each value starts at an empty or minimum value and all of them are assigned after
			// the loop, so a column absent from the row resets that property; for example, a row
			// without Id sets the model's Id to Guid.Empty.
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localDataSourceProviderTypeName = string.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			var localIsActive = false;
			var localIsFileBased = false;
			var localIsRESTBased = false;
			var localIsSOAPBased = false;
			var localIsUIBased = false;
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;
			var populateCsDataSourceProviderType = csModel as ICsDataSourceProviderType;
			for (int FieldIndex = 0, loopTo = csDataImportTableRow.Fields.Length; FieldIndex < loopTo; FieldIndex++)
			{
				var csDataImportTableRowField = csDataImportTableRow.Fields[FieldIndex];
				// Field names are matched exactly and case-sensitively; unknown names are ignored,
				// and a name that appears twice keeps its last value.
				switch (csDataImportTableRowField.FieldNameAsString)
				{
					case "Id":
						{
							// The object from GetValueTyped is unboxed by a direct cast, so it
							// must be exactly that type or the cast throws InvalidCastException;
							// the same holds for every case below.
							localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
							break;
						}

					case "Code":
						{
							localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
							break;
						}

					case "IntegrationCode":
						{
							localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
							break;
						}

					case "DataSourceProviderTypeName":
						{
							localDataSourceProviderTypeName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;
						}

					case "CsConceptCode":
						{
							localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
							break;
						}

					case "PersistenceCsDatabaseEnum":
						{
							localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
							break;
						}

					case "IsActive":
						{
							localIsActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;
						}

					case "IsFileBased":
						{
							localIsFileBased = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;
						}

					case "IsRESTBased":
						{
							localIsRESTBased = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;
						}

					case "IsSOAPBased":
						{
							localIsSOAPBased = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;
						}

					case "IsUIBased":
						{
							localIsUIBased = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
							break;
						}

					case "CreationDateTimeUtc":
						{
							localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
							break;
						}

					case "LastModifiedDateTimeUtc":
						{
							localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
							break;
						}
				}
			}
			var localCsConceptId = Guid.Empty;
			// A record whose Code equals the concept code, under a manager whose default
			// instance's type name also equals it, takes its own Id as concept Id; any other
			// record looks the concept up by its code.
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
			// Id and Code are overwritten too, so afterwards the model holds the row's values
			// rather than a mix with its earlier ones.
			populateCsDataSourceProviderType.Id = localId;
			populateCsDataSourceProviderType.Code = localCode;
			populateCsDataSourceProviderType.IntegrationCode = localIntegrationCode;
			populateCsDataSourceProviderType.DataSourceProviderTypeName = localDataSourceProviderTypeName;
			populateCsDataSourceProviderType.CsConceptId = localCsConceptId;
			populateCsDataSourceProviderType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDataSourceProviderType.IsActive = localIsActive;
			populateCsDataSourceProviderType.IsFileBased = localIsFileBased;
			populateCsDataSourceProviderType.IsRESTBased = localIsRESTBased;
			populateCsDataSourceProviderType.IsSOAPBased = localIsSOAPBased;
			populateCsDataSourceProviderType.IsUIBased = localIsUIBased;
			populateCsDataSourceProviderType.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDataSourceProviderType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			// The model is marked as modified only after every property is set, so this step sees
			// the row's full data.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDataSourceProviderType, utcNow);
		}
		/// <summary>
		/// Same filling as the import row version, but every property is taken from its own string
		/// argument, with no property left at its previous value.
		/// </summary>
		public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string DataSourceProviderTypeNameAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsFileBasedAsString = "", string IsRESTBasedAsString = "", string IsSOAPBasedAsString = "", string IsUIBasedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
		{
			var localId = Guid.Empty;
			var localCode = CsLongString.Empty;
			var localIntegrationCode = CsLongString.Empty;
			var localDataSourceProviderTypeName = string.Empty;
			var localCsConceptCode = string.Empty;
			var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			var localIsActive = false;
			var localIsFileBased = false;
			var localIsRESTBased = false;
			var localIsSOAPBased = false;
			var localIsUIBased = false;
			var localCreationDateTimeUtc = DateTime.MinValue;
			var localLastModifiedDateTimeUtc = DateTime.MinValue;
			var populateCsDataSourceProviderType = csModel as ICsDataSourceProviderType;
			// Each string goes through the context's GetValueTyped helper with a type name, and
			// the result is unboxed by a direct cast, so a returned value of another type throws
			// InvalidCastException.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localDataSourceProviderTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DataSourceProviderTypeNameAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
			localIsFileBased = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsFileBasedAsString);
			localIsRESTBased = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRESTBasedAsString);
			localIsSOAPBased = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSOAPBasedAsString);
			localIsUIBased = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUIBasedAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);
			var localCsConceptId = Guid.Empty;
			// Same self-reference rule as the import row path: only a concept record handled by a
			// concept manager uses its own Id.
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
			populateCsDataSourceProviderType.Id = localId;
			populateCsDataSourceProviderType.Code = localCode;
			populateCsDataSourceProviderType.IntegrationCode = localIntegrationCode;
			populateCsDataSourceProviderType.DataSourceProviderTypeName = localDataSourceProviderTypeName;
			populateCsDataSourceProviderType.CsConceptId = localCsConceptId;
			populateCsDataSourceProviderType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDataSourceProviderType.IsActive = localIsActive;
			populateCsDataSourceProviderType.IsFileBased = localIsFileBased;
			populateCsDataSourceProviderType.IsRESTBased = localIsRESTBased;
			populateCsDataSourceProviderType.IsSOAPBased = localIsSOAPBased;
			populateCsDataSourceProviderType.IsUIBased = localIsUIBased;
			populateCsDataSourceProviderType.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDataSourceProviderType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDataSourceProviderType, utcNow);
		}
		/// <summary>
		/// Loads the objects behind the model's reference Ids; for this type that is only the
		/// concept, and the result is discarded here.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDataSourceProviderType)csModel);
		}
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDataSourceProviderType csModelT)
		{
			// A concept manager is made per call and disposed on return; the concept is looked up
			// by CsConceptId, then both stored on the model and returned.
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}
		/// <summary>
		/// Runs the base checks first and returns their result as is if they fail; otherwise fields
		/// are checked in a fixed order and the first failure returns, so at most one message is
		/// added here.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{
			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
			if (csValidationResult.ResultIsSuccessful)
			{
				var csDataSourceProviderType = (CsDataSourceProviderType)csModel;
				if (csValidationResult.ResultIsSuccessful)
				{
					// A null name is treated as empty, so both null and "" fail here with "Name
					// Not Specified!".
					if ((csDataSourceProviderType.DataSourceProviderTypeName ?? string.Empty).Equals(string.Empty))
					{
						csValidationResult.ResultMessage = "Name Not Specified!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if ((csDataSourceProviderType.DataSourceProviderTypeName ?? string.Empty).ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "Name Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// Length is counted in UTF-16 chars: a 255-char name passes, and one of 256
					// chars fails.
					if ((csDataSourceProviderType.DataSourceProviderTypeName ?? string.Empty).ToString().Length > 255)
					{
						csValidationResult.ResultMessage = "Name exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				// The checks that follow repeat one pattern for each flag, testing the length of
				// the bool's text form against a range from 1 to 5, each with a message naming
				// that flag.
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDataSourceProviderType.IsActive.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "Active? Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDataSourceProviderType.IsActive.ToString().Length > 5)
					{
                        csValidationResult.ResultMessage = "Active? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsFileBased.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "File Based? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsFileBased.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "File Based? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsRESTBased.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "REST Based? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsRESTBased.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "REST Based? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsSOAPBased.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "SOAP Based? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsSOAPBased.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "SOAP Based? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsUIBased.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "UI Based? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDataSourceProviderType.IsUIBased.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "UI Based? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }
            // Reached when the base checks failed or every check here passed; in both cases this
            // is the result object the base returned.
            return csValidationResult;
        }
	}
}
