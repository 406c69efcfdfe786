/*
 * Inserts or updates records of several model types, each matched by its business Code rather than
 * its Id. Each method looks the Code up through that type's data manager. A null result or a
 * record whose Id is Guid.Empty is treated as absent, and GetNew builds a fresh model instead. Any
 * referenced records named by code are then turned into Ids through other data managers, every
 * argument is copied onto the model, IndicateModification is called, and AddModel or UpdateModel
 * finishes the write on the same manager. All calls inside a method share the context and
 * connection-wrappers container it was given, and the Id written for a referenced code is whatever
 * the matching manager holds for that code when the call runs.
 */
using System;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using static talretra.cs.core.net.Enums.CSEnums;



namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper : ICSModelHelper
    {
        /// <summary>
        /// One data manager per model type. Each AddOrUpdate method below uses the manager of its
        /// own type for both the lookup and the write, and uses the managers of referenced types to
        /// turn codes into Ids. Being get-only, these are assigned only at construction.
        /// </summary>
        public ICSDataManagerT<CSDataRegion> CSDataRegionDataManager { get; }
        public ICSDataManagerT<CSDevice> CSDeviceDataManager { get; }
        public ICSDataManagerT<CSLanguage> CSLanguageDataManager { get; }
        public ICSDataManagerT<CSUserType> CSUserTypeDataManager { get; }
        public ICSDataManagerT<CSUser> CSUserDataManager { get; }
        public ICSDataManagerT<CSUserDevice> CSUserDeviceDataManager { get; }
        public ICSDataManagerT<CSApp> CSAppDataManager { get; }
        public ICSDataManagerT<CSUserLoginRequest> CSUserLoginRequestDataManager { get; }
        public ICSDataManagerT<CSUserRegistrationRequest> CSUserRegistrationRequestDataManager { get; }
        public ICSDataManagerT<CSAppStyleProvider> CSAppStyleProviderDataManager { get; }
        /// <summary>
        /// The CSDataRegion, CSDevice and CSUserRegistrationResponse managers are only read in this
        /// file, to resolve codes into Ids. The other eight are also written through AddModel or
        /// UpdateModel.
        /// </summary>
        public ICSDataManagerT<CSUserRegistrationResponse> CSUserRegistrationResponseDataManager { get; }

        
        /// <summary>
        /// Inserts or updates the language whose Code matches Code and returns that model. Every
        /// listed field is copied from the arguments on both paths, so an update replaces all of
        /// them, CreationDateTimeUTC included, with the caller's values.
        /// </summary>
        public ICSLanguage CSLanguage_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string LanguageName, CSDatabaseEnum PersistenceCSDatabaseEnum, bool IsDefaultLanguage, bool IsRightToLeftLanguage, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            // The lookup is by Code alone, so Code decides between add and update. The Id argument
            // plays no part in that decision.
            var csModel = CSLanguageDataManager.GetModelByCode(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            // Despite the name, true means an existing record was found. A null result and a
            // record whose Id is Guid.Empty both count as absent. Example: a lookup returning an
            // object with Id Guid.Empty gives false, so that object is discarded, GetNew builds a
            // new one and the AddModel branch runs.
            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            // GetNew receives Id and Code so the new model starts with them. parentCSModel is used
            // only on this path, so it has no effect when the record already exists.
            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSLanguage>(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            // Id is written only to a new record; an existing record found by Code keeps its
            // stored Id whatever Id the caller passes.
            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.LanguageName = LanguageName;
            // This value is only recorded on the model. The lookup and the write in this method
            // both target CSLanguage.DefaultTargetPersistenceCSDatabaseEnum instead.
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.IsDefaultLanguage = IsDefaultLanguage;
            csModel.IsRightToLeftLanguage = IsRightToLeftLanguage;
            csModel.IsActive = IsActive;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            // Called after every field is set and before the add or update, on both paths, so it
            // receives the model with its final values.
            IndicateModification<CSLanguage>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            // New models go through AddModel and existing ones through UpdateModel. Both use the
            // same manager, default database and container as the lookup, and
            // createCSDeviceDataRecords is forwarded unchanged to whichever call runs.
            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSLanguageDataManager.AddModel(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                // Reset only after AddModel returns, so the returned model no longer reports
                // itself as new. There is no try/catch, so if AddModel throws this line is skipped
                // and the exception reaches the caller.
                csModel.IsNew = false;
            }
            else
                CSLanguageDataManager.UpdateModel(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            
            // Returns the same instance that was written. For an update this is the object
            // GetModelByCode returned, now carrying the caller's values.
            return csModel;
        }

        /// <summary>
        /// Follows the same Code-keyed add-or-update sequence as CSLanguage_AddOrUpdate. User types
        /// reference no other record, so the only lookup is of the user type itself.
        /// </summary>
        public ICSUserType CSUserType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string UserTypeName, bool IsSuperAdmin, bool IsUserSelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            // Matched in CSUserType.DefaultTargetPersistenceCSDatabaseEnum. The
            // PersistenceCSDatabaseEnum argument is only copied onto the model.
            var csModel = CSUserTypeDataManager.GetModelByCode(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSUserType>(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.UserTypeName = UserTypeName;
            // The flags are overwritten on update like every other field. Passing false for
            // IsSuperAdmin clears a flag that was stored as true.
            csModel.IsSuperAdmin = IsSuperAdmin;
            csModel.IsUserSelectable = IsUserSelectable;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSUserType>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSUserTypeDataManager.AddModel(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSUserTypeDataManager.UpdateModel(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            
            return csModel;

        }

        /// <summary>
        /// Adds or updates a user keyed by Code. Four of its arguments are codes of other records
        /// (user type, primary device, registration response and language), which are turned into
        /// Ids before the fields are copied. The remaining arguments are stored exactly as given.
        /// </summary>
        public ICSUser CSUser_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserTypeCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string PrimaryDeviceCode, string CSUserRegistrationResponseCode, string FirstName, string LastName, string EmailAddress, string CSLanguageCode, string Password, bool IsActive, bool IsVerified, int IncorrectUserLoginCount, bool IsLockedOut, bool IsBlocked, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSUser>(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);


            // A null code gives Guid.Empty without any lookup. Any other string, including an
            // empty one, is looked up and the matched record's Id is used. On update this
            // overwrites the stored link, so passing null for CSUserTypeCode sets CSUserTypeId to
            // Guid.Empty on an existing user.
            var csUserTypeId = CSUserTypeCode != null ? CSUserTypeDataManager.GetModelByCode(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserTypeCode).Id : Guid.Empty;
            // Devices are only read in this file. The Id stored is whatever CSDeviceDataManager
            // holds for PrimaryDeviceCode at this moment.
            var primaryCSDeviceId = PrimaryDeviceCode != null ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, PrimaryDeviceCode).Id : Guid.Empty;
            var csUserRegistrationResponseId = CSUserRegistrationResponseCode != null ? CSUserRegistrationResponseDataManager.GetModelByCode(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserRegistrationResponseCode).Id : Guid.Empty;
            // These four lookups run on every call, for new and existing users alike. They all use
            // the same context and container as the user lookup.
            var csLanguageIdId = CSLanguageCode != null ? CSLanguageDataManager.GetModelByCode(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSLanguageCode).Id : Guid.Empty;


            
            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CSUserTypeId = csUserTypeId;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.PrimaryCSDeviceId = primaryCSDeviceId;
            csModel.CSUserRegistrationResponseId = csUserRegistrationResponseId;
            csModel.FirstName = FirstName;
            csModel.LastName = LastName;
            csModel.EmailAddress = EmailAddress;
            csModel.CSLanguageId = csLanguageIdId;
            // Password is copied exactly as received; this method does not transform it.
            csModel.Password = Password;
            csModel.IsActive = IsActive;
            csModel.IsVerified = IsVerified;
            // IncorrectUserLoginCount, IsLockedOut and IsBlocked are each taken from the
            // arguments, not derived from one another. A count of 5 passed with IsLockedOut false
            // is stored exactly that way.
            csModel.IncorrectUserLoginCount = IncorrectUserLoginCount;
            csModel.IsLockedOut = IsLockedOut;
            csModel.IsBlocked = IsBlocked;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSUser>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSUserDataManager.AddModel(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSUserDataManager.UpdateModel(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            

            return csModel;
        }

        /// <summary>
        /// Adds or updates the link between a user and a device, keyed by its own Code. It resolves
        /// three codes: the user, the device and the blocking user. The first and third both go
        /// through CSUserDataManager.
        /// </summary>
        public ICSUserDevice CSUserDevice_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSUserCode, string CSDeviceCode, string BlockedReason, bool IsBlocked, string BlockedByCSUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSUserDeviceDataManager.GetModelByCode(csContext, CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSUserDevice>(csContext, CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);


            // Each null code becomes Guid.Empty, so a user-device record can be stored with either
            // end, or both, set to Guid.Empty.
            var csUserId = CSUserCode != null ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserCode).Id : Guid.Empty;
            var csDeviceId = CSDeviceCode != null ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCode).Id : Guid.Empty;
            // A null BlockedByCSUserCode stores Guid.Empty in BlockedByCSUserId whatever IsBlocked
            // says. This method does not check the two values against each other.
            var blockedByCSUserId = BlockedByCSUserCode != null ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, BlockedByCSUserCode).Id : Guid.Empty;



            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.CSUserId = csUserId;
            csModel.CSDeviceId = csDeviceId;
            // BlockedReason is replaced by whatever is passed, null included, and is not tied to
            // IsBlocked. Unblocking with IsBlocked false therefore keeps a reason only if the
            // caller passes one again.
            csModel.BlockedReason = BlockedReason;
            csModel.IsBlocked = IsBlocked;
            csModel.BlockedByCSUserId = blockedByCSUserId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSUserDevice>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSUserDeviceDataManager.AddModel(csContext, CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSUserDeviceDataManager.UpdateModel(csContext, CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);


            return csModel;
        }

        /// <summary>
        /// Adds or updates an app keyed by Code. Its one reference, BaseCSLanguageCode, is turned
        /// into a language Id through CSLanguageDataManager before the fields are copied.
        /// </summary>
        public ICSApp CSApp_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AppName, CSDatabaseEnum PersistenceCSDatabaseEnum, string BaseCSLanguageCode, string VersionName, decimal VersionNumber, bool IsAppOfflineModeAllowed, bool IsAppActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSAppDataManager.GetModelByCode(csContext, CSApp.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSApp>(csContext, CSApp.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);


            // A null BaseCSLanguageCode gives Guid.Empty, which on update replaces any base
            // language stored earlier.
            var csLanguageId = BaseCSLanguageCode != null ? CSLanguageDataManager.GetModelByCode(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, BaseCSLanguageCode).Id : Guid.Empty;



            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.AppName = AppName;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.BaseCSLanguageId = csLanguageId;
            
            csModel.VersionName = VersionName;
            // VersionNumber is stored as the decimal given, separately from VersionName, and
            // neither is derived from the other. VersionName "2.1" with VersionNumber 3 is stored
            // as is.
            csModel.VersionNumber = VersionNumber;
            csModel.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            csModel.IsAppActive = IsAppActive;
            
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSApp>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSAppDataManager.AddModel(csContext, CSApp.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSAppDataManager.UpdateModel(csContext, CSApp.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            

            return csModel;
        }

        /// <summary>
        /// Adds or updates a login request keyed by Code. Only the data region arrives as a code
        /// and is resolved. MFACSUserLoginRequestId arrives as a Guid and is stored directly, with
        /// no lookup of a record with that Id.
        /// </summary>
        public ICSUserLoginRequest CSUserLoginRequest_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string EmailAddress, string Password, Guid MFACSUserLoginRequestId, bool IsResponseRemembered, bool IsPartOfCS, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSUserLoginRequestDataManager.GetModelByCode(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSUserLoginRequest>(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);


            // The region lookup uses CSDataRegion's own default database, independent of the
            // PersistenceCSDatabaseEnum argument.
            var csDataRegionId = CSDataRegionCode != null ? CSDataRegionDataManager.GetModelByCode(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDataRegionCode).Id : Guid.Empty;
            

            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.CSDataRegionId = csDataRegionId;
            csModel.EmailAddress = EmailAddress;
            csModel.Password = Password;
            // A Guid.Empty here is stored as Guid.Empty, the same value the code-based references
            // in this file use when a code is null.
            csModel.MFACSUserLoginRequestId = MFACSUserLoginRequestId;
            csModel.IsResponseRemembered = IsResponseRemembered;
            csModel.IsPartOfCS = IsPartOfCS;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSUserLoginRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSUserLoginRequestDataManager.AddModel(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSUserLoginRequestDataManager.UpdateModel(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);


            return csModel;
        }

        /// <summary>
        /// Adds or updates a registration request keyed by Code, resolving its data-region and
        /// language codes to Ids. Password and PasswordConfirm are both stored as given, and this
        /// method does not compare them.
        /// </summary>
        public ICSUserRegistrationRequest CSUserRegistrationRequest_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string WorkspaceName, string FirstName, string LastName, string EmailAddress, string Password, string PasswordConfirm, string CSLanguageCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSUserRegistrationRequestDataManager.GetModelByCode(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSUserRegistrationRequest>(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            var csDataRegionId = CSDataRegionCode != null ? CSDataRegionDataManager.GetModelByCode(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDataRegionCode).Id : Guid.Empty;
            // Resolved after the request lookup and GetNew, but before any field is set. The order
            // of these two lookups does not affect the result, since each depends only on its own
            // code.
            var csLanguageId = CSLanguageCode != null ? CSLanguageDataManager.GetModelByCode(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSLanguageCode).Id : Guid.Empty;

            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.CSDataRegionId = csDataRegionId;
            csModel.WorkspaceName = WorkspaceName;
            csModel.FirstName = FirstName;
            csModel.LastName = LastName;
            csModel.EmailAddress = EmailAddress;
            csModel.Password = Password;
            csModel.PasswordConfirm = PasswordConfirm;
            csModel.CSLanguageId = csLanguageId;
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSUserRegistrationRequest>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSUserRegistrationRequestDataManager.AddModel(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSUserRegistrationRequestDataManager.UpdateModel(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            

            return csModel;
        }

        /// <summary>
        /// Adds or updates an app style provider keyed by Code. It references no other record, so
        /// the only lookup is of the provider itself.
        /// </summary>
        public ICSAppStyleProvider CSAppStyleProvider_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string AppStyleProviderClassName, string AppStyleProviderName, bool IsActive, bool IsDefault, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
        {
            var csModel = CSAppStyleProviderDataManager.GetModelByCode(csContext, CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            var wasModelUpdatedElseIfModelIsNew = !(csModel == null || csModel.Id == Guid.Empty);

            if (!wasModelUpdatedElseIfModelIsNew)
                csModel = GetNew<CSAppStyleProvider>(csContext, CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);


            if (!wasModelUpdatedElseIfModelIsNew) csModel.Id = Id;
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            csModel.AppStyleProviderClassName = AppStyleProviderClassName;
            csModel.AppStyleProviderName = AppStyleProviderName;
            csModel.IsActive = IsActive;
            // This method sets IsDefault on this provider only and reads no other provider.
            csModel.IsDefault = IsDefault;
            
            csModel.CreationDateTimeUTC = CreationDateTimeUTC;
            csModel.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
            
            IndicateModification<CSAppStyleProvider>(csContext, existingCSPersistenceConnectionWrappersContainer, csModel);

            if (!wasModelUpdatedElseIfModelIsNew)
            {
                CSAppStyleProviderDataManager.AddModel(csContext, CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false);

                csModel.IsNew = false;
            }
            else
                CSAppStyleProviderDataManager.UpdateModel(csContext, CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csModel, createCSDeviceDataRecords, false, false);
            

            // Returned as ICSAppStyleProvider. For a new provider, IsNew has already been reset to
            // false above.
            return csModel;
        }
        
        
    }
}
