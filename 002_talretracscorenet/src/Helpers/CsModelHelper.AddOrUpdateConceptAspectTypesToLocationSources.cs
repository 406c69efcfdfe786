/*
 * Creates or updates seven kinds of reference records, each found by its Code. Each method follows
 * the same path: it looks the code up through the matching data manager, and if the result is null
 * or has an empty Id it builds a new model with GetNewAsync. It then copies every argument onto
 * the model, calls IndicateModificationAsync, adds or updates through the same manager, and
 * returns the model. Lookups and writes use the model type's
 * DefaultTargetPersistenceCsDatabaseEnum, while the PersistenceCsDatabaseEnum argument is only
 * stored as a field. The platform and concept aspect methods turn code arguments into foreign key
 * Ids by looking them up, so referenced records must be written first.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Holds one data manager per record kind. The upsert methods use these managers both to find a
    /// record by code and to write it, and every call passes through the caller's connection
    /// container.
    /// </summary>
    public abstract class CsModelHelper : ICsModelHelper
    {
        /// <summary>
        /// Only resolves concept codes into Ids inside CsConcept_Aspect upserts, namely the parent
        /// and related concept. No method here writes concepts.
        /// </summary>
        public ICsDataManagerT<CsConcept> CsConceptDataManager { get; }
        /// <summary>
        /// Serves the aspect type upsert and also resolves CsConceptAspectTypeCode to an Id when a
        /// concept aspect is written.
        /// </summary>
        public ICsDataManagerT<CsConceptAspectType> CsConceptAspectTypeDataManager { get; }
        /// <summary>
        /// Serves the platform type upsert and also resolves CsPlatformTypeCode when a platform is
        /// written, so a platform type has to be stored before a platform that names it.
        /// </summary>
        public ICsDataManagerT<CsPlatformType> CsPlatformTypeDataManager { get; }
        public ICsDataManagerT<CsDataRegion> CsDataRegionDataManager { get; }
        public ICsDataManagerT<CsVersionMigration> CsVersionMigrationDataManager { get; }
        public ICsDataManagerT<CsPlatform> CsPlatformDataManager { get; }
        /// <summary>
        /// Serves the concept aspect upsert and also resolves RelatedCsConceptAspectCode, so an
        /// aspect can point at another aspect in the same table.
        /// </summary>
        public ICsDataManagerT<CsConceptAspect> CsConceptAspectDataManager { get; }
        public ICsDataManagerT<CsLocationSource> CsLocationSourceDataManager { get; }

        /// <summary>
        /// Upserts an aspect type by Code and returns the stored model. Every flag and text
        /// argument overwrites the stored value, including false and null, so a caller must pass
        /// the full desired state rather than only the changed fields.
        /// </summary>
        public async Task<ICsModel> CsConceptAspectType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AspectTypeName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AspectTypeUIClassName, string DefaultValueMask, float DefaultValuePrecision, bool IsActive, bool IsAllowedOnUI, bool IsChoiceAspect, bool IsContactNumberAspect, bool IsDateAspect, bool IsDateTimeAspect, bool IsEmailAspect, bool IsForeignKeyAspect, bool IsIntegrationCodeAspect, bool IsNumericDecimalAspect, bool IsNumericWholeAspect, bool IsPartOfCs, bool IsPasswordAspect, bool IsPrimaryCodeAspect, bool IsPrimaryKeyAspect, bool IsRatingAspect, bool IsStatusAspect, bool IsSummaryAspect, bool IsTextAspect, bool IsTextMultiLineAspect, bool IsTimeAspect, bool IsUIReadonly, bool IsUrlAspect, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The match key is Code alone. The Id argument plays no part in finding an existing
            // record.
            ICsConceptAspectType csModel = await CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A record that comes back with Guid.Empty as its Id counts as missing, just like a
            // null result. Such a record is rebuilt by GetNewAsync and inserted rather than
            // updated.
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                // A new model gets Id and Code from GetNewAsync and again just below.
                csModel = await GetNewAsync<CsConceptAspectType>(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            // Id is written only to a new record. A record that came from the code lookup keeps
            // its stored Id, so the update targets that key.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.AspectTypeName = AspectTypeName;
            // This value is only stored on the model. The lookup above and the write below still
            // target CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.AspectTypeUIClassName = AspectTypeUIClassName;
            csModel.DefaultValueMask = DefaultValueMask;
            csModel.DefaultValuePrecision = DefaultValuePrecision;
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
            // On the update path the caller's creation time also replaces the stored one, because
            // both timestamps are copied on either path.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // This runs after all fields are set and before the add or update call, so it sees the
            // final values that are about to be written.
            await IndicateModificationAsync<CsConceptAspectType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            // This reuses the isNew flag from the lookup instead of reading csModel.IsNew, so the
            // branch depends only on whether a stored record with a non-empty Id was found.
            if (isNew)
            {
                await CsConceptAspectTypeDataManager.AddModelAsync(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This flag is cleared only after the add call returns. On the update path the
                // model keeps whatever IsNew value the lookup gave it.
                csModel.IsNew = false;
            }
            else
            {
                // This writes through the same connection container that was used for the lookup.
                // The final false argument is passed the same way by every method here.
                await CsConceptAspectTypeDataManager.UpdateModelAsync(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            // The model is returned as ICsModel, and on the add path it is the instance built by
            // GetNewAsync.
            return csModel;
        }

        /// <summary>
        /// Upserts a platform type by Code. It has no code-to-Id lookups of its own, but
        /// CsPlatform_AddOrUpdateAsync reads this record's Id, so platform types must be written
        /// before platforms.
        /// </summary>
        public async Task<ICsModel> CsPlatformType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string PlatformTypeName, bool IsActive, bool IsDesktop, bool IsMDIEnabled, bool IsMobile, bool IsServer, bool IsWebBrowser, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // For example, if the caller passes Code "A" and Id G and no record with code "A"
            // exists, the method builds a new model with Id G and adds it. If a record with code
            // "A" and Id H is found, it is updated and keeps H.
            ICsPlatformType csModel = await CsPlatformTypeDataManager.GetModelByCodeAsync(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                // Id and Code are handed to GetNewAsync so the new model carries them from the
                // start.
                csModel = await GetNewAsync<CsPlatformType>(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.PlatformTypeName = PlatformTypeName;
            csModel.IsActive = IsActive;
            csModel.IsDesktop = IsDesktop;
            csModel.IsMDIEnabled = IsMDIEnabled;
            csModel.IsMobile = IsMobile;
            csModel.IsServer = IsServer;
            csModel.IsWebBrowser = IsWebBrowser;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsPlatformType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsPlatformTypeDataManager.AddModelAsync(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // After a successful add, the returned model reports that it is no longer new.
                csModel.IsNew = false;
            }
            else
            {
                await CsPlatformTypeDataManager.UpdateModelAsync(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            return csModel;
        }

        /// <summary>
        /// Upserts a data region by Code. All fields, including DataRegionBaseUrl and
        /// IsOnlyForDebug, are overwritten on update.
        /// </summary>
        public async Task<ICsModel> CsDataRegion_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string DataRegionName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string DataRegionBaseUrl, bool IsActive, bool IsOnlyForDebug, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The region is matched by Code only. The base URL is not used to find a stored
            // record.
            ICsDataRegion csModel = await CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                csModel = await GetNewAsync<CsDataRegion>(csContext, CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.DataRegionName = DataRegionName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.DataRegionBaseUrl = DataRegionBaseUrl;
            csModel.IsActive = IsActive;
            csModel.IsOnlyForDebug = IsOnlyForDebug;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsDataRegion>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsDataRegionDataManager.AddModelAsync(csContext, CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                csModel.IsNew = false;
            }
            else
            {
                await CsDataRegionDataManager.UpdateModelAsync(csContext, CsDataRegion.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            return csModel;
        }

        /// <summary>
        /// Upserts a version migration by Code and stores the version number and system code as
        /// given.
        /// </summary>
        public async Task<ICsModel> CsVersionMigration_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsSystemCode, double Version, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // Since the match is by Code, two migrations that differ only in Version but share a
            // Code map to the same record, and the later call wins.
            ICsVersionMigration csModel = await CsVersionMigrationDataManager.GetModelByCodeAsync(csContext, CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                csModel = await GetNewAsync<CsVersionMigration>(csContext, CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // TargetCsDatabaseEnum is a stored field, separate from PersistenceCsDatabaseEnum.
            // Neither one changes where this method reads or writes.
            csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum;
            csModel.CsSystemCode = CsSystemCode;
            // Version is stored as a double exactly as passed, with no rounding or comparison
            // against the stored value.
            csModel.Version = Version;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsVersionMigration>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsVersionMigrationDataManager.AddModelAsync(csContext, CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                csModel.IsNew = false;
            }
            else
            {
                await CsVersionMigrationDataManager.UpdateModelAsync(csContext, CsVersionMigration.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            return csModel;
        }

        /// <summary>
        /// Upserts a platform by Code, turning the platform type code into an Id before any field
        /// is copied.
        /// </summary>
        public async Task<ICsModel> CsPlatform_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsPlatformTypeCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsPlatformImageFolder, string CsPlatformName, string CsPlatformVendorName, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            ICsPlatform csModel = await CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                csModel = await GetNewAsync<CsPlatform>(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            // A null CsPlatformTypeCode gives Guid.Empty. Any other value is looked up and its Id
            // is read straight from the result, so the code must name a stored platform type.
            Guid CsPlatformTypeId = (CsPlatformTypeCode != null ? (await CsPlatformTypeDataManager.GetModelByCodeAsync(csContext, CsPlatformType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsPlatformTypeCode)).Id : Guid.Empty);
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            // The stored link is the resolved Id, not the code. A later change to the platform
            // type's code does not affect this record.
            csModel.CsPlatformTypeId = CsPlatformTypeId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsPlatformImageFolder = CsPlatformImageFolder;
            csModel.CsPlatformName = CsPlatformName;
            csModel.CsPlatformVendorName = CsPlatformVendorName;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsPlatform>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsPlatformDataManager.AddModelAsync(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                csModel.IsNew = false;
            }
            else
            {
                await CsPlatformDataManager.UpdateModelAsync(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            return csModel;
        }

        /// <summary>
        /// Upserts a concept aspect by Code after resolving four code arguments into Ids through
        /// three data managers. Concepts, aspect types and any related aspect must therefore
        /// already be stored.
        /// </summary>
        public async Task<ICsModel> CsConceptAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string CsConceptAspectTypeCode, string AspectName, string AspectDisplayName, string AspectParameterDataType, string AspectParameterName, int AspectUIOrder, bool IsInherited, string RelatedCsConceptAspectCode, string DefaultValue, string ValueMask, string RelatedCsConceptCode, bool IsAspectFilteredByParentId, bool IsAspectFilteredByOwnerId, int MinValueLength, int MaxValueLength, bool IsAspectInstructionsShownByDefault, string AspectHelpText, string AspectInstructions, bool IsAspectActive, bool IsAspectRequired, string AspectCodeDataType, bool IsAspectUIVisible, bool IsPartOfCs, string DependancyOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            ICsConceptAspect csModel = await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                csModel = await GetNewAsync<CsConceptAspect>(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            // Each of these four lookups follows the same rule: a null code gives Guid.Empty, and
            // any other code must resolve to a stored record because its Id is read directly.
            Guid ParentCsConceptId = (ParentCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsConceptCode)).Id : Guid.Empty);
            // The aspect type is resolved through the aspect type manager, so
            // CsConceptAspectType_AddOrUpdateAsync has to run for this code first.
            Guid CsConceptAspectTypeId = (CsConceptAspectTypeCode != null ? (await CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptAspectTypeCode)).Id : Guid.Empty);
            // The related aspect is looked up in the same table that is being written. When it
            // names another aspect, that aspect has to be written in an earlier call.
            Guid RelatedCsConceptAspectId = (RelatedCsConceptAspectCode != null ? (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RelatedCsConceptAspectCode)).Id : Guid.Empty);
            // A null RelatedCsConceptCode stores Guid.Empty as the related concept, the same way
            // as a null parent code.
            Guid RelatedCsConceptId = (RelatedCsConceptCode != null ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, RelatedCsConceptCode)).Id : Guid.Empty);
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ParentCsConceptId = ParentCsConceptId;
            csModel.CsConceptAspectTypeId = CsConceptAspectTypeId;
            csModel.AspectName = AspectName;
            csModel.AspectDisplayName = AspectDisplayName;
            csModel.AspectParameterDataType = AspectParameterDataType;
            csModel.AspectParameterName = AspectParameterName;
            csModel.AspectUIOrder = AspectUIOrder;
            csModel.IsInherited = IsInherited;
            csModel.RelatedCsConceptAspectId = RelatedCsConceptAspectId;
            csModel.DefaultValue = DefaultValue;
            csModel.ValueMask = ValueMask;
            csModel.RelatedCsConceptId = RelatedCsConceptId;
            csModel.IsAspectFilteredByParentId = IsAspectFilteredByParentId;
            csModel.IsAspectFilteredByOwnerId = IsAspectFilteredByOwnerId;
            // The minimum and maximum lengths are stored as given. No check here compares them
            // with each other or with DefaultValue.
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
            // DependancyOrder is stored as a string exactly as passed.
            csModel.DependancyOrder = DependancyOrder;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsConceptAspectDataManager.AddModelAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                csModel.IsNew = false;
            }
            else
            {
                await CsConceptAspectDataManager.UpdateModelAsync(csContext, CsConceptAspect.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            return csModel;
        }

        /// <summary>
        /// Upserts a location source by Code and stores its three derivation flags as given.
        /// </summary>
        public async Task<ICsModel> CsLocationSource_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string SourceName, bool IsLocationConnectionDerived, bool IsLocationConnectionMocked, bool IsLocationHardwareDerived, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords)
        {
            // The source is matched by Code alone, so SourceName can change on update without
            // creating a new record.
            ICsLocationSource csModel = await CsLocationSourceDataManager.GetModelByCodeAsync(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew)
            {
                csModel = await GetNewAsync<CsLocationSource>(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, newId: Id, newCode: Code);
            }
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.SourceName = SourceName;
            csModel.IsLocationConnectionDerived = IsLocationConnectionDerived;
            csModel.IsLocationConnectionMocked = IsLocationConnectionMocked;
            csModel.IsLocationHardwareDerived = IsLocationHardwareDerived;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            await IndicateModificationAsync<CsLocationSource>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                // This adds through the location source manager with the caller's
                // createCsDeviceDataRecords flag, which every method here passes unchanged to both
                // add and update.
                await CsLocationSourceDataManager.AddModelAsync(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                csModel.IsNew = false;
            }
            else
            {
                await CsLocationSourceDataManager.UpdateModelAsync(csContext, CsLocationSource.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);
            }
            // The caller receives the written model and can pass it as parentCsModel to a later
            // upsert.
            return csModel;
        }
    }
}
