/*
 * Manages CsDevicePlatformType records by handing each step to a typed action manager, which it
 * gets by casting the base class's CsActionManager. It can build an unsaved record, add or update
 * a record from text or typed values, fill a record from an import row or from strings, load the
 * linked concept, and check the record's values. The two add-or-update paths share one sequence:
 * decide whether the record is new, create it or load it by code, write the values, call
 * IndicateModificationAsync, then call AddModelAsync or UpdateModelAsync. Concept ids are found
 * from a concept code through a short-lived concept action manager, which a using block disposes
 * after each lookup.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.CsActionManagerTShared
{
	/// <summary>
	/// Binds the shared base to CsDevicePlatformType and adds the platform-type fields: the name
	/// and the six flags from IsActive to IsWebBrowser.
	/// </summary>
	public class CsDevicePlatformTypeCsActionManagerTShared : CsActionManagerTSharedBase<CsDevicePlatformType> 
	{
		/// <summary>
		/// The list label is just the PlatformTypeName, returned as an already-completed task. The
		/// cast to the concrete class throws InvalidCastException for any other model type.
		/// </summary>
		public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			return Task.FromResult(((CsDevicePlatformType)csModel).PlatformTypeName);
		}

		/// <summary>
		/// The cast runs on every access rather than once in the constructor. A manager that does
		/// not implement ICsDevicePlatformTypeCsActionManagerT is accepted when the object is
		/// built, and the InvalidCastException comes only at the first call that uses this
		/// property.
		/// </summary>
		protected ICsDevicePlatformTypeCsActionManagerT CastCsActionManagerT { get { return (ICsDevicePlatformTypeCsActionManagerT)CsActionManager; } }
		public CsDevicePlatformTypeCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
		{
		}

		/// <summary>
		/// Builds a record in memory only; nothing here calls AddModelAsync or UpdateModelAsync.
		/// The optional values are replaced when null: a null IntegrationCode becomes
		/// CsLongString.Empty, a null PersistenceCsDatabaseEnum becomes the enum's zero value, a
		/// null CsConceptId becomes Guid.Empty, and null timestamps become DateTime.MinValue.
		/// </summary>
		public async Task<CsDevicePlatformType> GetNewTAsync(
			ICsContext csContext,
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			string PlatformTypeName,
			bool IsActive,
			bool IsDesktop,
			bool IsMDIEnabled,
			bool IsMobile,
			bool IsServer,
			bool IsWebBrowser,
			CsLongString Code = null,
			CsLongString IntegrationCode = null,
			Guid? Id = null,
			CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum =	null,
			Guid? CsConceptId = null,
			DateTime? CreationDateTimeUtc = null,
			DateTime? LastModifiedDateTimeUtc = null)
		{
			// The record is created against the type's static default database enum. The
			// PersistenceCsDatabaseEnum property is then set separately from the caller's
			// argument.
			var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDevicePlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
			csModel.PlatformTypeName = PlatformTypeName;
			csModel.IsActive = IsActive;
			csModel.IsDesktop = IsDesktop;
			csModel.IsMDIEnabled = IsMDIEnabled;
			csModel.IsMobile = IsMobile;
			csModel.IsServer = IsServer;
			csModel.IsWebBrowser = IsWebBrowser;
			// The null check has to run before the string cast, so that a missing IntegrationCode
			// is stored as the text of CsLongString.Empty.
			csModel.IntegrationCode = (string)(IntegrationCode ?? CsLongString.Empty);
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
			csModel.CsConceptId = CsConceptId ?? Guid.Empty;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
			// ApplyDefaultsAsync runs after the caller's values are written, so it sees them.
			// IndicateModificationAsync comes last, so it sees the record after the defaults are
			// applied.
			await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDevicePlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, (string)Code, parentCsModel, utcNow);
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			return csModel;
		}

		/// <summary>
		/// Upsert driven entirely by text, as from a file or form. IsNewAsString chooses the path.
		/// Blank means look up by code and treat the record as new when it is not found or has an
		/// empty Id. "true" creates a new record without a lookup. "false" loads the record by code
		/// without a prior lookup.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
			ICsContext csContext,
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsConceptCodeAsString = "",
			string PlatformTypeNameAsString = "",
			string IsActiveAsString = "",
			string IsDesktopAsString = "",
			string IsMDIEnabledAsString = "",
			string IsMobileAsString = "",
			string IsServerAsString = "",
			string IsWebBrowserAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = "")
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
			// record keeps its own. Any other text must be a parseable Guid, or the Guid
			// constructor throws FormatException.
			Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			// The code is the key for both the lookup and creation, and it is used exactly as
			// given, with no trimming.
			string Code = CodeAsString;
			ICsDevicePlatformType? csModel = null;
			// Convert.ToBoolean accepts "true" or "false" in any case, with surrounding whitespace
			// allowed. Other text, such as "yes" or "1", throws FormatException.
			bool isNew = string.IsNullOrWhiteSpace(IsNewAsString) ? true : Convert.ToBoolean(IsNewAsString);
			if (string.IsNullOrWhiteSpace(IsNewAsString))
			{
				// This lookup runs only when the caller left the new-or-existing decision open. If
				// the record is found, the same instance is later updated, so it is not fetched
				// twice.
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			// With an explicit IsNewAsString of "false", nothing was loaded at the earlier lookup,
			// so this branch performs the load by code.
			if (isNew) csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDevicePlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			else if (csModel == null) csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
			// All text values but the id, code included, are written onto the record, so for an
			// existing record they replace what was loaded; it keeps its own id.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, PlatformTypeNameAsString, IsActiveAsString, IsDesktopAsString, IsMDIEnabledAsString, IsMobileAsString, IsServerAsString, IsWebBrowserAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
			// The modification is marked before saving, so the add or update persists a record
			// already flagged as changed.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			if (isNew) {
				// The option is the inverse of the caller's flag: createCsDeviceDataRecords true
				// gives DisableCreateDataAddModel false, so the data-add records are created.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords});
				// Clearing IsNew after a successful add means the same instance is treated as
				// existing from then on.
				csModel.IsNew = false;
			} else {
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords});
			}
			return csModel;
		}
		/// <summary>
		/// Typed counterpart of the string upsert. A null IsNew triggers the lookup by code, while
		/// true or false skips it. The concept is given as a code and turned into an id here. All
		/// values are assigned directly instead of being parsed.
		/// </summary>
		public async Task<ICsModel> AddOrUpdateByParametersAsync(
			ICsContext csContext,
			ICsModel parentCsModel,
			bool createCsDeviceDataRecords,
			DateTime? utcNow,
			Guid Id,
			CsLongString Code,
			CsLongString IntegrationCode,
			CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
			string CsConceptCode,
			string PlatformTypeName,
			bool IsActive,
			bool IsDesktop,
			bool IsMDIEnabled,
			bool IsMobile,
			bool IsServer,
			bool IsWebBrowser,
			DateTime CreationDateTimeUtc,
			DateTime LastModifiedDateTimeUtc,
			bool? IsNew)
		{
			ICsDevicePlatformType? csModel = null;
			// For example, IsNew false sets isNew to false without a lookup, and the next step
			// then loads the record by Code.
			bool isNew = IsNew == null ? true : (bool)IsNew;
			if (IsNew == null)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}
			if (isNew) csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDevicePlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, (string)Code, utcNow);
			else if (csModel == null) csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string)Code, false);

			// A concept code that matches nothing leaves whatever GetRelatedIdFromCodeAsync
			// returns; the starting Guid.Empty is overwritten either way.
			Guid localCsConceptId = Guid.Empty;
			// The concept manager is created from the typed manager and disposed as soon as the
			// single id lookup finishes.
			using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}

			// The code is overwritten even on an existing record; the id only on add, so an
			// existing record keeps its stored Id.
			if (isNew) csModel.Id = Id;
			// Code is reassigned on an existing record too, which matters only if the lookup
			// matched on something other than the exact code.
			csModel.Code = (string)Code;
			csModel.IntegrationCode = (string)IntegrationCode;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.CsConceptId = localCsConceptId;
			csModel.PlatformTypeName = PlatformTypeName;
			csModel.IsActive = IsActive;
			csModel.IsDesktop = IsDesktop;
			csModel.IsMDIEnabled = IsMDIEnabled;
			csModel.IsMobile = IsMobile;
			csModel.IsServer = IsServer;
			csModel.IsWebBrowser = IsWebBrowser;
			// Both timestamps are copied exactly as supplied, with no DateTime.MinValue
			// substitution as in GetNewTAsync.
			csModel.CreationDateTimeUtc = CreationDateTimeUtc;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
			if (isNew) {
				// The createCsDeviceDataRecords flag is inverted here exactly as in the string
				// upsert.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions { DisableCreateDataAddModel = !createCsDeviceDataRecords});
				csModel.IsNew = false;
			} else {
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
			}
			return csModel;
		}

		/// <summary>
		/// Fills a record from an import row. Every field starts at its default: an empty Guid and
		/// codes, the enum's Empty member, false flags, and DateTime.MinValue dates. A row field
		/// then overwrites a default only when its name matches a case exactly. Names that match no
		/// case are ignored. If a name appears twice, the later field wins. A field missing from
		/// the row leaves the default in place, not the record's current value.
		/// </summary>
		public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
		{
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			string localCsConceptCode = string.Empty;
			string localPlatformTypeName = string.Empty;
			bool localIsActive = false;
			bool localIsDesktop = false;
			bool localIsMDIEnabled = false;
			bool localIsMobile = false;
			bool localIsServer = false;
			bool localIsWebBrowser = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
			// The as cast gives null for a model that does not implement ICsDevicePlatformType.
			// That null is dereferenced only at the assignments after the loop.
			var populateCsDevicePlatformType = csModel as ICsDevicePlatformType;

			// The field count is read once before the loop, and the fields are visited in array
			// order.
			var localCsDataImportTableRowFieldsLength = csDataImportTableRow.Fields.Length;
			for (var i = 0; i < localCsDataImportTableRowFieldsLength; i++)
			{
				var localCsDataImportTableRowField = csDataImportTableRow.Fields[i];
				switch (localCsDataImportTableRowField.FieldNameAsString)
				{
					case "Id":
					// Each field is converted by GetValueTyped to the type named in the string,
					// and the result is cast to that type. A mismatch between that name and the
					// cast would throw InvalidCastException.
					localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
						break;
					case "Code":
						localCode = (CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					case "IntegrationCode":
						localIntegrationCode = (CsLongString)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
						break;
					case "PersistenceCsDatabaseEnum":
						localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
						break;
					case "CsConceptCode":
						localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "PlatformTypeName":
						localPlatformTypeName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
						break;
					case "IsActive":
						localIsActive = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsDesktop":
						localIsDesktop = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsMDIEnabled":
						localIsMDIEnabled = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsMobile":
						localIsMobile = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsServer":
						localIsServer = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "IsWebBrowser":
						localIsWebBrowser = (bool)localCsDataImportTableRowField.GetValueTyped(csContext, true, "bool");
						break;
					case "CreationDateTimeUtc":
						localCreationDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
					case "LastModifiedDateTimeUtc":
						localLastModifiedDateTimeUtc = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
						break;
				}
			}
			// The concept id is worked out after the loop because it depends on both Code and
			// CsConceptCode, which may come in any order in the row.
			Guid localCsConceptId = Guid.Empty;
			// This is the self-reference case: when the row's code equals CsCodes.CsConcept and
			// the default instance's type is named the same, the row's own Id is used as its
			// concept id instead of a lookup.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
				localCsConceptId = localId;
			else
			{
				// Otherwise the CsConceptCode text is resolved to an id through a concept manager
				// that is disposed after the single call.
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}
			// The Id from the row is written onto the model, replacing any Id it had. A row
			// without an Id field gives Guid.Empty.
			populateCsDevicePlatformType.Id = localId;
			populateCsDevicePlatformType.Code = (string)localCode;
			populateCsDevicePlatformType.IntegrationCode = (string)localIntegrationCode;
			populateCsDevicePlatformType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDevicePlatformType.CsConceptId = localCsConceptId;
			populateCsDevicePlatformType.PlatformTypeName = localPlatformTypeName;
			populateCsDevicePlatformType.IsActive = localIsActive;
			populateCsDevicePlatformType.IsDesktop = localIsDesktop;
			populateCsDevicePlatformType.IsMDIEnabled = localIsMDIEnabled;
			populateCsDevicePlatformType.IsMobile = localIsMobile;
			populateCsDevicePlatformType.IsServer = localIsServer;
			populateCsDevicePlatformType.IsWebBrowser = localIsWebBrowser;
			populateCsDevicePlatformType.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDevicePlatformType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// The record is marked modified only after every property is set, so the change is
			// recorded against the final values.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevicePlatformType, utcNow);
		}
		/// <summary>
		/// Same assignment as the import-row version, but every value is converted from its string
		/// with no field matching, so each property is always overwritten. A blank string still
		/// passes through GetValueTyped, and whatever that returns for blank text is what gets
		/// stored.
		/// </summary>
		public async Task PopulateFromStringValuesAsync(
			ICsContext csContext,
			ICsModel csModel,
			DateTime? utcNow,
			string IdAsString = "",
			string CodeAsString = "",
			string IntegrationCodeAsString = "",
			string PersistenceCsDatabaseEnumAsString = "",
			string CsConceptCodeAsString = "",
			string PlatformTypeNameAsString = "",
			string IsActiveAsString = "",
			string IsDesktopAsString = "",
			string IsMDIEnabledAsString = "",
			string IsMobileAsString = "",
			string IsServerAsString = "",
			string IsWebBrowserAsString = "",
			string CreationDateTimeUtcAsString = "",
			string LastModifiedDateTimeUtcAsString = "",
			string IsNewAsString = "")
		{
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			string localCsConceptCode = string.Empty;
			string localPlatformTypeName = string.Empty;
			bool localIsActive = false;
			bool localIsDesktop = false;
			bool localIsMDIEnabled = false;
			bool localIsMobile = false;
			bool localIsServer = false;
			bool localIsWebBrowser = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
			var populateCsDevicePlatformType = csModel as ICsDevicePlatformType;
			// Each conversion names its target type as a string, such as "Guid", "bool" or
			// "DateTime", and the result is cast to the matching type. The conversions run in
			// parameter order, so the first bad value stops the rest.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
			localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
			localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
			localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
			localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
			localPlatformTypeName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PlatformTypeNameAsString);
			localIsActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
			localIsDesktop = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDesktopAsString);
			localIsMDIEnabled = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsMDIEnabledAsString);
			localIsMobile = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsMobileAsString);
			localIsServer = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsServerAsString);
			localIsWebBrowser = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsWebBrowserAsString);
			localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
			localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

			// Uses the same rule as the import path: a concept record points to its own Id, while
			// every other record resolves CsConceptCodeAsString through a concept manager.
			Guid localCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
				localCsConceptId = localId;
			else
			{
				using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
				{
					localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
				}
			}
			// Id is written from IdAsString, so a caller that must keep the record's id has to
			// pass it back in.
			populateCsDevicePlatformType.Id = localId;
			populateCsDevicePlatformType.Code = (string)localCode;
			populateCsDevicePlatformType.IntegrationCode = (string)localIntegrationCode;
			populateCsDevicePlatformType.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDevicePlatformType.CsConceptId = localCsConceptId;
			populateCsDevicePlatformType.PlatformTypeName = localPlatformTypeName;
			populateCsDevicePlatformType.IsActive = localIsActive;
			populateCsDevicePlatformType.IsDesktop = localIsDesktop;
			populateCsDevicePlatformType.IsMDIEnabled = localIsMDIEnabled;
			populateCsDevicePlatformType.IsMobile = localIsMobile;
			populateCsDevicePlatformType.IsServer = localIsServer;
			populateCsDevicePlatformType.IsWebBrowser = localIsWebBrowser;
			populateCsDevicePlatformType.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDevicePlatformType.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// This call marks the record only; saving it is the caller's job.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevicePlatformType, utcNow);
		}

		/// <summary>
		/// Refreshes the navigation properties from their stored ids. The concept is the only one
		/// this type has.
		/// </summary>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDevicePlatformType)csModel);
		}

		/// <summary>
		/// Loads the concept whose id is CsConceptId, stores it on Selected_CsConceptId_CsConcept
		/// and returns it. The model comes back from the call before the concept manager is
		/// disposed.
		/// </summary>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDevicePlatformType csModelT)
		{
			using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
			{
				csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
				return csModelT.Selected_CsConceptId_CsConcept;
			}
		}

		/// <summary>
		/// The base checks run first, and this class adds its own checks only when they pass. The
		/// first failed check sets ResultMessage and ResultIsSuccessful to false and returns at
		/// once, so at most one message is reported.
		/// </summary>
		public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{
			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
			if (csValidationResult.ResultIsSuccessful)
			{
				// The cast is to the concrete class, not the interface, so a model that only
				// implements ICsDevicePlatformType throws InvalidCastException here.
				var csDevicePlatformType = (CsDevicePlatformType)csModel;
				if (csValidationResult.ResultIsSuccessful)
				{
					// A null name counts as empty. For example, both null and "" produce "Name Not
					// Specified!".
					if ((csDevicePlatformType.PlatformTypeName ?? string.Empty).Equals(string.Empty))
					{ csValidationResult.ResultMessage =  "Name Not Specified!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if ((csDevicePlatformType.PlatformTypeName ?? string.Empty).ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "Name Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// A name of 256 characters or more fails here. Lengths from 1 to 255 pass.
					if ((csDevicePlatformType.PlatformTypeName ?? string.Empty).ToString().Length > 255) 
					{ csValidationResult.ResultMessage =  "Name exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					// A bool's text form is "True" (4 characters) or "False" (5 characters), and
					// these are what the 1 and 5 limits on each flag are checked against.
					if (csDevicePlatformType.IsActive.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsActive Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsActive.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsActive exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsDesktop.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsDesktop Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsDesktop.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsDesktop exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsMDIEnabled.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsMDIEnabled Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsMDIEnabled.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsMDIEnabled exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsMobile.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsMobile Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsMobile.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsMobile exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsServer.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsServer Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsServer.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsServer exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsWebBrowser.ToString().Length < 1) 
					{ csValidationResult.ResultMessage =  "IsWebBrowser Does not meet minimum number of characters!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
				if (csValidationResult.ResultIsSuccessful)
				{
					if (csDevicePlatformType.IsWebBrowser.ToString().Length > 5) 
					{ csValidationResult.ResultMessage =  "IsWebBrowser exceeds the maximum number of characters allowed!"; csValidationResult.ResultIsSuccessful = false; return csValidationResult; }
				}
			}
			// When the base validation failed, its result is returned here unchanged, with no
			// checks from this class applied.
			return csValidationResult;
		}
	}
}
