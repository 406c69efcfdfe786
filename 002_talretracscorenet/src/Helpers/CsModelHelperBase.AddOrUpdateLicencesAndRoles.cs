/*
 * Inserts or updates stored records of seven model kinds (homes, licences, warmers, data source
 * provider types, data source providers, role types and roles), one method per kind, all inside
 * the abstract partial CsModelHelperBase. Each method looks the record up by Code through that
 * kind's data manager. When no record with a non-empty Id is found, it builds a fresh model with
 * GetNewAsync. It turns code references such as concept, provider type, workspace, role type or
 * parent role into Ids by looking those records up by code, copies the arguments onto the model,
 * calls IndicateModificationAsync, and then calls AddModelAsync or UpdateModelAsync with the same
 * context and connection container. Because references are resolved against stored records,
 * referenced records must be written before the records that name them.
 */
#region using

using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

#endregion

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        #region Public Helper Methods

        /// <summary>
        /// Upserts a home record keyed by Code and returns the model that was added or updated,
        /// with only the common fields: code, integration code, concept link, database and
        /// timestamps.
        /// </summary>
        public async Task<ICsModel> CsHome_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // The lookup and every later data manager call use the kind's static default target
            // database, not the PersistenceCsDatabaseEnum argument, which is only copied onto the
            // model as a field value.
            var csModel = await CsHomeDataManager.GetModelByCodeAsync(csContext, CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A result whose Id is Guid.Empty counts the same as no result, so it is discarded and
            // replaced by a fresh model below instead of being updated.
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            // parentCsModel is passed only to GetNewAsync, so it has no effect when an existing
            // record is found and updated.
            if (isNew)
                csModel = await GetNewAsync<CsHome>(csContext, CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // Only a null or empty code leaves the concept link empty as Guid.Empty.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // The given Id applies only to a new record; one found by code keeps its stored Id.
            if (isNew) csModel.Id = Id;
            // Every field from here on is overwritten from the arguments, null strings included,
            // so an update fully replaces these fields rather than merging with stored values.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // On the update path this also replaces the stored creation time with whatever the
            // caller passes.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Runs after every field is assigned and before the add or update, so the model it
            // receives already holds all the new values.
            await IndicateModificationAsync<CsHome>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            // The local isNew flag from the lookup, not the model's IsNew property, chooses
            // between insert and update.
            if (isNew)
            {
                await CsHomeDataManager.AddModelAsync(csContext, CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Set only after AddModelAsync completes, so the returned model no longer reports
                // itself as new; if the add throws, this line is never reached. The update path
                // leaves IsNew untouched.
                csModel.IsNew = false;
            }
            else await CsHomeDataManager.UpdateModelAsync(
               csContext,
               CsHome.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // The returned ICsModel has the same type as the parentCsModel parameter, so a record
            // returned here can be passed as the parent of a later call.
            return csModel;
        }

        /// <summary>
        /// Upserts a licence by Code with its name, active, default and trial settings, returning
        /// the persisted model.
        /// </summary>
        public async Task<ICsModel> CsLicence_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           string LicenceName,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           bool IsActive,
           bool IsDefaultLicence,
           bool IsTrialLicence,
           int TrialLicenceNoOfDays,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // Same lookup-then-decide step as the other methods: a missing record, or one with an
            // empty Id, takes the insert path.
            var csModel = await CsLicenceDataManager.GetModelByCodeAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsLicence>(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            var CsConceptId = CsConceptCode != null
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // The licence-specific values are copied as given. Nothing ties IsTrialLicence to
            // TrialLicenceNoOfDays, so a non-trial licence can still carry a day count, and the
            // count has no range check.
            csModel.LicenceName = LicenceName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.IsActive = IsActive;
            csModel.IsDefaultLicence = IsDefaultLicence;
            csModel.IsTrialLicence = IsTrialLicence;
            csModel.TrialLicenceNoOfDays = TrialLicenceNoOfDays;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Called only once all licence fields, including the trial settings, are in place on
            // the model.
            await IndicateModificationAsync<CsLicence>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsLicenceDataManager.AddModelAsync(csContext, CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Cleared once the insert has completed, so callers see a stored licence; the
                // update branch never changes IsNew.
                csModel.IsNew = false;
            }
            else await CsLicenceDataManager.UpdateModelAsync(
               csContext,
               CsLicence.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the same instance that was just added or updated.
            return csModel;
        }

        /// <summary>
        /// Upserts a warmer by Code. Like a home, it carries only the common fields and no
        /// kind-specific ones.
        /// </summary>
        public async Task<ICsModel> CsWarmer_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // Records are matched by Code alone within the warmer store, so repeated calls with
            // the same code keep updating one record.
            var csModel = await CsWarmerDataManager.GetModelByCodeAsync(csContext, CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsWarmer>(csContext, CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // Only a null or empty concept code skips the lookup and stores Guid.Empty.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // The caller's Id is applied only to the fresh model, which already received the same
            // Id from GetNewAsync; a found warmer keeps its stored Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Runs before persisting, after all warmer fields are set.
            await IndicateModificationAsync<CsWarmer>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsWarmerDataManager.AddModelAsync(csContext, CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Reached only on the insert path, after AddModelAsync returns.
                csModel.IsNew = false;
            }
            else await CsWarmerDataManager.UpdateModelAsync(
               csContext,
               CsWarmer.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the persisted warmer so it can be used as a parent model in later calls.
            return csModel;
        }

        /// <summary>
        /// Upserts a data source provider type that records whether providers of that type are
        /// file, REST, SOAP or UI based. Providers name their type by code, so this must run for a
        /// type before CsDataSourceProvider_AddOrUpdateAsync refers to it.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProviderType_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           string DataSourceProviderTypeName,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           bool IsActive,
           bool IsFileBased,
           bool IsRESTBased,
           bool IsSOAPBased,
           bool IsUIBased,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // Lookup by Code in the provider type store decides between insert and update.
            var csModel = await CsDataSourceProviderTypeDataManager.GetModelByCodeAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsDataSourceProviderType>(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // A null or empty concept code stores Guid.Empty. Any other value is looked up by code.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // A found type keeps its stored Id; only a fresh one takes the caller's Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.DataSourceProviderTypeName = DataSourceProviderTypeName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // The four access flags below are stored independently; nothing here requires exactly
            // one of them to be true.
            csModel.IsActive = IsActive;
            csModel.IsFileBased = IsFileBased;
            csModel.IsRESTBased = IsRESTBased;
            csModel.IsSOAPBased = IsSOAPBased;
            csModel.IsUIBased = IsUIBased;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Called with the fully populated model, just before it is written.
            await IndicateModificationAsync<CsDataSourceProviderType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsDataSourceProviderTypeDataManager.AddModelAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Marks the inserted type as no longer new after AddModelAsync completes.
                csModel.IsNew = false;
            }
            else await CsDataSourceProviderTypeDataManager.UpdateModelAsync(
               csContext,
               CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the stored type; its Id is what later provider lookups by this Code resolve
            // to.
            return csModel;
        }

        /// <summary>
        /// Upserts a data source provider and links it to its concept and provider type by
        /// resolving their codes to Ids. The configuration file, class and provider names are
        /// stored as plain strings without checks.
        /// </summary>
        public async Task<ICsModel> CsDataSourceProvider_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           string CsDataSourceProviderTypeCode,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           string ConfigurationFileName,
           string DataSourceProviderClassName,
           string DataSourceProviderName,
           bool IsPartOfCs,
           bool IsAppOfflineModeAllowed,
           bool IsDefault,
           bool IsActive,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // The provider's own lookup runs first, then the concept and type lookups, all through
            // the same connection container.
            var csModel = await CsDataSourceProviderDataManager.GetModelByCodeAsync(csContext, CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsDataSourceProvider>(csContext, CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // A null or empty concept code skips the lookup and stores Guid.Empty.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // The provider type is found by its code, so the type must already be stored before a
            // provider that names it. A null or empty type code stores Guid.Empty and skips the
            // lookup.
            var CsDataSourceProviderTypeId = !string.IsNullOrEmpty(CsDataSourceProviderTypeCode)
                ? (await CsDataSourceProviderTypeDataManager.GetModelByCodeAsync(csContext, CsDataSourceProviderType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataSourceProviderTypeCode)).Id
                : Guid.Empty;

            // A found provider keeps its stored Id; the caller's Id only seeds a new one.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // For a found provider, an empty type code replaces any stored type link with
            // Guid.Empty rather than keeping the old value.
            csModel.CsDataSourceProviderTypeId = CsDataSourceProviderTypeId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // File, class and provider names are copied verbatim; a null argument overwrites a
            // stored value with null.
            csModel.ConfigurationFileName = ConfigurationFileName;
            csModel.DataSourceProviderClassName = DataSourceProviderClassName;
            csModel.DataSourceProviderName = DataSourceProviderName;
            csModel.IsPartOfCs = IsPartOfCs;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsDefault = IsDefault;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Runs once the resolved Ids and all provider fields are in place.
            await IndicateModificationAsync<CsDataSourceProvider>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsDataSourceProviderDataManager.AddModelAsync(csContext, CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Set only after the insert finishes; an exception from AddModelAsync leaves this
                // line unreached.
                csModel.IsNew = false;
            }
            else await CsDataSourceProviderDataManager.UpdateModelAsync(
               csContext,
               CsDataSourceProvider.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the added or updated provider.
            return csModel;
        }

        /// <summary>
        /// Upserts a role type with its role kind flags and UI selectability. Roles refer to it
        /// through CsRoleTypeCode, so it must be stored before those roles.
        /// </summary>
        public async Task<ICsModel> CsRoleType_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           string RoleTypeName,
           bool IsAdminRole,
           bool IsGuestRole,
           bool IsRegularRole,
           bool IsSuperAdminRole,
           bool IsSupervisorRole,
           bool IsUISelectable,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // A role type is found by Code; no result, or one with an empty Id, means a new record
            // is built.
            var csModel = await CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsRoleType>(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // Only a null or empty concept code skips the lookup.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // Only a new role type takes the caller's Id; a found one keeps the stored Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.RoleTypeName = RoleTypeName;
            // The five role kind flags are copied independently, so any mix of them, including
            // none or several, is accepted.
            csModel.IsAdminRole = IsAdminRole;
            csModel.IsGuestRole = IsGuestRole;
            csModel.IsRegularRole = IsRegularRole;
            csModel.IsSuperAdminRole = IsSuperAdminRole;
            csModel.IsSupervisorRole = IsSupervisorRole;
            csModel.IsUiSelectable = IsUISelectable;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Called after all flags and names are assigned and before the add or update.
            await IndicateModificationAsync<CsRoleType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsRoleTypeDataManager.AddModelAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Reached only after the insert succeeds.
                csModel.IsNew = false;
            }
            else await CsRoleTypeDataManager.UpdateModelAsync(
               csContext,
               CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the persisted role type, whose Id later role lookups by this Code resolve
            // to.
            return csModel;
        }

        /// <summary>
        /// Upserts a role and links it to a workspace, a role type and an optional parent role,
        /// each given by code. A full set of roles has to be written top down: workspaces and role
        /// types first, then each parent before its children.
        /// </summary>
        public async Task<ICsModel> CsRole_AddOrUpdateAsync(
           ICsContext csContext,
           ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
           Guid Id,
           string Code,
           string IntegrationCode,
           string CsConceptCode,
           CsDatabaseEnum PersistenceCsDatabaseEnum,
           string CsWorkspaceCode,
           string CsRoleTypeCode,
           string ParentCsRoleCode,
           string RoleName,
           bool IsActive,
           DateTime CreationDateTimeUTC,
           DateTime LastModifiedDateTimeUTC,
           ICsModel parentCsModel,
           bool createCsDeviceDataRecords)
        {
            // The role's own lookup by Code comes before any of its reference lookups.
            var csModel = await CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel is null || csModel.Id == Guid.Empty;

            if (isNew)
                csModel = await GetNewAsync<CsRole>(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

            // A null or empty concept code stores Guid.Empty without a lookup.
            var CsConceptId = !string.IsNullOrEmpty(CsConceptCode)
                ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id
                : Guid.Empty;

            // The workspace is found by code, so it must already be stored. A null or empty code
            // stores Guid.Empty.
            var CsWorkspaceId = !string.IsNullOrEmpty(CsWorkspaceCode)
                ? (await CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsWorkspaceCode)).Id
                : Guid.Empty;

            // Needs the role type already stored, for example by CsRoleType_AddOrUpdateAsync. A
            // null or empty code leaves the role without a type as Guid.Empty.
            var CsRoleTypeId = !string.IsNullOrEmpty(CsRoleTypeCode)
                ? (await CsRoleTypeDataManager.GetModelByCodeAsync(csContext, CsRoleType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleTypeCode)).Id
                : Guid.Empty;

            // The parent is found among stored roles by its code, so a parent role has to be saved
            // before its children. A null or empty parent code stores Guid.Empty, which makes the
            // role have no parent.
            var ParentCsRoleId = !string.IsNullOrEmpty(ParentCsRoleCode)
                ? (await CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ParentCsRoleCode)).Id
                : Guid.Empty;

            // A found role keeps its stored Id; only a new one takes the caller's Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // For an existing role, a null or empty workspace, type or parent code overwrites the
            // stored link with Guid.Empty rather than keeping it.
            csModel.CsWorkspaceId = CsWorkspaceId;
            csModel.CsRoleTypeId = CsRoleTypeId;
            csModel.ParentCsRoleId = ParentCsRoleId;
            csModel.RoleName = RoleName;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // Runs once all three resolved links and the role fields are set.
            await IndicateModificationAsync<CsRole>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew)
            {
                await CsRoleDataManager.AddModelAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Marks the newly inserted role as stored after AddModelAsync returns.
                csModel.IsNew = false;
            }
            else await CsRoleDataManager.UpdateModelAsync(
               csContext,
               CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum,
               existingCsPersistenceConnectionWrappersContainer,
               csModel,
               createCsDeviceDataRecords
               );
            // Returns the persisted role. Its Code can then be used as ParentCsRoleCode by later
            // calls for its child roles.
            return csModel;
        }

        #endregion
    }
}
