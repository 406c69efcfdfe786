/*
 * Adds or updates records of six kinds by Code. Each method follows the same path. It looks the
 * record up by Code in that type's default database and treats a missing record, or one whose Id
 * is Guid.Empty, as new. A new model is built through GetNewAsync, seeded with the caller's Id and
 * Code. Related records named by code are then resolved to Ids. Every field is overwritten from
 * the arguments before IndicateModificationAsync runs. The model is then added or updated through
 * the type's data manager. All lookups and saves in one call share the caller's connection
 * container, and the saved model is returned.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Helpers
{
  /// <summary>The root CsDataContext helper base class.</summary>
  public abstract partial class CsModelHelperBase : ICsModelHelper
  {
    /// <inheritdoc />
    public async Task<ICsModel> CsUserDevice_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string CsConceptCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string CsUserCode,
      string CsDeviceCode,
      string BlockedReason,
      bool IsBlocked,
      string BlockedByCsUserCode,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsUserDevice csModel = await CsUserDeviceDataManager.GetModelByCodeAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // A stored record whose Id is Guid.Empty counts as absent. For that record a fresh model is
      // built and added instead of the stored one being updated. Matching is by Code only, so the
      // Id argument never selects an existing record.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsUserDevice>(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);
      // Each foreign key follows one rule. A null or empty code gives Guid.Empty with no lookup. A
      // non-empty code with no stored match makes reading .Id on a null result throw. All four
      // lookups run before any field is assigned, so that failure leaves the model unchanged.
      Guid CsUserId = ((string.IsNullOrEmpty(CsUserCode)) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserCode)).Id);
      // The device is looked up in CsDevice's own default database, not in the
      // PersistenceCsDatabaseEnum argument, which is only stored on the model.
      Guid CsDeviceId = ((string.IsNullOrEmpty(CsDeviceCode)) ? Guid.Empty : (await CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDeviceCode)).Id);
      // This uses the same user lookup as CsUserCode, so both may name the same user. Each code
      // still costs its own awaited lookup.
      Guid BlockedByCsUserId = ((string.IsNullOrEmpty(BlockedByCsUserCode)) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, BlockedByCsUserCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // From here on every field is written from the arguments, whether the record is new or was
      // found. A caller updating a record must pass the stored values for anything meant to stay
      // unchanged.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      // On an update, an empty CsConceptCode stores Guid.Empty and so clears any concept the
      // record had.
      csModel.CsConceptId = CsConceptId;
      // This value is only stored. The lookups and the save in this method use
      // CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum instead.
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.CsUserId = CsUserId;
      csModel.CsDeviceId = CsDeviceId;
      csModel.BlockedReason = BlockedReason;
      // IsBlocked, BlockedReason and BlockedByCsUserId are stored as given, and this method does
      // not check that they agree. For example, IsBlocked false with a non-empty reason is saved
      // unchanged.
      csModel.IsBlocked = IsBlocked;
      csModel.BlockedByCsUserId = BlockedByCsUserId;
      // Both timestamps come from the caller, including CreationDateTimeUTC on an existing record.
      // This method never stamps the current time itself.
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsUserDevice> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // Only the new path adds. createCsDeviceDataRecords is passed through unchanged to the
        // data manager on both the add and the update path.
        await CsUserDeviceDataManager.AddModelAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // The flag is cleared only after AddModelAsync returns, so a thrown add leaves the model
        // marked as new. The update path never touches IsNew.
        csModel.IsNew = false;
      }
      else await CsUserDeviceDataManager.UpdateModelAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }






    /// <inheritdoc />
    public async Task<ICsModel> CsApp_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string AppName,
      string CsConceptCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string BaseCsLanguageCode,
      string VersionName,
      decimal VersionNumber,
      bool IsAppOfflineModeAllowed,
      bool IsAppActive,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsApp csModel = await CsAppDataManager.GetModelByCodeAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // Same presence rule as the other methods: null or an empty Id means the app is added under
      // the caller's Id.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsApp>(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);
      // A null or empty BaseCsLanguageCode stores Guid.Empty. A non-empty code must name a saved
      // language, or reading .Id throws before any field is set.
      Guid BaseCsLanguageId = ((string.IsNullOrEmpty(BaseCsLanguageCode)) ? Guid.Empty : (await CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, BaseCsLanguageCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // Every field below is overwritten, including both timestamps, whether the app is new or was
      // found by Code.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.AppName = AppName;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.BaseCsLanguageId = BaseCsLanguageId;
      csModel.VersionName = VersionName;
      // VersionNumber is stored as given and is not compared with the stored value. For example,
      // 2.0 passed for a record holding 3.1 replaces it.
      csModel.VersionNumber = VersionNumber;
      csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
      // IsAppOfflineModeAllowed and IsAppActive are set independently. Neither is derived from the
      // other.
      csModel.IsAppActive = IsAppActive;
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsApp> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // The add goes to the app's default database, not to the PersistenceCsDatabaseEnum value
        // just stored on the model.
        await CsAppDataManager.AddModelAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // Stays true if AddModelAsync throws.
        csModel.IsNew = false;
      }
      else await CsAppDataManager.UpdateModelAsync(csContext, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }






    /// <inheritdoc />
    public async Task<ICsModel> CsUserLoginRequest_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string CsConceptCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string CsDataRegionCode,
      string EmailAddress,
      string Password,
      Guid MfaCsUserLoginRequestId,
      bool IsResponseRemembered,
      bool IsPartOfCs,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsUserLoginRequest csModel = await CsUserLoginRequestDataManager.GetModelByCodeAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // Login requests are matched by Code alone. Two calls with the same Code update one record,
      // and the second call's Id argument is ignored.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsUserLoginRequest>(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);
      // The data region must already be saved under this code when the code is not null or empty.
      // Otherwise reading .Id on a null result throws.
      Guid CsDataRegionId = ((string.IsNullOrEmpty(CsDataRegionCode)) ? Guid.Empty : (await CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataRegionCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // All fields are overwritten from the arguments. A found record keeps only its stored Id.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.CsDataRegionId = CsDataRegionId;
      csModel.EmailAddress = EmailAddress;
      // The password is assigned exactly as passed. This method applies no transformation to it.
      csModel.Password = Password;
      // MfaCsUserLoginRequestId arrives as a Guid, not a code, so it is stored without any lookup.
      // It is not checked against saved login requests here.
      csModel.MfaCsUserLoginRequestId = MfaCsUserLoginRequestId;
      csModel.IsResponseRemembered = IsResponseRemembered;
      csModel.IsPartOfCs = IsPartOfCs;
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      // Both timestamps come from the caller on both paths.
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsUserLoginRequest> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // Adds only when isNew. A record found by Code goes to UpdateModelAsync in the else
        // branch.
        await CsUserLoginRequestDataManager.AddModelAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // Cleared only after the add returns. It stays true if AddModelAsync throws.
        csModel.IsNew = false;
      }
      else await CsUserLoginRequestDataManager.UpdateModelAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }






    /// <inheritdoc />
    public async Task<ICsModel> CsUserRegistrationRequest_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string CsConceptCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string CsDataRegionCode,
      string WorkspaceName,
      string FirstName,
      string LastName,
      string EmailAddress,
      string Password,
      string PasswordConfirm,
      string CsLanguageCode,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsUserRegistrationRequest csModel = await CsUserRegistrationRequestDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // A null result or a Guid.Empty Id both lead to a new registration request built by
      // GetNewAsync.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsUserRegistrationRequest>(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);
      // The three lookups here run one after another, each awaited on the shared container. The
      // first failing code stops the method before any field is written.
      Guid CsDataRegionId = ((string.IsNullOrEmpty(CsDataRegionCode)) ? Guid.Empty : (await CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataRegionCode)).Id);
      // A null or empty CsLanguageCode stores Guid.Empty. A non-empty code must name a saved
      // language.
      Guid CsLanguageId = ((string.IsNullOrEmpty(CsLanguageCode)) ? Guid.Empty : (await CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsLanguageCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // Every field below is overwritten, so a caller updating a request must resend all values.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.CsDataRegionId = CsDataRegionId;
      csModel.WorkspaceName = WorkspaceName;
      csModel.FirstName = FirstName;
      csModel.LastName = LastName;
      csModel.EmailAddress = EmailAddress;
      // Password and PasswordConfirm are stored side by side. This method does not compare them,
      // so differing values are saved as given.
      csModel.Password = Password;
      csModel.PasswordConfirm = PasswordConfirm;
      // This holds the Id resolved from CsLanguageCode above, not the code itself.
      csModel.CsLanguageId = CsLanguageId;
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      // The caller supplies both timestamps. Nothing here sets them from the clock.
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsUserRegistrationRequest> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // createCsDeviceDataRecords is passed straight through to the data manager.
        await CsUserRegistrationRequestDataManager.AddModelAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // Stays true if AddModelAsync throws.
        csModel.IsNew = false;
      }
      else await CsUserRegistrationRequestDataManager.UpdateModelAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }






    /// <inheritdoc />
    public async Task<ICsModel> CsAppStyleProvider_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string CsConceptCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string AppStyleProviderClassName,
      string AppStyleProviderName,
      bool IsActive,
      bool IsDefault,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsAppStyleProvider csModel = await CsAppStyleProviderDataManager.GetModelByCodeAsync(csContext, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // The style provider has only one foreign key code, the concept, so this method does one
      // related lookup besides its own.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsAppStyleProvider>(csContext, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // Fields are overwritten on both the new and the found path.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.CsConceptId = CsConceptId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.AppStyleProviderClassName = AppStyleProviderClassName;
      csModel.AppStyleProviderName = AppStyleProviderName;
      // IsActive and IsDefault are stored for this record only. This method does not clear
      // IsDefault on any other style provider, so several records can hold true.
      csModel.IsActive = IsActive;
      csModel.IsDefault = IsDefault;
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      // Both timestamps come from the arguments.
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsAppStyleProvider> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // Adds only on the new path, in the type's default database.
        await CsAppStyleProviderDataManager.AddModelAsync(csContext, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // Stays true if AddModelAsync throws.
        csModel.IsNew = false;
      }
      else await CsAppStyleProviderDataManager.UpdateModelAsync(csContext, CsAppStyleProvider.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }






    /// <inheritdoc />
    public async Task<ICsModel> CsUserLoginResponse_AddOrUpdateAsync(
      ICsContext csContext,
      ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
      Guid Id,
      string Code,
      string IntegrationCode,
      string CsConceptCode,
      string CsUserLoginRequestCode,
      CsDatabaseEnum PersistenceCsDatabaseEnum,
      string CsDataRegionCode,
      string CsUserCode,
      bool IsUserLoginSuccessful,
      string LoginMessage,
      DateTime CreationDateTimeUTC,
      DateTime LastModifiedDateTimeUTC,
      ICsModel parentCsModel,
      bool createCsDeviceDataRecords)
    {
      // Get existing model if there is one.
      ICsUserLoginResponse csModel = await CsUserLoginResponseDataManager.GetModelByCodeAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, Code);
      // A response is matched by its own Code, not by the login request it answers.
      bool isNew = ((csModel == null) || (csModel.Id == Guid.Empty));

      // If the model does not yet exist, make a new one.
      if (isNew) csModel = await GetNewAsync<CsUserLoginResponse>(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, existingCsPersistenceConnectionWrappersContainer, Id, Code);

      // Process properties that are foreign key codes.
      Guid CsConceptId = ((string.IsNullOrEmpty(CsConceptCode)) ? Guid.Empty : (await CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id);
      // The login request named here must be saved before this response, for example by
      // CsUserLoginRequest_AddOrUpdateAsync. Otherwise reading .Id on a null result throws.
      Guid CsUserLoginRequestId = ((string.IsNullOrEmpty(CsUserLoginRequestCode)) ? Guid.Empty : (await CsUserLoginRequestDataManager.GetModelByCodeAsync(csContext, CsUserLoginRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserLoginRequestCode)).Id);
      // A null or empty region code stores Guid.Empty. A non-empty one must already exist.
      Guid CsDataRegionId = ((string.IsNullOrEmpty(CsDataRegionCode)) ? Guid.Empty : (await CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsDataRegionCode)).Id);
      // Passing a null or empty CsUserCode stores the response with CsUserId set to Guid.Empty.
      Guid CsUserId = ((string.IsNullOrEmpty(CsUserCode)) ? Guid.Empty : (await CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsUserCode)).Id);

      // Set the values into the model.
      if (isNew) csModel.Id = Id;
      // Every field is written from the arguments. A found response keeps its stored Id only.
      csModel.Code = Code;
      csModel.IntegrationCode = IntegrationCode;
      csModel.CsConceptId = CsConceptId;
      // This stores the Id resolved from CsUserLoginRequestCode. An empty code clears any link on
      // update.
      csModel.CsUserLoginRequestId = CsUserLoginRequestId;
      csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
      csModel.CsDataRegionId = CsDataRegionId;
      csModel.CsUserId = CsUserId;
      // IsUserLoginSuccessful is stored as given. It is not checked against whether CsUserId is
      // Guid.Empty.
      csModel.IsUserLoginSuccessful = IsUserLoginSuccessful;
      // LoginMessage is stored unchanged and may be null.
      csModel.LoginMessage = LoginMessage;
      csModel.CreationDateTimeUTC = CreationDateTimeUTC;
      // Both timestamps come from the caller.
      csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

      // Indicate that the properties are set and should be used later if this is stored to a local db or app memory.
      await IndicateModificationAsync<CsUserLoginResponse> (csContext, existingCsPersistenceConnectionWrappersContainer, csModel);

      // Save this record.
      if (isNew)
      {
        // Adds only when isNew, using the response type's default database.
        await CsUserLoginResponseDataManager.AddModelAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);
        // Stays true if AddModelAsync throws. The update path leaves IsNew as it was.
        csModel.IsNew = false;
      }
      else await CsUserLoginResponseDataManager.UpdateModelAsync(csContext, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csModel, createCsDeviceDataRecords);

      // Return the model.
      return csModel;
    }
  }
}
