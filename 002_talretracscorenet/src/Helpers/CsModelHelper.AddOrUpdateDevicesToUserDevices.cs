namespace talretra.cs.core.net.Helpers
{
    using talretra.cs.core.net.Attributes;
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models;
    using System;
    using System.Collections.Concurrent;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides model creation and modification functionality.
    /// </summary>
    /// <seealso cref="talretra.cs.core.net.Interfaces.ICsModelHelper" />
    public abstract partial class CsModelHelper : ICsModelHelper
    {
        #region Public Methods
        /// <summary>
        /// Adds a new or updates an existing cs device asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="CsPlatformCode">The cs platform code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="DeviceName">Name of the device.</param>
        /// <param name="OperatingSystemName">Name of the operating system.</param>
        /// <param name="OperatingSystemVersionNo">The operating system version no.</param>
        /// <param name="DeviceSignature">The device signature.</param>
        /// <param name="BlockedByCsUserCode">The blocked by cs user code.</param>
        /// <param name="IsBlocked">if set to <c>true</c> [is blocked].</param>
        /// <param name="BlockedReason">The blocked reason.</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsDevice_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string CsPlatformCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string DeviceName,
            string OperatingSystemName,
            string OperatingSystemVersionNo,
            string DeviceSignature,
            string BlockedByCsUserCode,
            bool IsBlocked,
            string BlockedReason,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The record is found by its Code, never by Id, so the code is what decides between
            // adding and updating. The result is cast with "as", so a stored model that is not an
            // ICsDevice comes back as null and takes the add path.
            ICsDevice csModel = (await this.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsDevice;

            // A model with an empty Id counts as not found, the same as null, so a blank
            // placeholder returned by the lookup is replaced by a fresh instance rather than
            // updated.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The fresh instance gets the caller's Id, Code and parent model at creation,
                // before any other field is set below.
                csModel = await GetNewAsync<CsDevice>(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A null platform code stores Guid.Empty. Any non-null code, including an empty
            // string, is looked up in the platform's own default database, and the Id of the
            // result is read directly, so the code must match a stored platform.
            Guid CsPlatformId = (CsPlatformCode == null ? Guid.Empty : (await CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsPlatformCode)).Id);
            // Same rule as the platform: a null code gives Guid.Empty, and any other code must
            // resolve to a stored user.
            Guid BlockedByCsUserId = (BlockedByCsUserCode == null ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, BlockedByCsUserCode)).Id);

            // The Id is set to the caller's value only on the add path. On an update, the record
            // that was found by code keeps its stored identifier.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsPlatformId = CsPlatformId;
            // This value is only stored on the model. The add and update calls below always target
            // CsDevice.DefaultTargetPersistenceCsDatabaseEnum, whatever is passed here.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.DeviceName = DeviceName;
            csModel.OperatingSystemName = OperatingSystemName;
            csModel.OperatingSystemVersionNo = OperatingSystemVersionNo;
            csModel.DeviceSignature = DeviceSignature;
            csModel.BlockedByCsUserId = BlockedByCsUserId;
            csModel.IsBlocked = IsBlocked;
            csModel.BlockedReason = BlockedReason;
            // Both timestamps come from the caller. The creation time of an existing record is not
            // kept; it is replaced by this argument.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The change is marked only after every field is assigned and before the save, so the
            // saved record carries the mark for this state.
            await IndicateModificationAsync<CsDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // createCsDeviceDataRecords is passed straight through, and the default is false,
                // so device data records are only created when the caller asks.
                await CsDeviceDataManager.AddModelAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew is cleared only after the add returns. If the add throws, the flag stays
                // as GetNewAsync left it.
                csModel.IsNew = false;
            }
            else
            {
                // The update path never touches IsNew; an existing model keeps whatever value the
                // lookup gave it.
                await CsDeviceDataManager.UpdateModelAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            // The model is returned as ICsModel, so callers cast it back to ICsDevice to read
            // device fields.
            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs validation result asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="ValidatingCsConceptCode">The validating cs concept code.</param>
        /// <param name="IsCompleted">if set to <c>true</c> [is completed].</param>
        /// <param name="ResultIsSuccessful">if set to <c>true</c> [result is successful].</param>
        /// <param name="ResultMessage">The result message.</param>
        /// <param name="ValidatingId">The validating identifier.</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsValidationResult_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string ValidatingCsConceptCode,
            bool IsCompleted,
            bool ResultIsSuccessful,
            string ResultMessage,
            Guid ValidatingId,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The code is the key here too. A stored model that is not an ICsValidationResult is
            // cast to null and handled as new.
            ICsValidationResult csModel = (await this.CsValidationResultDataManager.GetModelByCodeAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsValidationResult;

            // An empty Id is treated like a missing record, so it leads to an add, not an update.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new validation result is created with the caller's Id and Code and linked to
                // parentCsModel, which may be null.
                csModel = await GetNewAsync<CsValidationResult>(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Only the concept is resolved from a code. A null code stores Guid.Empty; any other
            // code must match a stored concept, whose Id is read from the result.
            Guid ValidatingCsConceptId = (ValidatingCsConceptCode == null ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, ValidatingCsConceptCode)).Id);

            // The caller's Id applies only to a new record, not one found by code.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.ValidatingCsConceptId = ValidatingCsConceptId;
            csModel.IsCompleted = IsCompleted;
            csModel.ResultIsSuccessful = ResultIsSuccessful;
            csModel.ResultMessage = ResultMessage;
            // ValidatingId is copied as given and not resolved from any code, so the caller
            // supplies the Id of the validated item directly.
            csModel.ValidatingId = ValidatingId;
            // The creation time is taken from the argument on updates as well, so an existing
            // record's original creation time is replaced.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The mark is applied after all assignments so that it reflects the final field values
            // before saving.
            await IndicateModificationAsync<CsValidationResult>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The save goes to the type's default database, not to the
                // PersistenceCsDatabaseEnum stored on the model.
                await CsValidationResultDataManager.AddModelAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // The flag is reset only once the add has completed without an exception.
                csModel.IsNew = false;
            }
            else
            {
                await CsValidationResultDataManager.UpdateModelAsync(csContext, CsValidationResult.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs language asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="LanguageName">Name of the language.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="IsDefaultLanguage">if set to <c>true</c> [is default language].</param>
        /// <param name="IsRightToLeftLanguage">if set to <c>true</c> [is right to left language].</param>
        /// <param name="IsActive">if set to <c>true</c> [is active].</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsLanguage_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string LanguageName,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            bool IsDefaultLanguage,
            bool IsRightToLeftLanguage,
            bool IsActive,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The lookup is by Code, so two calls with the same code and different Ids touch one
            // record.
            ICsLanguage csModel = (await this.CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsLanguage;

            // Null and an empty Id both count as "not stored yet".
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new language starts from the caller's Id and Code; the same values are
                // assigned again below.
                csModel = await GetNewAsync<CsLanguage>(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // A language has no referenced codes, so no lookups run between creation and
            // assignment.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.LanguageName = LanguageName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // IsDefaultLanguage is stored as given. Nothing here clears the flag on other
            // languages, so more than one language can hold it.
            csModel.IsDefaultLanguage = IsDefaultLanguage;
            csModel.IsRightToLeftLanguage = IsRightToLeftLanguage;
            csModel.IsActive = IsActive;
            // The caller's creation time replaces any stored one on update.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The change is marked before saving so the save includes this modification.
            await IndicateModificationAsync<CsLanguage>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The add always uses CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, whatever
                // PersistenceCsDatabaseEnum holds.
                await CsLanguageDataManager.AddModelAsync(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew becomes false only after a successful add.
                csModel.IsNew = false;
            }
            else
            {
                await CsLanguageDataManager.UpdateModelAsync(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs currency asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="CurrencyName">Name of the currency.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="CurrencySymbol">The currency symbol.</param>
        /// <param name="IsActive">if set to <c>true</c> [is active].</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsCurrency_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string CurrencyName,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CurrencySymbol,
            bool IsActive,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The currency is matched on Code alone; a model of another type casts to null and is
            // treated as new.
            ICsCurrency csModel = (await this.CsCurrencyDataManager.GetModelByCodeAsync(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsCurrency;

            // An empty Id means the record is created rather than updated.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new instance carries the caller's Id, Code and optional parent.
                csModel = await GetNewAsync<CsCurrency>(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // The caller's Id is assigned only to a new currency; one found by code keeps its Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CurrencyName = CurrencyName;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            // The symbol and name are stored as given, with no check for null or empty values.
            csModel.CurrencySymbol = CurrencySymbol;
            csModel.IsActive = IsActive;
            // The creation time from the caller overwrites the stored one on update.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The mark must come after the assignments and before the save.
            await IndicateModificationAsync<CsCurrency>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The save targets the currency's default database.
                await CsCurrencyDataManager.AddModelAsync(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew is reset only when the add returns normally.
                csModel.IsNew = false;
            }
            else
            {
                await CsCurrencyDataManager.UpdateModelAsync(csContext, CsCurrency.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs user type asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="UserTypeName">Name of the user type.</param>
        /// <param name="IsSuperAdmin">if set to <c>true</c> [is super admin].</param>
        /// <param name="IsUserSelectable">if set to <c>true</c> [is user selectable].</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsUserType_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string UserTypeName,
            bool IsSuperAdmin,
            bool IsUserSelectable,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The user type is found by Code; the Id argument plays no part in choosing between
            // add and update.
            ICsUserType csModel = (await this.CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsUserType;

            // A missing model and one with an empty Id are both treated as new.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new user type gets the caller's Id and Code and the optional parent.
                csModel = await GetNewAsync<CsUserType>(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // The caller's Id is written only to a new record, not one found by code.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.UserTypeName = UserTypeName;
            // IsSuperAdmin is stored exactly as passed; nothing here checks it.
            csModel.IsSuperAdmin = IsSuperAdmin;
            csModel.IsUserSelectable = IsUserSelectable;
            // The creation time is replaced on update, not kept from the stored record.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The change is marked before the save so that the save sees it.
            await IndicateModificationAsync<CsUserType>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The type's default database is used for the add, regardless of the passed enum.
                await CsUserTypeDataManager.AddModelAsync(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew is cleared only after a successful add.
                csModel.IsNew = false;
            }
            else
            {
                await CsUserTypeDataManager.UpdateModelAsync(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs user asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="CsUserTypeCode">The cs user type code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="PrimaryDeviceCode">The primary device code.</param>
        /// <param name="CsUserRegistrationResponseCode">The cs user registration response code.</param>
        /// <param name="FirstName">The first name.</param>
        /// <param name="LastName">The last name.</param>
        /// <param name="EmailAddress">The email address.</param>
        /// <param name="CsLanguageCode">The cs language code.</param>
        /// <param name="Password">The password.</param>
        /// <param name="IsActive">if set to <c>true</c> [is active].</param>
        /// <param name="IsVerified">if set to <c>true</c> [is verified].</param>
        /// <param name="IncorrectUserLoginCount">The incorrect user login count.</param>
        /// <param name="IsLockedOut">if set to <c>true</c> [is locked out].</param>
        /// <param name="IsBlocked">if set to <c>true</c> [is blocked].</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsUser_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            string CsUserTypeCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string PrimaryDeviceCode,
            string CsUserRegistrationResponseCode,
            string FirstName,
            string LastName,
            string EmailAddress,
            string CsLanguageCode,
            string Password,
            bool IsActive,
            bool IsVerified,
            int IncorrectUserLoginCount,
            bool IsLockedOut,
            bool IsBlocked,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The user is matched by Code. The same manager resolves BlockedByCsUserCode for
            // devices and user devices, so those codes point at records this method writes.
            ICsUser csModel = (await this.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsUser;

            // An empty Id counts as a missing user.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new user is created with the caller's Id and Code before the references are
                // resolved.
                csModel = await GetNewAsync<CsUser>(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Four references are resolved one after another, each in its own type's default
            // database. For each one, a null code gives Guid.Empty and any other code must match a
            // stored record, because the Id of the result is read directly.
            Guid CsUserTypeId = (CsUserTypeCode == null ? Guid.Empty : (await CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserTypeCode)).Id);
            // The primary device must be stored before a user that names it, so devices are added
            // before users.
            Guid PrimaryCsDeviceId = (PrimaryDeviceCode == null ? Guid.Empty : (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, PrimaryDeviceCode)).Id);
            // The registration response is resolved the same way; a null code leaves it as
            // Guid.Empty.
            Guid CsUserRegistrationResponseId = (CsUserRegistrationResponseCode == null ? Guid.Empty : (await CsUserRegistrationResponseDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationResponse.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserRegistrationResponseCode)).Id);
            // The language must already be stored for a non-null language code.
            Guid CsLanguageId = (CsLanguageCode == null ? Guid.Empty : (await CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsLanguageCode)).Id);

            // The caller's Id applies only to a new user; one found by code keeps its stored Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsUserTypeId = CsUserTypeId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.PrimaryCsDeviceId = PrimaryCsDeviceId;
            csModel.CsUserRegistrationResponseId = CsUserRegistrationResponseId;
            csModel.FirstName = FirstName;
            csModel.LastName = LastName;
            csModel.EmailAddress = EmailAddress;
            csModel.CsLanguageId = CsLanguageId;
            // The password is stored exactly as passed; nothing here transforms it.
            csModel.Password = Password;
            csModel.IsActive = IsActive;
            csModel.IsVerified = IsVerified;
            // The count is stored as given, with no range check, and IsLockedOut is set separately
            // rather than worked out from it.
            csModel.IncorrectUserLoginCount = IncorrectUserLoginCount;
            csModel.IsLockedOut = IsLockedOut;
            csModel.IsBlocked = IsBlocked;
            // The creation time from the caller overwrites the stored value on update.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The mark is applied after all fields and references are set and before the save.
            await IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The save goes to CsUser.DefaultTargetPersistenceCsDatabaseEnum, not the passed
                // enum.
                await CsUserDataManager.AddModelAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew stays set if the add throws.
                csModel.IsNew = false;
            }
            else
            {
                await CsUserDataManager.UpdateModelAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }

        /// <summary>
        /// Adds a new or updates an existing cs user device asynchronous.
        /// </summary>
        /// <param name="csContext">The cs context.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="Code">The code.</param>
        /// <param name="IntegrationCode">The integration code.</param>
        /// <param name="PersistenceCsDatabaseEnum">The persistence cs database enum.</param>
        /// <param name="CsUserCode">The cs user code.</param>
        /// <param name="CsDeviceCode">The cs device code.</param>
        /// <param name="BlockedReason">The blocked reason.</param>
        /// <param name="IsBlocked">if set to <c>true</c> [is blocked].</param>
        /// <param name="BlockedByCsUserCode">The blocked by cs user code.</param>
        /// <param name="CreationDateTimeUTC">The creation date time UTC.</param>
        /// <param name="LastModifiedDateTimeUTC">The last modified date time UTC.</param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer">The existing cs persistence connection wrappers container.</param>
        /// <param name="parentCsModel">The parent cs model.</param>
        /// <param name="createCsDeviceDataRecords">if set to <c>true</c> [create cs device data records].</param>
        /// <returns></returns>
        public async Task<ICsModel> CsUserDevice_AddOrUpdateAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            Guid Id,
            string Code,
            string IntegrationCode,
            CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
            string CsUserCode,
            string CsDeviceCode,
            string BlockedReason,
            bool IsBlocked,
            string BlockedByCsUserCode,
            DateTime CreationDateTimeUTC,
            DateTime LastModifiedDateTimeUTC,
            ICsModel parentCsModel = null,
            bool createCsDeviceDataRecords = false
        )
        {
            // The link is matched by its own Code, not by the user and device pair, so two codes
            // can link the same user and device.
            ICsUserDevice csModel = (await this.CsUserDeviceDataManager.GetModelByCodeAsync(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code)) as ICsUserDevice;

            // A null model or an empty Id leads to a new link.
            bool isNew = csModel == null || csModel.Id == System.Guid.Empty;

            if (isNew)
            {
                // The new link is created with the caller's Id and Code before the user and device
                // are resolved.
                csModel = await GetNewAsync<CsUserDevice>(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);
            }

            // CsUserCode and BlockedByCsUserCode are both resolved through the user manager, so
            // one code used for both gives the same Id. A null code gives Guid.Empty.
            Guid CsUserId = (CsUserCode == null ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserCode)).Id);
            // A non-null device code must match a stored device, so the device and the user must
            // be stored before the link.
            Guid CsDeviceId = (CsDeviceCode == null ? Guid.Empty : (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id);
            // The blocking user is resolved even when IsBlocked is false. A null code stores
            // Guid.Empty.
            Guid BlockedByCsUserId = (BlockedByCsUserCode == null ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, BlockedByCsUserCode)).Id);

            // The caller's Id applies only to a new link; an update keeps the stored Id.
            if (isNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsUserId = CsUserId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.BlockedReason = BlockedReason;
            csModel.IsBlocked = IsBlocked;
            csModel.BlockedByCsUserId = BlockedByCsUserId;            
            // The creation time is overwritten on update as well.
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The change is marked before saving so the save includes it.
            await IndicateModificationAsync<CsUserDevice>(csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

            if (isNew)
            {
                // The add targets the link type's default database, whatever the passed enum
                // holds.
                await CsUserDeviceDataManager.AddModelAsync(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false);

                // IsNew is reset only after the add returns normally.
                csModel.IsNew = false;
            }
            else
            {
                await CsUserDeviceDataManager.UpdateModelAsync(csContext, CsUserDevice.DefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords, false, false);
            }

            return csModel;
        }
        #endregion Public Methods
    }
}
