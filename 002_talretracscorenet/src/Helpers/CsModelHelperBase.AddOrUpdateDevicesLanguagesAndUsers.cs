/*
 * Adds or updates (upserts) location sources, devices, validation results, languages, currencies,
 * user types and users, all in one part of the model helper. Each method runs the same sequence.
 * It looks up a record by Code in the type's default store and creates a fresh model through
 * GetNewAsync when none is found or the found one has an empty Id. It then turns each linked code
 * into the Id of the record it names, copies every argument onto the model, calls
 * IndicateModificationAsync, and adds or updates through the type's data manager. Every read and
 * write shares the caller's connection wrappers container. The PersistenceCsDatabaseEnum argument
 * is only stored on the model; lookups and writes always target each type's
 * StaticDefaultTargetPersistenceCsDatabaseEnum.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CsModelHelperBase : ICsModelHelper
    {
        #region CsLocationSource
        /// <summary>
        /// Upserts a location source matched on Code and returns the saved model. The
        /// createCsDeviceDataRecords flag is not read here; it is passed unchanged to whichever of
        /// AddModelAsync or UpdateModelAsync runs.
        /// </summary>
        public async Task<ICsModel> CsLocationSource_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? SourceName, bool IsLocationConnectionDerived, bool IsLocationConnectionMocked, bool IsLocationHardwareDerived, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            // Code is the only match key. A stored record with the same Code is updated even if
            // its Id differs from the argument, and a Code with no stored match leads to the add
            // path.
            var csModel = await CsLocationSourceDataManager.GetModelByCodeAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            // A found model whose Id is Guid.Empty counts as no match, so it is replaced by a new
            // model from GetNewAsync rather than updated.
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                // GetNewAsync is given the parent model, Id and Code. The assignments below set Id
                // and Code again from this method's arguments, so those are the values that get
                // written.
                csModel = await GetNewAsync<CsLocationSource>(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // A null or empty code stores Guid.Empty as the link.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            
            // The caller's Id is written only to a new record. For example, finding Code "A"
            // with a stored Id X and passing Id Y leaves the model carrying X when it is updated.
            if (isNew) csModel.Id = Id;
            // Every field is overwritten from the arguments. A null IntegrationCode or SourceName
            // therefore clears a stored value rather than keeping it.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.SourceName = SourceName;
            csModel.IsLocationConnectionDerived = IsLocationConnectionDerived;
            csModel.IsLocationConnectionMocked = IsLocationConnectionMocked;
            csModel.IsLocationHardwareDerived = IsLocationHardwareDerived;
            // CreationDateTimeUTC comes from the caller on the update path too, so an update
            // replaces the stored creation time with whatever value is passed.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // This runs only after all fields are set and before the add or update, so whatever it
            // records or changes sees the model's final values.
            await IndicateModificationAsync<CsLocationSource>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsLocationSourceDataManager.AddModelAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // Only the add path clears IsNew, after AddModelAsync returns, so the returned
                // model reads as stored. The update path leaves IsNew as it was.
                csModel.IsNew = false;
            }
            else
            {
                // Reached when a model with a non-empty Id was found by Code. It receives the same
                // container and flag as the add path.
                await CsLocationSourceDataManager.UpdateModelAsync(csContext, CsLocationSource.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            // The caller gets back the same instance the data manager was given, so any change the
            // add or update makes to that instance in place is visible to the caller.
            return csModel;
        }
        #endregion
        
        #region CsDevice
        /// <summary>
        /// Upserts a device matched on Code. Besides the concept, it links a platform and the user
        /// who blocked the device, each found from its code before any field is assigned.
        /// </summary>
        public async Task<ICsModel> CsDevice_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, string? CsPlatformCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? DeviceName, string? OperatingSystemName, string? OperatingSystemVersionNo, string? DeviceSignature, string? BlockedByCsUserCode, bool IsBlocked, string? BlockedReason, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            // The device lookup uses CsDevice's static default store, whatever
            // PersistenceCsDatabaseEnum the caller passes for the record.
            var csModel = await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // All linked codes are resolved before the model's fields change. If one of these
            // awaited lookups throws, the exception leaves the method before any field is assigned
            // and before anything is written.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            // The platform is found through CsPlatformDataManager in CsPlatform's own default
            // store, separately from the device's store.
            var CsPlatformId = (!string.IsNullOrEmpty(CsPlatformCode)) ? (await CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsPlatformCode)).Id : Guid.Empty;
            // The blocking user is looked up by code in the user store. A null or empty code leaves
            // BlockedByCsUserId as Guid.Empty whatever IsBlocked says.
            var BlockedByCsUserId = (!string.IsNullOrEmpty(BlockedByCsUserCode)) ? (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, BlockedByCsUserCode)).Id : Guid.Empty;
            
            // Here too the caller's Id applies only to a new record; an existing one keeps its Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.CsPlatformId = CsPlatformId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.DeviceName = DeviceName;
            csModel.OperatingSystemName = OperatingSystemName;
            csModel.OperatingSystemVersionNo = OperatingSystemVersionNo;
            csModel.DeviceSignature = DeviceSignature;
            csModel.BlockedByCsUserId = BlockedByCsUserId;
            csModel.IsBlocked = IsBlocked;
            // BlockedReason is stored as given, independent of IsBlocked. Passing IsBlocked false
            // does not clear a reason unless null is passed with it.
            csModel.BlockedReason = BlockedReason;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Same order as the other upserts: fields first, then IndicateModificationAsync, then
            // the write.
            await IndicateModificationAsync<CsDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsDeviceDataManager.AddModelAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // After AddModelAsync returns, the model is marked as no longer new before it is
                // handed back.
                csModel.IsNew = false;
            }
            else
            {
                // An existing device is written back through UpdateModelAsync with every field
                // replaced, including the three resolved link Ids.
                await CsDeviceDataManager.UpdateModelAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            // The result is returned as ICsModel, so callers need a cast to read device-specific
            // fields.
            return csModel;
        }
        #endregion
        
        #region CsValidationResult
        /// <summary>
        /// Upserts a validation result matched on Code. It links two concepts, its own and the
        /// validating one, both found through CsConceptDataManager. ValidatingId arrives as a Guid
        /// and is stored without any lookup.
        /// </summary>
        public async Task<ICsModel> CsValidationResult_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? ValidatingCsConceptCode, bool IsCompleted, bool ResultIsSuccessful, string? ResultMessage, Guid ValidatingId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            var csModel = await CsValidationResultDataManager.GetModelByCodeAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsValidationResult>(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // CsConceptCode is declared non-nullable here, yet the same empty check applies, so an
            // empty string gives Guid.Empty.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            // Both concept codes go through the same manager and store. Passing the same code for
            // both gives the same Id in CsConceptId and ValidatingCsConceptId.
            var ValidatingCsConceptId = (!string.IsNullOrEmpty(ValidatingCsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ValidatingCsConceptCode)).Id : Guid.Empty;
            
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ValidatingCsConceptId = ValidatingCsConceptId;
            // IsCompleted and ResultIsSuccessful are set independently; nothing here derives one
            // from the other. For example, IsCompleted false with ResultIsSuccessful true is
            // stored exactly as passed.
            csModel.IsCompleted = IsCompleted;
            csModel.ResultIsSuccessful = ResultIsSuccessful;
            csModel.ResultMessage = ResultMessage;
            // ValidatingId is copied as passed; no step here checks it against
            // ValidatingCsConceptId.
            csModel.ValidatingId = ValidatingId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Runs after the result fields are final and before the add or update.
            await IndicateModificationAsync<CsValidationResult>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsValidationResultDataManager.AddModelAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // The add path clears IsNew once the insert has returned.
                csModel.IsNew = false;
            }
            else
            {
                // An existing validation result is overwritten in full, including its result
                // message and flags.
                await CsValidationResultDataManager.UpdateModelAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }
        #endregion
        
        #region CsLanguage
        /// <summary>
        /// Upserts a language matched on Code. The concept is its only linked code.
        /// </summary>
        public async Task<ICsModel> CsLanguage_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, string? LanguageName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsDefaultLanguage, bool IsRightToLeftLanguage, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            var csModel = await CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            // A stored language with an empty Id is treated as absent and replaced on the add
            // path.
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsLanguage>(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.LanguageName = LanguageName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // IsDefaultLanguage is written to this record alone, and no other language is touched
            // here, so two records can both be stored with the flag set.
            csModel.IsDefaultLanguage = IsDefaultLanguage;
            csModel.IsRightToLeftLanguage = IsRightToLeftLanguage;
            // IsActive is taken from the argument on every call, so an update can switch a
            // language off or back on.
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Same order as the other upserts: fields first, then IndicateModificationAsync, then
            // the write.
            await IndicateModificationAsync<CsLanguage>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsLanguageDataManager.AddModelAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // IsNew is cleared only here, after the insert.
                csModel.IsNew = false;
            }
            else
            {
                await CsLanguageDataManager.UpdateModelAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }
        #endregion
        
        #region CsCurrency
        /// <summary>
        /// Upserts a currency matched on Code. The concept is its only linked code.
        /// </summary>
        public async Task<ICsModel> CsCurrency_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, string? CurrencyName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? CurrencySymbol, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            var csModel = await CsCurrencyDataManager.GetModelByCodeAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsCurrency>(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // A non-empty CsConceptCode is looked up in CsConcept's default store, not the
            // currency's.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.CurrencyName = CurrencyName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // CurrencySymbol and CurrencyName are plain copies; this method checks neither their
            // length nor their format.
            csModel.CurrencySymbol = CurrencySymbol;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Same order as the other upserts: fields first, then IndicateModificationAsync, then
            // the write.
            await IndicateModificationAsync<CsCurrency>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsCurrencyDataManager.AddModelAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // The add path marks the model as stored by clearing IsNew.
                csModel.IsNew = false;
            }
            else
            {
                // The update path keeps the found record's Id and replaces every other field
                // listed above.
                await CsCurrencyDataManager.UpdateModelAsync(csContext, CsCurrency.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }
        #endregion
        
        #region CsUserType
        /// <summary>
        /// Upserts a user type matched on Code. The concept is its only linked code.
        /// </summary>
        public async Task<ICsModel> CsUserType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? UserTypeName, bool IsSuperAdmin, bool IsUserSelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            var csModel = await CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsUserType>(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // The concept lookup runs after GetNewAsync, so a new user-type model already exists
            // when a lookup is attempted.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.UserTypeName = UserTypeName;
            // IsSuperAdmin and IsUserSelectable are copied as given; nothing here links one to the
            // other.
            csModel.IsSuperAdmin = IsSuperAdmin;
            csModel.IsUserSelectable = IsUserSelectable;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Same order as the other upserts: fields first, then IndicateModificationAsync, then
            // the write.
            await IndicateModificationAsync<CsUserType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsUserTypeDataManager.AddModelAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // IsNew is cleared after the insert so the returned model reads as stored.
                csModel.IsNew = false;
            }
            else
            {
                // An existing user type is updated in its default store with the same container
                // and flag as the add path.
                await CsUserTypeDataManager.UpdateModelAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            return csModel;
        }
        #endregion
        
        #region CsUser
        /// <summary>
        /// This method resolves five linked codes, each against its own data manager and default
        /// store, and each null or empty code becomes Guid.Empty.
        /// </summary>
        public async Task<ICsModel> CsUser_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, string? CsConceptCode, string? CsUserTypeCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string? PrimaryDeviceCode, string? CsUserRegistrationResponseCode, string? FirstName, string? LastName, string? EmailAddress, string? CsLanguageCode, string? Password, bool IsActive, bool IsVerified, int IncorrectUserLoginCount, bool IsLockedOut, bool IsBlocked, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel? parentCsModel, bool createCsDeviceDataRecords)
        {
            // Users are matched on Code alone. EmailAddress plays no part in finding an existing
            // record, so two codes can carry the same address.
            var csModel = await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
            
            var isNew = (csModel == null || csModel.Id == Guid.Empty);
            if (isNew == true)
            {
                csModel = await GetNewAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }
            
            // The five lookups are awaited one at a time, in the order written. The first that
            // throws stops the rest and leaves the model's fields unassigned.
            var CsConceptId = (!string.IsNullOrEmpty(CsConceptCode)) ? (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id : Guid.Empty;
            var CsUserTypeId = (!string.IsNullOrEmpty(CsUserTypeCode)) ? (await CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserTypeCode)).Id : Guid.Empty;
            // The primary device is found through CsDeviceDataManager, the manager
            // CsDevice_AddOrUpdateAsync writes through, so a device stored there earlier is the
            // one matched here.
            var PrimaryCsDeviceId = (!string.IsNullOrEmpty(PrimaryDeviceCode)) ? (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, PrimaryDeviceCode)).Id : Guid.Empty;
            var CsUserRegistrationResponseId = (!string.IsNullOrEmpty(CsUserRegistrationResponseCode)) ? (await CsUserRegistrationResponseDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserRegistrationResponseCode)).Id : Guid.Empty;
            // The language link uses CsLanguageDataManager and CsLanguage's default store, the
            // same manager CsLanguage_AddOrUpdateAsync writes through.
            var CsLanguageId = (!string.IsNullOrEmpty(CsLanguageCode)) ? (await CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsLanguageCode)).Id : Guid.Empty;
            
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.CsUserTypeId = CsUserTypeId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.PrimaryCsDeviceId = PrimaryCsDeviceId;
            csModel.CsUserRegistrationResponseId = CsUserRegistrationResponseId;
            csModel.FirstName = FirstName;
            csModel.LastName = LastName;
            csModel.EmailAddress = EmailAddress;
            csModel.CsLanguageId = CsLanguageId;
            // Password is assigned exactly as passed; this method does not change it.
            csModel.Password = Password;
            csModel.IsActive = IsActive;
            csModel.IsVerified = IsVerified;
            // IncorrectUserLoginCount and IsLockedOut are taken as given, and neither is derived
            // from the other. For example, a count of 0 with IsLockedOut true is stored unchanged.
            csModel.IncorrectUserLoginCount = IncorrectUserLoginCount;
            csModel.IsLockedOut = IsLockedOut;
            csModel.IsBlocked = IsBlocked;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Same order as the other upserts: fields first, then IndicateModificationAsync, then
            // the write.
            await IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);
            if (isNew == true)
            {
                await CsUserDataManager.AddModelAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
                // The add path clears IsNew after the insert returns.
                csModel.IsNew = false;
            }
            else
            {
                // An existing user is written back with every field replaced, including all five
                // resolved link Ids.
                await CsUserDataManager.UpdateModelAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
            }
            // The saved user model is returned as ICsModel, like the other upserts.
            return csModel;
        }
        #endregion
    }
}
