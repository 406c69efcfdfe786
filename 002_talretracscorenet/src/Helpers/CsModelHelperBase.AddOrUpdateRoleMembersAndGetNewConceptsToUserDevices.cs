/*
 * Creates or updates two kinds of link records by Code: role memberships and the grants that tie a
 * role to a concept, aspect and action. It also offers a run of factory methods that build a blank
 * model of one type. Each upsert first looks up the record by Code and builds a fresh model
 * through GetNewAsync if none is found. It then turns every related code into an Id with that
 * type's data manager and copies the arguments onto the model. Next it calls
 * IndicateModificationAsync, and last it calls AddModelAsync or UpdateModelAsync. Every lookup,
 * build and write gets the same caller-supplied connection wrappers container, so they all run
 * through the caller's connections. The factory methods only pair GetNewAsync with
 * IndicateModificationAsync and make no data-manager add or update call.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Services;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        /// <summary>
        /// Upserts one role member keyed by Code and returns the model it wrote, typed as ICsModel.
        /// The parentCsModel argument is used only when a new model has to be built. The
        /// createCsDeviceDataRecords flag is passed unchanged to whichever of AddModelAsync or
        /// UpdateModelAsync runs.
        /// </summary>
        public async Task<ICsModel> CsRoleMember_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsRoleCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string MemberCsUserCode, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel = null, bool createCsDeviceDataRecords = true)
        {
            // The lookup always targets CsRoleMember's static default database and ignores the
            // PersistenceCsDatabaseEnum argument. That argument is only copied onto the model
            // further down.
            ICsRoleMember csModel = await CsRoleMemberDataManager.GetModelByCodeAsync(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            // A lookup result whose Id is Guid.Empty counts as missing, the same as null. For
            // example, if the lookup returns a model with an empty Id, isNew is true, that model
            // is replaced by a fresh one from GetNewAsync, and the record goes down the add path.
            bool isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
            {
                // The new model is built with the caller's Id and Code. The Code is copied onto it
                // again below, so the add and update paths set the same fields.
                csModel = await GetNewAsync<CsRoleMember>(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A null or empty code stores Guid.Empty as the reference. A non-empty code that
            // matches nothing leaves the lookup result null, and reading its Id then throws, so a
            // code given here must already exist.
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;
            Guid CsRoleId = string.IsNullOrEmpty(CsRoleCode) ? Guid.Empty : (await CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleCode)).Id;
            // The three lookups are awaited one after another. None needs the result of another,
            // so their order has no effect on the outcome.
            Guid MemberCsUserId = string.IsNullOrEmpty(MemberCsUserCode) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, MemberCsUserCode)).Id;

            // Id is written only on the add path; a record found by Code keeps its stored Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.CsRoleId = CsRoleId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.MemberCsUserId = MemberCsUserId;
            csModel.IsAccessGranted = IsAccessGranted;
            // On the update path both timestamps are replaced with the caller's values. Nothing
            // here keeps the stored creation time, so callers updating a record must pass the
            // original CreationDateTimeUTC if it should stay the same.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // IndicateModificationAsync runs after every field is set and before the write, so it
            // sees the final values on both the add and the update path.
            await IndicateModificationAsync<CsRoleMember>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                await CsRoleMemberDataManager.AddModelAsync(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // IsNew is cleared only after AddModelAsync returns without throwing. If the add
                // fails, the flag keeps whatever value GetNewAsync gave it.
                csModel.IsNew = false;
            }
            else
            {
                // The update path leaves IsNew untouched and writes the looked-up instance, now
                // carrying the new field values.
                await CsRoleMemberDataManager.UpdateModelAsync(csContext, CsRoleMember.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            // The same instance that was passed to the data manager is returned, so the caller
            // sees the Id used and the cleared IsNew flag.
            return csModel;
        }

        /// <summary>
        /// Upserts one grant linking a role to a concept, and optionally to a control concept,
        /// aspect and action, keyed by Code. It follows the same order as
        /// CsRoleMember_AddOrUpdateAsync: lookup, build if missing, resolve references, copy
        /// fields, mark modified, then add or update.
        /// </summary>
        public async Task<ICsModel> CsRoleCsConceptCsAction_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsRoleCode, string ControlCsConceptCode, string ControlCsConceptAspectCode, string ControlCsActionCode, string ControlOverridedCsActionName, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel = null, bool createCsDeviceDataRecords = true)
        {
            // As with role members, the lookup uses the type's static default database, and a
            // result with an empty Id goes down the add path.
            ICsRoleCsConceptCsAction csModel = await CsRoleCsConceptCsActionDataManager.GetModelByCodeAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            bool isNew = csModel == null || csModel.Id == Guid.Empty;
            if (isNew)
            {
                csModel = await GetNewAsync<CsRoleCsConceptCsAction>(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // The same null-or-lookup rule applies to all five references. A null or empty code
            // gives Guid.Empty, and an unknown code fails when Id is read.
            Guid CsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;
            Guid CsRoleId = string.IsNullOrEmpty(CsRoleCode) ? Guid.Empty : (await CsRoleDataManager.GetModelByCodeAsync(csContext, CsRole.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsRoleCode)).Id;
            // ControlCsConceptCode is resolved through the same concept data manager as
            // CsConceptCode. Passing the same code for both stores the same Id in both fields.
            Guid ControlCsConceptId = string.IsNullOrEmpty(ControlCsConceptCode) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsConceptCode)).Id;
            // The aspect is looked up by its own code alone. Nothing here checks that it belongs
            // to the control concept resolved above.
            Guid ControlCsConceptAspectId = string.IsNullOrEmpty(ControlCsConceptAspectCode) ? Guid.Empty : (await CsConceptAspectDataManager.GetModelByCodeAsync(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsConceptAspectCode)).Id;
            // The action Id is resolved from ControlCsActionCode, while
            // ControlOverridedCsActionName is stored as raw text with no lookup. A null name stays
            // null on the model.
            Guid ControlCsActionId = string.IsNullOrEmpty(ControlCsActionCode) ? Guid.Empty : (await CsActionDataManager.GetModelByCodeAsync(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ControlCsActionCode)).Id;

            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            // The PersistenceCsDatabaseEnum argument is stored on the model but plays no part in
            // choosing where this method reads or writes.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsRoleId = CsRoleId;
            csModel.ControlCsConceptId = ControlCsConceptId;
            csModel.ControlCsConceptAspectId = ControlCsConceptAspectId;
            csModel.ControlCsActionId = ControlCsActionId;
            csModel.ControlOverridedCsActionName = ControlOverridedCsActionName;
            csModel.IsAccessGranted = IsAccessGranted;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            // As in the role-member upsert, this call comes after the last field assignment so it
            // sees the finished model.
            await IndicateModificationAsync<CsRoleCsConceptCsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                await CsRoleCsConceptCsActionDataManager.AddModelAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // This is reached only if AddModelAsync completes, so IsNew is cleared only for a
                // record whose add succeeded.
                csModel.IsNew = false;
            }
            else
            {
                // An existing grant keeps its stored Id. All other fields, including both
                // timestamps, take the caller's values.
                await CsRoleCsConceptCsActionDataManager.UpdateModelAsync(csContext, CsRoleCsConceptCsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }
        /// <summary>
        /// Builds a CsConcept in the type's static default database with the given Id, Code and
        /// parent, then marks it modified. Nothing is added through a data manager here, so the
        /// caller must set the fields and save the model.
        /// </summary>
        public async Task<ICsModel> CsConcept_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel) 
        { 
            var csModel = await GetNewAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsConcept>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Same two steps as CsConcept_GetNewAsync, applied to CsAction. The returned model has
        /// only what GetNewAsync gave it.
        /// </summary>
        public async Task<ICsModel> CsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsAction>(csContext, CsAction.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsAction>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsConceptAspectType. As with the other factory methods, the parent
        /// model is passed through to GetNewAsync unchanged.
        /// </summary>
        public async Task<ICsModel> CsConceptAspectType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsConceptAspectType>(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsConceptAspectType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsPlatformType in its static default database. No lookup by Code is
        /// done, so calling this for an existing Code gives a second, separate instance.
        /// </summary>
        public async Task<ICsModel> CsPlatformType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsPlatformType>(csContext, CsPlatformType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsPlatformType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsDataRegion. The Id and Code are taken as given, with no check
        /// against stored records.
        /// </summary>
        public async Task<ICsModel> CsDataRegion_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDataRegion>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsVersionMigration using the same
        /// GetNewAsync-then-IndicateModificationAsync order.
        /// </summary>
        public async Task<ICsModel> CsVersionMigration_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsVersionMigration>(csContext, CsVersionMigration.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsVersionMigration>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsPlatform. IndicateModificationAsync receives the same container the
        /// caller passed in.
        /// </summary>
        public async Task<ICsModel> CsPlatform_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsPlatform>(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsPlatform>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsConceptAspect. Unlike the upserts above, this resolves no concept
        /// reference from a code.
        /// </summary>
        public async Task<ICsModel> CsConceptAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsConceptAspect>(csContext, CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsLocationSource in its type's static default database.
        /// </summary>
        public async Task<ICsModel> CsLocationSource_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsLocationSource>(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsLocationSource>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsDevice. No related device data records are requested here, since no
        /// add call is made.
        /// </summary>
        public async Task<ICsModel> CsDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsValidationResult with the caller's Id, Code and parent.
        /// </summary>
        public async Task<ICsModel> CsValidationResult_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsValidationResult>(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsValidationResult>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsLanguage, keeping the same two-step order as the other factory
        /// methods.
        /// </summary>
        public async Task<ICsModel> CsLanguage_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsLanguage>(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsLanguage>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsCurrency. The result is returned typed as ICsModel, so callers cast
        /// it back to use its fields.
        /// </summary>
        public async Task<ICsModel> CsCurrency_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsCurrency>(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsCurrency>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsUserType without any lookup by Code.
        /// </summary>
        public async Task<ICsModel> CsUserType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserType>(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsUserType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsUser. A user created here cannot be found by CsUserDataManager's
        /// Code lookup in CsRoleMember_AddOrUpdateAsync until some other call adds it.
        /// </summary>
        public async Task<ICsModel> CsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
        /// <summary>
        /// Builds and marks a CsUserDevice. This is the last of the factory methods, and it too
        /// leaves saving to the caller.
        /// </summary>
        public async Task<ICsModel> CsUserDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel)
        {
            var csModel = await GetNewAsync<CsUserDevice>(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            await IndicateModificationAsync<CsUserDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            return csModel;
        }
    }
}
