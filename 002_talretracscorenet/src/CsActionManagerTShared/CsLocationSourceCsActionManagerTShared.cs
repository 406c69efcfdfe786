/*
 * Creates, fills, saves and validates CsLocationSource records through the typed action manager
 * held by the base class. New records begin as a shell from GetNewTWithoutRequiredAspectsAsync,
 * and their fields then come from typed arguments, an import row or strings. The CsConcept link is
 * turned from a code into an Id by a short-lived CsConcept manager. The add-or-update methods look
 * the record up by Code unless told it is new, set its fields, call IndicateModificationAsync, and
 * then call AddModelAsync or UpdateModelAsync. ValidateAspectsAsync runs the base checks first and
 * stops at the first SourceName or flag rule that fails.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.CsActionManagerTShared
{
	public partial class CsLocationSourceCsActionManagerTShared : CsActionManagerTSharedBase<CsLocationSource>
	{
		/// <summary>
		/// Exposes the base CsActionManager as the location-source interface and hides the base
		/// member of the same name. The cast runs on every access, so a manager passed to the
		/// constructor that lacks this interface throws InvalidCastException at first use, not at
		/// construction.
		/// </summary>
		protected new ICsLocationSourceCsActionManagerT CastCsActionManagerT
		{
			get { return (ICsLocationSourceCsActionManagerT)CsActionManager; }
		}
		// Constructors
		public CsLocationSourceCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
		{
		}

		// Methods, Public

		// GetNewT - Basic,AddModel - Everything
		public async Task<CsLocationSource> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string SourceName, bool IsLocationConnectionDerived, bool IsLocationConnectionMocked, bool IsLocationHardwareDerived, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
		{
			// Starts from a shell that carries Id and Code, and the fields below are written onto
			// it. This method calls neither AddModelAsync nor UpdateModelAsync, so the caller gets
			// a model that has not been stored.
			CsLocationSource csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			// set values for the custom properties of this particular Type

			// Specified
			csModel.SourceName = SourceName;
			csModel.IsLocationConnectionDerived = IsLocationConnectionDerived;
			csModel.IsLocationConnectionMocked = IsLocationConnectionMocked;
			csModel.IsLocationHardwareDerived = IsLocationHardwareDerived;

			// Defaulted
			csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
		
			// Optional arguments that are left out fall back to empty values: Guid.Empty for the
			// concept link and DateTime.MinValue for both timestamps.
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;

			// A null PersistenceCsDatabaseEnum becomes the enum's zero value, not the type's
			// default target database.
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();

			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;

			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

			// Runs only after the specified and fallback fields are set, so ApplyDefaultsAsync
			// receives the model with those values already in place.
			await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code , parentCsModel, utcNow);
			// Marks the model as modified as the last step, after defaults are applied.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			return csModel;
		}

		#region AddOrUpdateRegionAsync Methods
		/// <summary>
		/// AddOrUpdateByStringParametersAsync Adds or updates a CsLocationSource Model based upon all passed in String Parameters
		/// </summary>
		/// <param name="IsNewAsString">Leave empty to have the CsLocationSource Code searched against the persistence medium for it's existence</param>
		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string SourceNameAsString = "", string IsLocationConnectionDerivedAsString = "", string IsLocationConnectionMockedAsString = "", string IsLocationHardwareDerivedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
			// keeps its own. Any other text must be a parseable Guid, or the Guid constructor throws
			// FormatException before any lookup.
			Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			string Code = CodeAsString;

			ICsLocationSource csModel = null;
			// A blank IsNewAsString gives null, which means the record is looked up. Any other
			// text goes to Convert.ToBoolean, which accepts "true" or "False" in any case and
			// throws FormatException for anything else.
			bool? IsNew = string.IsNullOrWhiteSpace(IsNewAsString) == false ? Convert.ToBoolean(IsNewAsString) : null;
			bool isNew = IsNew != null ? (bool)IsNew : true;
		
			// Trace: IsNewAsString "" gives IsNew null, and "false" gives IsNew false, so both run
			// the lookup. Only "true" skips it and forces an add.
			if (IsNew == null || isNew == false)
			{
				// The lookup uses Code exactly as the caller typed it. A missing result, or one
				// whose Id is Guid.Empty, sets isNew to true, so the record is added instead of
				// updated.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
				isNew = (csModel == null || csModel.Id == Guid.Empty);
			}
			if (isNew)
			{
				// The new model is only a shell. Its other fields come from
				// PopulateFromStringValuesAsync, which overwrites Code with the parsed string.
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}
			// The model's own Id goes in place of IdAsString, so the stored record or the new
			// shell keeps the Id it already has. Every other field is replaced by whatever
			// GetValueTyped returns for its string, including strings that are blank.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, SourceNameAsString, IsLocationConnectionDerivedAsString, IsLocationConnectionMockedAsString, IsLocationHardwareDerivedAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			if (isNew)
			{
				// createCsDeviceDataRecords is inverted into the Disable flag, so passing false
				// suppresses the add data record.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
				// IsNew is cleared only after AddModelAsync has completed. If the add throws, the
				// model is still marked as new.
				csModel.IsNew = false;
			}
			else
			{
				// The same inversion applies on update: passing false suppresses the change data
				// record.
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
			}
			return csModel;
		}

		/// <summary>
		/// AddOrUpdateByParametersAsync Adds or updates a CsLocationSource Model based upon all passed in Typed Parameters
		/// </summary>
		/// <param name="IsNew">Leave Null to have the CsLocationSource Code searched against the persistence medium for it's existence</param>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string SourceName, bool IsLocationConnectionDerived, bool IsLocationConnectionMocked, bool IsLocationHardwareDerived, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
		{
			ICsLocationSource csModel = null;
			// IsNew null means "look it up by Code", and true forces an add with no lookup. False
			// runs the lookup but still adds when nothing is found.
			bool isNew = IsNew != null ? (bool)IsNew : true;
			if (IsNew == null || isNew == false)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
				isNew = (csModel == null || csModel.Id == Guid.Empty);
			}
			if (isNew)
			{
				// Id and Code here seed the new model. Code is written again below, so the
				// caller's value wins on both paths.
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}

			Guid CsConceptIdTemp = Guid.Empty;
			// The concept code is resolved through a CsConcept manager created for this call. The
			// using block disposes of it before any field is written.
			using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				CsConceptIdTemp = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}
			// Every other field is overwritten, including the timestamps. An update keeps the stored Id.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptIdTemp;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.SourceName = SourceName;
			csModel.IsLocationConnectionDerived = IsLocationConnectionDerived;
			csModel.IsLocationConnectionMocked = IsLocationConnectionMocked;
			csModel.IsLocationHardwareDerived = IsLocationHardwareDerived;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
			// Unlike the string path, fields are set directly here, so IndicateModificationAsync
			// is called once before the save.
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

		
		// AddOrUpdate - CsDataImportTableRow
		public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
		{
			// Each local starts at an empty value. A column missing from the row leaves that empty
			// value, and the model field is still overwritten with it below.
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			string localCsConceptCode = string.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			string localSourceName = string.Empty;
			bool localIsLocationConnectionDerived = false;
			bool localIsLocationConnectionMocked = false;
			bool localIsLocationHardwareDerived = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

			// "as" gives null for a model that is not an ICsLocationSource. The property writes
			// further down would then throw NullReferenceException, after the field loop and the
			// concept lookup have already run.
			ICsLocationSource populateCsLocationSource = csModel as ICsLocationSource;
			// Columns are matched by exact, case-sensitive name. Unknown names are skipped, and a
			// name that appears twice keeps the value of its last occurrence.
			int countTemp = csDataImportTableRow.Fields.Length;
			for (int i = 0; i < countTemp; i++)
			{
				CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[i];
				switch (csDataImportTableRowField.FieldNameAsString)
				{
					case nameof(CsLocationSource.Id):
						// GetValueTyped returns an object. Each cast must match the type name
						// passed with it, here Guid, or the cast throws.
						localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
						break;
					case nameof(CsLocationSource.Code):
						localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					case nameof(CsLocationSource.IntegrationCode):
						localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					// CsConceptCode is not a model property, so it is matched as a literal. It
					// holds the concept's code, which is turned into CsConceptId below.
					case "CsConceptCode":
						localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case nameof(CsLocationSource.PersistenceCsDatabaseEnum):
						localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
						break;
					case nameof(CsLocationSource.SourceName):
						localSourceName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case nameof(CsLocationSource.IsLocationConnectionDerived):
						localIsLocationConnectionDerived = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case nameof(CsLocationSource.IsLocationConnectionMocked):
						localIsLocationConnectionMocked = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case nameof(CsLocationSource.IsLocationHardwareDerived):
						localIsLocationHardwareDerived = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case nameof(CsLocationSource.CreationDateTimeUtc):
						localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
					case nameof(CsLocationSource.LastModifiedDateTimeUtc):
						localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
				}
			}

			Guid localCsConceptId = Guid.Empty;
			// The record's own Id becomes its concept only when both Equals checks against
			// CsCodes.CsConcept return true. Otherwise the concept code read from the row is
			// resolved through a temporary CsConcept manager.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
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
			// AddOrUpdate - Populate

			populateCsLocationSource.Id = localId;
			// Id is overwritten just above, so an import row with no Id column leaves the model
			// with Guid.Empty as its Id.
			populateCsLocationSource.Code = localCode;
			populateCsLocationSource.IntegrationCode = localIntegrationCode;
			populateCsLocationSource.CsConceptId = localCsConceptId;
			populateCsLocationSource.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsLocationSource.SourceName = localSourceName;
			populateCsLocationSource.IsLocationConnectionDerived = localIsLocationConnectionDerived;
			populateCsLocationSource.IsLocationConnectionMocked = localIsLocationConnectionMocked;
			populateCsLocationSource.IsLocationHardwareDerived = localIsLocationHardwareDerived;
			populateCsLocationSource.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsLocationSource.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			// Runs after every field is set, so the modification mark covers the complete import.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLocationSource, utcNow);
		}

		// AddOrUpdate - StringValues
		public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string SourceNameAsString = "", string IsLocationConnectionDerivedAsString = "", string IsLocationConnectionMockedAsString = "", string IsLocationHardwareDerivedAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
		{
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			string localCsConceptCode = string.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			string localSourceName = string.Empty;
			bool localIsLocationConnectionDerived = false;
			bool localIsLocationConnectionMocked = false;
			bool localIsLocationHardwareDerived = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

			// As in the import path, a model that is not an ICsLocationSource gives null here, and
			// the writes below throw only after parsing and the concept lookup.
			ICsLocationSource populateCsLocationSource = csModel as ICsLocationSource;

			// Unlike the import path, every argument is parsed, including defaulted ones, so a
			// parameter left at "" still overwrites its field with the value GetValueTyped returns
			// for an empty string.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localSourceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", SourceNameAsString);
			localIsLocationConnectionDerived = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationConnectionDerivedAsString);
			localIsLocationConnectionMocked = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationConnectionMockedAsString);
			localIsLocationHardwareDerived = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLocationHardwareDerivedAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

			Guid localCsConceptId = Guid.Empty;
			// Uses the same concept resolution as the import row path: the self-reference only
			// when both checks match, and a code lookup otherwise.
			if (localCode.Value.Equals(CsCodes.CsConcept) && this.CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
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
			// AddOrUpdate - Populate

			populateCsLocationSource.Id = localId;
			// Id, Code and all the other fields are replaced, so this method cannot be used to
			// change only part of a record.
			populateCsLocationSource.Code = localCode;
			populateCsLocationSource.IntegrationCode = localIntegrationCode;
			populateCsLocationSource.CsConceptId = localCsConceptId;
			populateCsLocationSource.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsLocationSource.SourceName = localSourceName;
			populateCsLocationSource.IsLocationConnectionDerived = localIsLocationConnectionDerived;
			populateCsLocationSource.IsLocationConnectionMocked = localIsLocationConnectionMocked;
			populateCsLocationSource.IsLocationHardwareDerived = localIsLocationHardwareDerived;
			populateCsLocationSource.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsLocationSource.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsLocationSource, utcNow);
		}
		#endregion

		/// <summary>
		/// Refreshes only the loaded CsConcept reference. Passing a model of another type throws
		/// InvalidCastException.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsLocationSource)csModel);
		}

		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsLocationSource csModelT)
		{
			// Fetches the CsConcept whose Id matches the stored CsConceptId, stores it on the
			// model and returns that same object. The manager is disposed when the block ends.
			using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}

		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{
			// The base result replaces the argument. If the base checks failed, that result is
			// returned unchanged and no rule below runs.
			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
			if (csValidationResult.ResultIsSuccessful)
			{
				CsLocationSource csModelT = (CsLocationSource)csModel;
				if (csValidationResult.ResultIsSuccessful)
				{
					// A null SourceName is treated as empty, so both null and "" fail here with
					// the "Not Specified" message.
					if ((csModelT.SourceName ?? String.Empty).Equals(String.Empty))
					{
						csValidationResult.ResultMessage = "SourceName Not Specified!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}

				if (csValidationResult.ResultIsSuccessful)
				{
					// Any SourceName that reaches this check has at least one character, because
					// the empty case has already returned above.
					if ((csModelT.SourceName ?? String.Empty).ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "SourceName Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// Upper bound: a name of 255 characters passes and one of 256 fails.
					if ((csModelT.SourceName ?? String.Empty).ToString().Length > 255)
					{
						csValidationResult.ResultMessage = "SourceName exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// Flags are measured by the length of bool.ToString(). "True" has 4 characters
					// and "False" has 5, so either value lies between the bounds of 1 and 5.
					if (csModelT.IsLocationConnectionDerived.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "IsLocationConnectionDerived Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// For example, false gives "False", which is 5 characters and not above 5, so
					// the check passes.
					if (csModelT.IsLocationConnectionDerived.ToString().Length > 5)
					{
						csValidationResult.ResultMessage = "IsLocationConnectionDerived exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csModelT.IsLocationConnectionMocked.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "IsLocationConnectionMocked Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csModelT.IsLocationConnectionMocked.ToString().Length > 5)
					{
						csValidationResult.ResultMessage = "IsLocationConnectionMocked exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csModelT.IsLocationHardwareDerived.ToString().Length < 1)
					{
						csValidationResult.ResultMessage = "IsLocationHardwareDerived Does not meet minimum number of characters!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csModelT.IsLocationHardwareDerived.ToString().Length > 5)
					{
						csValidationResult.ResultMessage = "IsLocationHardwareDerived exceeds the maximum number of characters allowed!";
						csValidationResult.ResultIsSuccessful = false;
						return csValidationResult;
					}
				}
			}
			// Reached when the base checks failed or when every rule above passed.
			return csValidationResult;
		}
	}
}
