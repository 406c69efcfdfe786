/*
 * Each method upserts one kind of record by its Code: concept aspect types, platform types, data
 * regions, version migrations, platforms and concept aspects. Each method follows the same steps
 * in the same order. It looks the record up by Code, or builds a new one through GetNewAsync. It
 * turns each referenced code into a Guid through another data manager, copies every argument onto
 * the model, and calls IndicateModificationAsync. It then calls AddModelAsync or UpdateModelAsync.
 * One connection container is passed to every lookup and save inside a call. Records referenced by
 * code must be saved before the records that name them.
 */
using talretra.cs.core.net.Enums;
using System;
using talretra.cs.core.net.Interfaces;
using System.Threading.Tasks;
using talretra.cs.core.net.Models;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {

		#region ---------------------  CsConceptAspectType Methods  ---------------------------

		/// <summary>
		/// Upserts a concept aspect type keyed by Code and returns the same model instance it
		/// saved. The parentCsModel argument is used only when a new model is built. The
		/// createCsDeviceDataRecords flag is passed unchanged to the add or update call.
		/// </summary>
		public async Task<ICsModel> CsConceptAspectType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AspectTypeName, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string AspectTypeUIClassName, string DefaultValueMask, float DefaultValuePrecision, bool IsActive, bool IsAllowedOnUI, bool IsChoiceAspect, bool IsContactNumberAspect, bool IsDateAspect, bool IsDateTimeAspect, bool IsEmailAspect, bool IsForeignKeyAspect, bool IsIntegrationCodeAspect, bool IsNumericDecimalAspect, bool IsNumericWholeAspect, bool IsPartOfCs, bool IsPasswordAspect, bool IsPrimaryCodeAspect, bool IsPrimaryKeyAspect, bool IsRatingAspect, bool IsStatusAspect, bool IsSummaryAspect, bool IsTextAspect, bool IsTextMultiLineAspect, bool IsTimeAspect, bool IsUIReadonly, bool IsUrlAspect, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The lookup uses the type's static default database, not the
			// PersistenceCsDatabaseEnum argument. That argument is only stored on the model
			// further down, so changing it does not change where the record is looked up or saved.
			ICsConceptAspectType csModel = await this.CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			// A record counts as new in two cases: the lookup returns null, or it returns a model
			// whose Id is Guid.Empty. For example, Code "A" with no stored row gives null, so
			// isNew is true. A found row with a real Id gives false and leads to an update.
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				// In the new case the found model is discarded and replaced. Id and Code are also
				// given to GetNewAsync, but the assignments below set them again, so the values
				// written afterwards win.
				csModel = await this.GetNewAsync<CsConceptAspectType>(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// A null or empty CsConceptCode yields Guid.Empty. If
			// the lookup returns null, reading .Id throws NullReferenceException before any field
			// is assigned.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

			// The caller's Id applies only to a new record. A record found by Code keeps its
			// stored Id.
			if (isNew) csModel.Id = Id;
			// For a found record this writes back the same code it was looked up by, so the key
			// does not move.
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.AspectTypeName = AspectTypeName;
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.AspectTypeUIClassName = AspectTypeUIClassName;
			csModel.DefaultValueMask = DefaultValueMask;
			// The precision float is stored exactly as given. Nothing here checks its range.
			csModel.DefaultValuePrecision = DefaultValuePrecision;
			// The flags below are copied one by one. Nothing here stops several kind flags, such
			// as IsDateAspect and IsTextAspect, from being true together.
			csModel.IsActive = IsActive;
			csModel.IsAllowedOnUI = IsAllowedOnUI;
			csModel.IsChoiceAspect = IsChoiceAspect;
			csModel.IsContactNumberAspect = IsContactNumberAspect;
			csModel.IsDateAspect = IsDateAspect;
			csModel.IsDateTimeAspect = IsDateTimeAspect;
			csModel.IsEmailAspect = IsEmailAspect;
			csModel.IsForeignKeyAspect = IsForeignKeyAspect;
			csModel.IsIntegrationCodeAspect = IsIntegrationCodeAspect;
			csModel.IsNumericDecimalAspect = IsNumericDecimalAspect;
			csModel.IsNumericWholeAspect = IsNumericWholeAspect;
			csModel.IsPartOfCs = IsPartOfCs;
			csModel.IsPasswordAspect = IsPasswordAspect;
			csModel.IsPrimaryCodeAspect = IsPrimaryCodeAspect;
			csModel.IsPrimaryKeyAspect = IsPrimaryKeyAspect;
			csModel.IsRatingAspect = IsRatingAspect;
			csModel.IsStatusAspect = IsStatusAspect;
			csModel.IsSummaryAspect = IsSummaryAspect;
			csModel.IsTextAspect = IsTextAspect;
			csModel.IsTextMultiLineAspect = IsTextMultiLineAspect;
			csModel.IsTimeAspect = IsTimeAspect;
			csModel.IsUIReadonly = IsUIReadonly;
			csModel.IsUrlAspect = IsUrlAspect;
			// On an update, the stored creation time is also replaced with the caller's value, not
			// kept from the found record.
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// This is called for both new and existing records, after every field is set and
			// before the save. It therefore receives the model in its final state.
			await this.IndicateModificationAsync<CsConceptAspectType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				await CsConceptAspectTypeDataManager.AddModelAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				// IsNew is cleared only after AddModelAsync returns. If the add throws, the
				// exception propagates and the flag is left unchanged. The update branch never
				// touches IsNew.
				csModel.IsNew = false;
			}
			else
			{
				// The update writes the instance returned by the lookup, now carrying the caller's
				// values for every field.
				await CsConceptAspectTypeDataManager.UpdateModelAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			// The result is typed as ICsModel, so callers must cast it back to
			// ICsConceptAspectType to read type-specific fields.
			return csModel;
		}

		#endregion

		#region ---------------------  CsPlatformType Methods  ---------------------------

		/// <summary>
		/// Upserts a platform type by Code using the same steps as the aspect-type method.
		/// CsPlatform_AddOrUpdateAsync resolves platform types by code, so a platform type must be
		/// saved here before any platform that names it.
		/// </summary>
		public async Task<ICsModel> CsPlatformType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string PlatformTypeName, bool IsActive, bool IsDesktop, bool IsMDIEnabled, bool IsMobile, bool IsServer, bool IsWebBrowser, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The lookup targets CsPlatformType's default database, not the
			// PersistenceCsDatabaseEnum argument.
			ICsPlatformType csModel = await this.CsPlatformTypeDataManager.GetModelByCodeAsync(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			// A null result or a Guid.Empty Id both select the add path.
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				// A fresh model replaces whatever the lookup returned when isNew is true.
				csModel = await this.GetNewAsync<CsPlatformType>(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// A null or empty code gives Guid.Empty. A code with no matching concept fails on
			// reading .Id, as it does in the other methods.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

			// The supplied Id applies only to a new record, not one found by Code.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.PlatformTypeName = PlatformTypeName;
			// These flags are stored as given. For example, IsDesktop and IsMobile may both be
			// true, because nothing here checks them against each other.
			csModel.IsActive = IsActive;
			csModel.IsDesktop = IsDesktop;
			csModel.IsMDIEnabled = IsMDIEnabled;
			csModel.IsMobile = IsMobile;
			csModel.IsServer = IsServer;
			csModel.IsWebBrowser = IsWebBrowser;
			// Both timestamps come from the caller on add and on update alike.
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// Runs before the save in both branches, on the fully populated model.
			await this.IndicateModificationAsync<CsPlatformType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				// createCsDeviceDataRecords is forwarded unchanged.
				await CsPlatformTypeDataManager.AddModelAsync(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				csModel.IsNew = false;
			}
			else
			{
				await CsPlatformTypeDataManager.UpdateModelAsync(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			// The returned instance has IsNew false on the add path.
			return csModel;
		}

		#endregion

		#region ---------------------  CsDataRegion Methods  ---------------------------

		/// <summary>
		/// Upserts a data region by Code. Its only reference to another record is the optional
		/// concept code.
		/// </summary>
		public async Task<ICsModel> CsDataRegion_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string DataRegionName, CsDatabaseEnum PersistenceCsDatabaseEnum, string DataRegionBaseUrl, bool IsActive, bool IsOnlyForDebug, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The region is looked up in CsDataRegion's default database, whatever
			// PersistenceCsDatabaseEnum the caller passes.
			ICsDataRegion csModel = await this.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				csModel = await this.GetNewAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// The concept is looked up in CsConcept's own default database. A null or empty code
			// stores Guid.Empty, and a non-empty code with no matching concept throws when .Id is
			// read, before any field is assigned.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

			// The supplied Id applies only to a new record, not one found by Code.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			csModel.DataRegionName = DataRegionName;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			// The base URL is stored as a plain string. Its format is not checked here.
			csModel.DataRegionBaseUrl = DataRegionBaseUrl;
			csModel.IsActive = IsActive;
			// The debug flag is only stored. Nothing in this method acts on it.
			csModel.IsOnlyForDebug = IsOnlyForDebug;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// Called after all fields are set, for both new and existing regions.
			await this.IndicateModificationAsync<CsDataRegion>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				// The add path stores a brand-new model built by GetNewAsync.
				await CsDataRegionDataManager.AddModelAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				csModel.IsNew = false;
			}
			else
			{
				// The update path saves the instance found by Code.
				await CsDataRegionDataManager.UpdateModelAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			return csModel;
		}

		#endregion

		#region ---------------------  CsVersionMigration Methods  ---------------------------

		/// <summary>
		/// Upserts a version migration by Code. It carries two database enums and a version number.
		/// </summary>
		public async Task<ICsModel> CsVersionMigration_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, CsDatabaseEnum TargetCsDatabaseEnum, string CsSystemCode, double Version, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The lookup uses CsVersionMigration's default database, not either enum argument.
			ICsVersionMigration csModel = await this.CsVersionMigrationDataManager.GetModelByCodeAsync(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				// Built only when no usable record was found.
				csModel = await this.GetNewAsync<CsVersionMigration>(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// Null or empty means no concept. An unmatched non-empty code fails when .Id is read.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

			// The supplied Id applies only to a new record, not one found by Code.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			// TargetCsDatabaseEnum is stored beside PersistenceCsDatabaseEnum. Neither one affects
			// where this record is looked up or saved.
			csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
			// CsSystemCode is stored as the raw string. It is not turned into an Id, unlike
			// CsConceptCode.
			csModel.CsSystemCode = CsSystemCode;
			// The version is stored as the given double, with no rounding or range check.
			csModel.Version = Version;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// Runs on the final model before the add or update.
			await this.IndicateModificationAsync<CsVersionMigration>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				// The last argument is false here as in the other methods.
				// createCsDeviceDataRecords is passed through.
				await CsVersionMigrationDataManager.AddModelAsync(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				csModel.IsNew = false;
			}
			else
			{
				await CsVersionMigrationDataManager.UpdateModelAsync(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			return csModel;
		}

		#endregion

		#region ---------------------  CsPlatform Methods  ---------------------------

		/// <summary>
		/// Upserts a platform by Code. Its platform type is resolved from CsPlatformTypeCode, so
		/// that type has to be saved first, through CsPlatformType_AddOrUpdateAsync or otherwise.
		/// </summary>
		public async Task<ICsModel> CsPlatform_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsPlatformTypeCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string CsPlatformImageFolder, string CsPlatformName, string CsPlatformVendorName, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The lookup goes to CsPlatform's default database, not to the
			// PersistenceCsDatabaseEnum argument.
			ICsPlatform csModel = await this.CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				csModel = await this.GetNewAsync<CsPlatform>(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// Resolved before the platform type lookup. A non-empty concept code with no match
			// throws here before the platform type is looked up at all.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

		// The platform type must already exist under this code when the code is not null or empty.
		// Add the platform type first, or reading .Id on a null result throws.
		var CsPlatformTypeId = string.IsNullOrEmpty(CsPlatformTypeCode) ? Guid.Empty : (await this.CsPlatformTypeDataManager.GetModelByCodeAsync(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsPlatformTypeCode)).Id;

			// The supplied Id applies only to a new record, not one found by Code.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			// Guid.Empty here means no platform type code was given.
			csModel.CsPlatformTypeId = CsPlatformTypeId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			// The image folder, name and vendor name are stored as given strings, with no checks.
			csModel.CsPlatformImageFolder = CsPlatformImageFolder;
			csModel.CsPlatformName = CsPlatformName;
			csModel.CsPlatformVendorName = CsPlatformVendorName;
			csModel.IsActive = IsActive;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// Called on the fully populated platform in both branches.
			await this.IndicateModificationAsync<CsPlatform>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				// Adds the new platform and passes createCsDeviceDataRecords through.
				await CsPlatformDataManager.AddModelAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				csModel.IsNew = false;
			}
			else
			{
				// Updates the instance found by Code.
				await CsPlatformDataManager.UpdateModelAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			return csModel;
		}

		#endregion

		#region ---------------------  CsConceptAspect Methods  ---------------------------

		/// <summary>
		/// Adds or updates a concept aspect by Code. Five related records are resolved from codes,
		/// one after another on the same connection container. Any code that is not null or empty must
		/// already exist, or reading .Id throws before any field is set.
		/// </summary>
		public async Task<ICsModel> CsConceptAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string CsConceptAspectTypeCode, string AspectName, string AspectDisplayName, string AspectParameterDataType, string AspectParameterName, int AspectUIOrder, bool IsInherited, string RelatedCsConceptAspectCode, string DefaultValue, string ParameterDefaultValue, string ValueMask, string RelatedCsConceptCode, bool IsAspectFilteredByParentId, bool IsAspectFilteredByOwnerId, int MinValueLength, int MaxValueLength, bool IsAspectInstructionsShownByDefault, string AspectHelpText, string AspectInstructions, bool IsAspectActive, bool IsAspectRequired, string AspectCodeDataType, bool IsAspectUIVisible, bool IsPartOfCs, string DependencyOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
		{


			// The aspect is looked up by Code in CsConceptAspect's default database. The same data
			// manager later resolves RelatedCsConceptAspectCode.
			ICsConceptAspect csModel = await this.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
			// A null result or a Guid.Empty Id both select the add path.
			var isNew = csModel == null || csModel.Id == Guid.Empty;
			if (isNew) 
			{
				// Replaces the lookup result with a fresh model when isNew is true.
				csModel = await this.GetNewAsync<CsConceptAspect>(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id: Id, Code: Code);
			}

			
			// The owning concept is resolved first. A failure here stops the method before the
			// later lookups run.
			var CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;

		// The parent concept goes through the same concept data manager as CsConceptCode. Passing
		// the same code for both gives equal CsConceptId and ParentCsConceptId.
		var ParentCsConceptId = string.IsNullOrEmpty(ParentCsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsConceptCode)).Id;

		// The aspect type named here must be saved before this aspect when the code is not null or
		// empty.
		var CsConceptAspectTypeId = string.IsNullOrEmpty(CsConceptAspectTypeCode) ? Guid.Empty : (await this.CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptAspectTypeCode)).Id;

		// Looks in the same table this method writes. If RelatedCsConceptAspectCode equals Code
		// and that aspect is not yet stored, the lookup returns null and reading .Id throws. For
		// an already stored aspect, the same code resolves to its own Id.
		var RelatedCsConceptAspectId = string.IsNullOrEmpty(RelatedCsConceptAspectCode) ? Guid.Empty : (await this.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RelatedCsConceptAspectCode)).Id;

		// Null or empty means no related concept, and that is stored as Guid.Empty.
		var RelatedCsConceptId = string.IsNullOrEmpty(RelatedCsConceptCode) ? Guid.Empty : (await this.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RelatedCsConceptCode)).Id;

			// The supplied Id applies only to a new record, not one found by Code.
			if (isNew) csModel.Id = Id;
			csModel.Code = Code;
			csModel.IntegrationCode = IntegrationCode;
			csModel.CsConceptId = CsConceptId;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
			csModel.ParentCsConceptId = ParentCsConceptId;
			// Guid.Empty here means no aspect type code was given.
			csModel.CsConceptAspectTypeId = CsConceptAspectTypeId;
			csModel.AspectName = AspectName;
			csModel.AspectDisplayName = AspectDisplayName;
			csModel.AspectParameterDataType = AspectParameterDataType;
			csModel.AspectParameterName = AspectParameterName;
			// The UI order is stored as the given int. This method does not check order values
			// against other aspects for duplicates.
			csModel.AspectUIOrder = AspectUIOrder;
			csModel.IsInherited = IsInherited;
			csModel.RelatedCsConceptAspectId = RelatedCsConceptAspectId;
			csModel.DefaultValue = DefaultValue;
			csModel.ParameterDefaultValue = ParameterDefaultValue;
			csModel.ValueMask = ValueMask;
			csModel.RelatedCsConceptId = RelatedCsConceptId;
			csModel.IsAspectFilteredByParentId = IsAspectFilteredByParentId;
			csModel.IsAspectFilteredByOwnerId = IsAspectFilteredByOwnerId;
			// The length bounds are not compared with each other. For example, Min 10 and Max 5
			// are stored as given.
			csModel.MinValueLength = MinValueLength;
			csModel.MaxValueLength = MaxValueLength;
			csModel.IsAspectInstructionsShownByDefault = IsAspectInstructionsShownByDefault;
			csModel.AspectHelpText = AspectHelpText;
			csModel.AspectInstructions = AspectInstructions;
			csModel.IsAspectActive = IsAspectActive;
			csModel.IsAspectRequired = IsAspectRequired;
			csModel.AspectCodeDataType = AspectCodeDataType;
			csModel.IsAspectUIVisible = IsAspectUIVisible;
			csModel.IsPartOfCs = IsPartOfCs;
			// DependencyOrder is a string and is stored unparsed.
			csModel.DependencyOrder = DependencyOrder;
			csModel.CreationDateTimeUTC = CreationDateTimeUTC;
			csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// Receives the aspect after all five resolved Ids and every field are set.
			await this.IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
			if (isNew)
			{
				// Adds the new aspect, forwarding createCsDeviceDataRecords. IsNew is cleared only
				// after this call returns.
				await CsConceptAspectDataManager.AddModelAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false /* Rest will be executed otherwhere*/);
				csModel.IsNew = false;
			}
			else
			{
				// Updates the found aspect with every field replaced, including its creation time.
				await CsConceptAspectDataManager.UpdateModelAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
			}
			// Returned as ICsModel. Callers cast it to ICsConceptAspect for aspect fields.
			return csModel;
		}
		#endregion

	}
}
