/*
 * Declares one service contract for 44 model types. For each type it gives a typed data manager
 * property, an AddOrUpdate method that takes every field as its own argument, and a GetNew method
 * that takes only an Id and a Code. All three groups list the types in the same order. Generic
 * helpers beside them check unique constraints, turn a model into device add, change and delete
 * records, and prepare persistence tables for a target database. Only signatures appear, so each
 * implementation decides results, side effects and failure behaviour. Most members take the same
 * ICSContext and persistence connection container as their leading arguments.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;

using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// The members have no bodies and the generic methods have no constraints, so every
    /// implementing class must supply every property and method listed here. Adding a model type
    /// means adding a property, an AddOrUpdate and a GetNew both here and in each implementation,
    /// or compilation fails.
    /// </summary>
    public interface ICSModelHelper
    {
        /// <summary>
        /// Each property is get-only, so callers can read a manager through this interface but
        /// cannot replace it. The type argument is the concrete model class, such as CSConcept. The
        /// matching AddOrUpdate and GetNew methods return the interface, such as ICSConcept, so a
        /// result held as ICSConcept must be cast before it can be used where CSConcept is
        /// required.
        /// </summary>
        ICSDataManagerT<CSConcept> CSConceptDataManager { get; }
        ICSDataManagerT<CSAction> CSActionDataManager { get; }
        ICSDataManagerT<CSConceptAspectType> CSConceptAspectTypeDataManager { get; }
        ICSDataManagerT<CSPlatformType> CSPlatformTypeDataManager { get; }
        ICSDataManagerT<CSDataRegion> CSDataRegionDataManager { get; }
        /// <summary>
        /// CSVersionMigration is the only model type outside the device data group whose
        /// AddOrUpdate also takes a TargetCSDatabaseEnum next to its PersistenceCSDatabaseEnum.
        /// </summary>
        ICSDataManagerT<CSVersionMigration> CSVersionMigrationDataManager { get; }
        ICSDataManagerT<CSPlatform> CSPlatformDataManager { get; }
        ICSDataManagerT<CSConceptAspect> CSConceptAspectDataManager { get; }
        ICSDataManagerT<CSLocationSource> CSLocationSourceDataManager { get; }
        ICSDataManagerT<CSDevice> CSDeviceDataManager { get; }
        ICSDataManagerT<CSValidationResult> CSValidationResultDataManager { get; }
        ICSDataManagerT<CSLanguage> CSLanguageDataManager { get; }
        ICSDataManagerT<CSUserType> CSUserTypeDataManager { get; }
        /// <summary>
        /// The user-related managers below appear in the same sequence in the AddOrUpdate and
        /// GetNew groups. A maintainer can therefore find a type's three members at the same
        /// position in each list.
        /// </summary>
        ICSDataManagerT<CSUser> CSUserDataManager { get; }
        ICSDataManagerT<CSUserDevice> CSUserDeviceDataManager { get; }
        ICSDataManagerT<CSApp> CSAppDataManager { get; }
        /// <summary>
        /// Login and registration requests and responses each have their own manager. Their
        /// AddOrUpdate methods link a response to its request by a string code, such as
        /// CSUserLoginRequestCode, not by an object reference.
        /// </summary>
        ICSDataManagerT<CSUserLoginRequest> CSUserLoginRequestDataManager { get; }
        ICSDataManagerT<CSUserRegistrationRequest> CSUserRegistrationRequestDataManager { get; }
        ICSDataManagerT<CSAppStyleProvider> CSAppStyleProviderDataManager { get; }
        ICSDataManagerT<CSUserLoginResponse> CSUserLoginResponseDataManager { get; }
        ICSDataManagerT<CSUserRegistrationResponse> CSUserRegistrationResponseDataManager { get; }
        ICSDataManagerT<CSView> CSViewDataManager { get; }
        ICSDataManagerT<CSViewSection> CSViewSectionDataManager { get; }
        ICSDataManagerT<CSViewSectionCSAction> CSViewSectionCSActionDataManager { get; }
        ICSDataManagerT<CSViewSectionAspect> CSViewSectionAspectDataManager { get; }
        ICSDataManagerT<CSWorkspace> CSWorkspaceDataManager { get; }
        ICSDataManagerT<CSWorkspaceCSUser> CSWorkspaceCSUserDataManager { get; }
        ICSDataManagerT<CSWorkspaceCSUserContext> CSWorkspaceCSUserContextDataManager { get; }
        /// <summary>
        /// The device data managers from here through the sync response item cover the records
        /// whose AddOrUpdate methods take a TargetCSDatabaseEnum, a CSDeviceCode and workspace and
        /// user filter codes as well as the persistence enum.
        /// </summary>
        ICSDataManagerT<CSDeviceDataAdd> CSDeviceDataAddDataManager { get; }
        ICSDataManagerT<CSDeviceDataChange> CSDeviceDataChangeDataManager { get; }
        ICSDataManagerT<CSDeviceDataChangeAspect> CSDeviceDataChangeAspectDataManager { get; }
        ICSDataManagerT<CSDeviceDataDelete> CSDeviceDataDeleteDataManager { get; }
        ICSDataManagerT<CSDeviceDataSyncRequest> CSDeviceDataSyncRequestDataManager { get; }
        ICSDataManagerT<CSDeviceDataSyncResponse> CSDeviceDataSyncResponseDataManager { get; }
        ICSDataManagerT<CSDeviceDataSyncResponseItem> CSDeviceDataSyncResponseItemDataManager { get; }
        ICSDataManagerT<CSHome> CSHomeDataManager { get; }
        ICSDataManagerT<CSLicence> CSLicenceDataManager { get; }
        ICSDataManagerT<CSWarmer> CSWarmerDataManager { get; }
        ICSDataManagerT<CSDataSourceProviderType> CSDataSourceProviderTypeDataManager { get; }
        ICSDataManagerT<CSDataSourceProvider> CSDataSourceProviderDataManager { get; }
        /// <summary>
        /// Role types, roles, members and role-to-concept-action grants close the list. The last of
        /// these has no further entries after it in any of the three groups.
        /// </summary>
        ICSDataManagerT<CSRoleType> CSRoleTypeDataManager { get; }
        ICSDataManagerT<CSRole> CSRoleDataManager { get; }
        ICSDataManagerT<CSRoleMember> CSRoleMemberDataManager { get; }
        ICSDataManagerT<CSRoleCSConceptCSAction> CSRoleCSConceptCSActionDataManager { get; }

        /// <summary>
        /// Returns only a Boolean, so a caller learns success or failure but no reason from the
        /// signature. The same three leading arguments (context, database enum, connection
        /// container) recur on the generic helpers below.
        /// </summary>
        Boolean Init(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer); 
        /// <summary>
        /// T appears in no parameter, so C# cannot infer it and every call must name it, as in
        /// CheckIfModelViolatesUniqueConstraints&lt;CSUser&gt;(...). The aspects to compare arrive
        /// as a List&lt;ICSDataQueryAspect&gt; beside the model. The signature says nothing about a
        /// null or empty list, so that case is left to the implementation.
        /// </summary>
        Boolean CheckIfModelViolatesUniqueConstraints<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, List<ICSDataQueryAspect> csDataQueryAspects);
        /// <summary>
        /// The three Convert methods each return the interface of one device data record type: add,
        /// change or delete. Those are the same types that have managers and AddOrUpdate methods in
        /// this interface, so a converted record can be handled through either route.
        /// </summary>
        ICSDeviceDataAdd ConvertCSModelToCSDeviceDataAdd(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        /// <summary>
        /// Takes exactly the same arguments as the add conversion. Only the return type,
        /// ICSDeviceDataChange, tells the two calls apart.
        /// </summary>
        ICSDeviceDataChange ConvertCSModelToCSDeviceDataChange(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        /// <summary>
        /// Unlike the add and change conversions, delete takes an isDeletePermanent flag, and it
        /// comes before csModel. A call written by copying the change conversion's argument list
        /// therefore has the wrong count and does not compile. The flag matches the
        /// IsDeletePermanent parameter of CSDeviceDataDelete_AddOrUpdate.
        /// </summary>
        ICSDeviceDataDelete ConvertCSModelToCSDeviceDataDelete(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Boolean isDeletePermanent, ICSModel csModel);
        /// <summary>
        /// Takes a model and a current Guid and returns a Guid, with no context, database enum or
        /// connection container. By signature, it can be called wherever a model is at hand.
        /// </summary>
        Guid DetermineIdProperty(ICSModel csModel, Guid currentValue);
        /// <summary>
        /// T is named only in the return type, and C# never infers type arguments from a return
        /// type, so calls must write GetNew&lt;T&gt;. Both optional parameters default to null.
        /// Those defaults apply when the call goes through this interface. A call made on the
        /// implementing class's own type uses that class's declaration instead, with its own
        /// defaults or none.
        /// </summary>
        T GetNew<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel parentCSModel, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid? id = null, String code = null);
        /// <summary>
        /// Takes the same arguments and defaults as GetNew&lt;T&gt;, but wraps the result as
        /// ICSModelT&lt;T&gt; instead of returning T itself. The interface defaults described above
        /// apply here in the same way.
        /// </summary>
        ICSModelT<T> GetNewAsModel<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSModel parentCSModel, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid? id = null, String code = null);
        /// <summary>
        /// Returns nothing, so the caller gets no success flag back. Unlike most generic helpers it
        /// takes no CSDatabaseEnum. T again cannot be inferred and has to be written at the call.
        /// </summary>
        void IndicateModification<T>(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        /// <summary>
        /// Needs only the model, with no context or connection. The signature guarantees just a
        /// Boolean computed from that single argument; what counts as an empty id is fixed by the
        /// implementation.
        /// </summary>
        Boolean IsModelNotNullAndIdNotEmpty(ICSModel csModel);
        /// <summary>
        /// Nullable&lt;Guid&gt; is the same type as Guid?, so null is a legal value for a caller to
        /// pass. The method returns an ICSModel, and the signature does not say whether that is the
        /// instance passed in or a different one.
        /// </summary>
        ICSModel UpdateSelectedProperty<T>(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel, Nullable<Guid> value);
        
        /// <summary>
        /// Takes no CSDatabaseEnum, unlike the generic helpers above, and returns the concept
        /// description for the given model as ICSConcept.
        /// </summary>
        ICSConcept GetCSConceptFromModel(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel csModel);
        
        /// <summary>
        /// Chooses the model type from a string at run time instead of a type argument, so the
        /// compiler cannot catch a misspelt or unknown name. What comes back for such a name is up
        /// to the implementation.
        /// </summary>
        ICSModel GetNewCSModel(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, String modelName);
        /// <summary>
        /// Two overloads prepare a persistence table for one target database. This one picks the
        /// model through T, which must be written at the call. The next one picks it through a
        /// non-generic ICSDataManager argument.
        /// </summary>
        Boolean InitPersistenceTableForTargetCSDatabaseEnum<T>(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        /// <summary>
        /// Overload resolution separates this from the generic version by its fourth argument, so
        /// no type argument is written at the call.
        /// </summary>
        Boolean InitPersistenceTableForTargetCSDatabaseEnum(ICSContext csContext, CSDatabaseEnum targetCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSDataManager csDataManager);
        /// <summary>
        /// Covers tables, plural, and unlike the two single-table overloads it takes no connection
        /// container, target enum or manager directly. Everything else it needs must come through
        /// ICSDeviceDataSyncParameters.
        /// </summary>
        Boolean InitPersistanceTablesForTargetCSDatabaseEnum(ICSContext csContext, ICSDeviceDataSyncParameters csDeviceDataSyncParameters);
        /// <summary>
        /// Every AddOrUpdate in this group starts with the context, the connection container, Id,
        /// Code and IntegrationCode. Every one ends with parentCSModel and
        /// createCSDeviceDataRecords, with that model type's fields in between. Here IsPartOfCS
        /// sits after the two DateTime values, as it also does in CSWorkspace_AddOrUpdate.
        /// Elsewhere the DateTime pair comes directly before parentCSModel. The five sync and UI
        /// flags run consecutively, so a positional swap between them compiles.
        /// </summary>
        ICSConcept CSConcept_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string ParentCSConceptCode, string ConceptName, string ConceptMultipleName, string UIIconText, Boolean IsUIPersistable, Boolean IsSyncClientToServerEnabled, Boolean IsSyncServerToClientEnabled, Boolean IsSyncServerToClientScopedToWorkspace, Boolean IsAllowedOnUI, string DependancyOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, Boolean IsPartOfCS, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// PersistenceCSDatabaseEnum follows ActionName here, not IntegrationCode as in
        /// CSConcept_AddOrUpdate. Its position varies across this group, so an argument list copied
        /// from another method must be checked name by name. The enum being out of place is caught
        /// by the compiler, but ActionName and ActionIconName are both strings and swapping them is
        /// not.
        /// </summary>
        ICSAction CSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string ActionName, CSDatabaseEnum PersistenceCSDatabaseEnum, string ActionIconName, Boolean IsUIReadonly, Boolean IsPopupRequired, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Takes 23 consecutive Boolean flags in alphabetical order, from IsActive to IsUrlAspect.
        /// The compiler cannot catch two flags passed in each other's place, so named arguments
        /// keep each value with its meaning. DefaultValuePrecision is a float and DefaultValueMask
        /// a string.
        /// </summary>
        ICSConceptAspectType CSConceptAspectType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AspectTypeName, CSDatabaseEnum PersistenceCSDatabaseEnum, string AspectTypeUIClassName, string DefaultValueMask, float DefaultValuePrecision, Boolean IsActive, Boolean IsAllowedOnUI, Boolean IsChoiceAspect, Boolean IsContactNumberAspect, Boolean IsDateAspect, Boolean IsDateTimeAspect, Boolean IsEmailAspect, Boolean IsForeignKeyAspect, Boolean IsIntegrationCodeAspect, Boolean IsNumericDecimalAspect, Boolean IsNumericWholeAspect, Boolean IsPartOfCS, Boolean IsPasswordAspect, Boolean IsPrimaryCodeAspect, Boolean IsPrimaryKeyAspect, Boolean IsRatingAspect, Boolean IsStatusAspect, Boolean IsSummaryAspect, Boolean IsTextAspect, Boolean IsTextMultiLineAspect, Boolean IsTimeAspect, Boolean IsUIReadonly, Boolean IsUrlAspect, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The five platform kind flags (IsDesktop, IsMDIEnabled, IsMobile, IsServer, IsWebBrowser)
        /// are all Boolean and sit together after IsActive. The signature does not enforce that
        /// only one is true.
        /// </summary>
        ICSPlatformType CSPlatformType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string PlatformTypeName, Boolean IsActive, Boolean IsDesktop, Boolean IsMDIEnabled, Boolean IsMobile, Boolean IsServer, Boolean IsWebBrowser, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// DataRegionBaseUrl is a plain string, so the interface does not check its format.
        /// IsOnlyForDebug and IsActive are adjacent Booleans.
        /// </summary>
        ICSDataRegion CSDataRegion_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string DataRegionName, CSDatabaseEnum PersistenceCSDatabaseEnum, string DataRegionBaseUrl, Boolean IsActive, Boolean IsOnlyForDebug, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// PersistenceCSDatabaseEnum and TargetCSDatabaseEnum are adjacent and share a type, so
        /// swapping them compiles. Version is a double, whereas CSApp_AddOrUpdate takes
        /// VersionNumber as a Decimal.
        /// </summary>
        ICSVersionMigration CSVersionMigration_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string CSSystemCode, double Version, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSPlatformTypeCode refers to a platform type by its string code, the way most references
        /// between records in this group are passed.
        /// </summary>
        ICSPlatform CSPlatform_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSPlatformTypeCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSPlatformImageFolder, string CSPlatformName, string CSPlatformVendorName, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The widest signature in the interface after the concept aspect type. MinValueLength and
        /// MaxValueLength are adjacent ints, and the interface does not require min not to exceed
        /// max. AspectUIOrder is also an int. The string pairs RelatedCSConceptAspectCode and
        /// RelatedCSConceptCode are separated only by DefaultValue and ValueMask, which are strings
        /// too.
        /// </summary>
        ICSConceptAspect CSConceptAspect_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string ParentCSConceptCode, string CSConceptAspectTypeCode, string AspectName, string AspectDisplayName, string AspectParameterDataType, string AspectParameterName, int AspectUIOrder, Boolean IsInherited, string RelatedCSConceptAspectCode, string DefaultValue, string ValueMask, string RelatedCSConceptCode, Boolean IsAspectFilteredByParentId, Boolean IsAspectFilteredByOwnerId, int MinValueLength, int MaxValueLength, Boolean IsAspectInstructionsShownByDefault, string AspectHelpText, string AspectInstructions, Boolean IsAspectActive, Boolean IsAspectRequired, string AspectCodeDataType, Boolean IsAspectUIVisible, Boolean IsPartOfCS, string DependancyOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The three location flags are adjacent Booleans and no rule in the signature relates
        /// them.
        /// </summary>
        ICSLocationSource CSLocationSource_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string SourceName, Boolean IsLocationConnectionDerived, Boolean IsLocationConnectionMocked, Boolean IsLocationHardwareDerived, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Links to other records are string codes (CSPlatformCode, BlockedByCSUserCode), not Guids
        /// or model objects. BlockedReason sits between IsBlocked and the DateTime pair, while in
        /// CSUserDevice_AddOrUpdate it comes before IsBlocked.
        /// </summary>
        ICSDevice CSDevice_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSPlatformCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string DeviceName, string OperatingSystemName, string OperatingSystemVersionNo, string DeviceSignature, string BlockedByCSUserCode, Boolean IsBlocked, string BlockedReason, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The validated record is named by two separate arguments, ValidatingCSConceptCode and
        /// ValidatingId. ValidatingId is a Guid, one of the few references here not passed as a
        /// code.
        /// </summary>
        ICSValidationResult CSValidationResult_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string ValidatingCSConceptCode, Boolean IsCompleted, Boolean ResultIsSuccessful, string ResultMessage, Guid ValidatingId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsDefaultLanguage, IsRightToLeftLanguage and IsActive are adjacent Booleans.
        /// LanguageName precedes the persistence enum, as ActionName does in CSAction_AddOrUpdate.
        /// </summary>
        ICSLanguage CSLanguage_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string LanguageName, CSDatabaseEnum PersistenceCSDatabaseEnum, Boolean IsDefaultLanguage, Boolean IsRightToLeftLanguage, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsSuperAdmin and IsUserSelectable are the type's only fields besides its name.
        /// </summary>
        ICSUserType CSUserType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string UserTypeName, Boolean IsSuperAdmin, Boolean IsUserSelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Eight string fields run from PrimaryDeviceCode to Password, then five Booleans with an
        /// int, IncorrectUserLoginCount, between IsVerified and IsLockedOut. The interface puts no
        /// range on the count.
        /// </summary>
        ICSUser CSUser_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserTypeCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string PrimaryDeviceCode, string CSUserRegistrationResponseCode, string FirstName, string LastName, string EmailAddress, string CSLanguageCode, string Password, Boolean IsActive, Boolean IsVerified, int IncorrectUserLoginCount, Boolean IsLockedOut, Boolean IsBlocked, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSUserCode and CSDeviceCode are adjacent strings naming the two linked records, so a
        /// swap between them compiles.
        /// </summary>
        ICSUserDevice CSUserDevice_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSUserCode, string CSDeviceCode, string BlockedReason, Boolean IsBlocked, string BlockedByCSUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// VersionNumber is a Decimal, and the two app flags IsAppOfflineModeAllowed and
        /// IsAppActive follow it.
        /// </summary>
        ICSApp CSApp_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AppName, CSDatabaseEnum PersistenceCSDatabaseEnum, string BaseCSLanguageCode, string VersionName, Decimal VersionNumber, Boolean IsAppOfflineModeAllowed, Boolean IsAppActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// MFACSUserLoginRequestId is a Guid, whereas CSDataRegionCode and the other references are
        /// string codes. Email and password travel as plain strings in this signature.
        /// </summary>
        ICSUserLoginRequest CSUserLoginRequest_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string EmailAddress, string Password, Guid MFACSUserLoginRequestId, Boolean IsResponseRemembered, Boolean IsPartOfCS, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Password and PasswordConfirm are adjacent string arguments. The signature does not
        /// compare them, so any match check lies in the implementation.
        /// </summary>
        ICSUserRegistrationRequest CSUserRegistrationRequest_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string WorkspaceName, string FirstName, string LastName, string EmailAddress, string Password, string PasswordConfirm, string CSLanguageCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsActive and IsDefault are adjacent Booleans. The interface does not limit how many
        /// providers may be marked default.
        /// </summary>
        ICSAppStyleProvider CSAppStyleProvider_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string AppStyleProviderClassName, string AppStyleProviderName, Boolean IsActive, Boolean IsDefault, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSUserLoginRequestCode comes before the persistence enum and CSUserCode after it, so the
        /// request and user links sit on opposite sides of PersistenceCSDatabaseEnum.
        /// </summary>
        ICSUserLoginResponse CSUserLoginResponse_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserLoginRequestCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string CSUserCode, Boolean IsUserLoginSuccessful, string LoginMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSDeviceCSValidationResultCode and RegistrationCSUserCode are adjacent string links to a
        /// validation result and a user.
        /// </summary>
        ICSUserRegistrationResponse CSUserRegistrationResponse_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserRegistrationRequestCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDeviceCSValidationResultCode, string RegistrationCSUserCode, Boolean IsRegistrationSuccessful, string RegistrationMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// PrimaryCSConceptCode names the concept the view is built on. AppViewName and
        /// AppMultipleViewName are adjacent strings.
        /// </summary>
        ICSView CSView_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string PrimaryCSConceptCode, string AppViewName, string AppMultipleViewName, Boolean IsInitialView, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The parameter CSViewSectionTypeEnum has the same name as its type, which C# allows.
        /// Inside an implementation the name means the parameter where a value is expected and the
        /// enum type where a type is expected.
        /// </summary>
        ICSViewSection CSViewSection_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSViewSectionTypeEnum CSViewSectionTypeEnum, string AppViewSectionCSConceptCode, string FilterAppViewSectionCSConceptAspectCode, string AppViewSectionName, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSActionHorizontalPositionEnum uses the same name-equals-type pattern. CSActionCode,
        /// RestrictForCSActionCode and OverridedCSActionName are three adjacent strings, and the
        /// ordering value AppViewSectionCSActionOrder is an int with no declared range.
        /// </summary>
        ICSViewSectionCSAction CSViewSectionCSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewSectionCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSActionHorizontalPositionEnum CSActionHorizontalPositionEnum, string CSActionCode, string RestrictForCSActionCode, string OverridedCSActionName, int AppViewSectionCSActionOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// AppViewSectionAspectOrder is the only ordering field; the interface does not require it
        /// to be unique within a section.
        /// </summary>
        ICSViewSectionAspect CSViewSectionAspect_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewSectionCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string AppViewSectionCSConceptAspectCode, int AppViewSectionAspectOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsPartOfCS follows the DateTime pair here, as in CSConcept_AddOrUpdate.
        /// IsDefaultForDataRegion and IsActive are adjacent Booleans.
        /// </summary>
        ICSWorkspace CSWorkspace_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string WorkspaceName, string WorkspaceAdminCSUserCode, Boolean IsDefaultForDataRegion, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, Boolean IsPartOfCS, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSUserCode and CSLicenceCode link the membership to a user and a licence.
        /// IsAppOfflineModeAllowed also appears on CSApp and CSDataSourceProvider.
        /// </summary>
        ICSWorkspaceCSUser CSWorkspaceCSUser_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSUserCode, string CSLicenceCode, Boolean IsAppOfflineModeAllowed, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Holds only two links, CSWorkspaceCode and CSWorkspaceCSUserCode, besides the shared
        /// arguments.
        /// </summary>
        ICSWorkspaceCSUserContext CSWorkspaceCSUserContext_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSWorkspaceCode, string CSWorkspaceCSUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The device data group adds TargetCSDatabaseEnum right after the persistence enum. It
        /// then takes CSDeviceCode, FilterCSWorkspaceCode and FilterCSUserCode, in that order, for
        /// add, change, change aspect and delete. The payload is a LongString from the Types
        /// namespace, paired with the AddedId Guid and AddedCSConceptCode that name the record.
        /// </summary>
        ICSDeviceDataAdd CSDeviceDataAdd_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string CSDeviceCode, string FilterCSWorkspaceCode, string FilterCSUserCode, Guid AddedId, string AddedCSConceptCode, LongString AddedJSON, Boolean IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Mirrors the add method's layout exactly, with Changed in place of Added in the three
        /// payload arguments.
        /// </summary>
        ICSDeviceDataChange CSDeviceDataChange_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string CSDeviceCode, string FilterCSWorkspaceCode, string FilterCSUserCode, Guid ChangedId, string ChangedCSConceptCode, LongString ChangedJSON, Boolean IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// ChangedOldJSON and ChangedNewJSON are adjacent LongString values, so passing them in
        /// reverse order compiles. CSDeviceDataChangeCode and LastCSDeviceDataChangeCode are both
        /// strings as well.
        /// </summary>
        ICSDeviceDataChangeAspect CSDeviceDataChangeAspect_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string CSDeviceCode, string FilterCSWorkspaceCode, string FilterCSUserCode, string CSDeviceDataChangeCode, Guid ChangedId, string ChangedCSConceptCode, string ChangedAspectCode, LongString ChangedOldJSON, LongString ChangedNewJSON, string LastCSDeviceDataChangeCode, Boolean IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsDeletePermanent comes before IsSyncApplied. Both are Booleans, so their order has to
        /// be kept by name.
        /// </summary>
        ICSDeviceDataDelete CSDeviceDataDelete_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string CSDeviceCode, string FilterCSWorkspaceCode, string FilterCSUserCode, Guid DeletedId, string DeletedCSConceptCode, LongString DeletedJSON, Boolean IsDeletePermanent, Boolean IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// FilterCSUserCode precedes FilterCSWorkspaceCode here, the reverse of the add, change and
        /// delete methods. Both are strings, so a swap compiles. The sync direction uses a
        /// parameter named the same as its enum type.
        /// </summary>
        ICSDeviceDataSyncRequest CSDeviceDataSyncRequest_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum, string CSDeviceDataSyncRequestCSConceptCode, string CSDeviceCode, string FilterCSUserCode, string FilterCSWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// IsSuccessful and NoOfCSDeviceDataSyncResponseItems come before the persistence enum,
        /// unlike the request. The user and workspace filters keep the request's order.
        /// </summary>
        ICSDeviceDataSyncResponse CSDeviceDataSyncResponse_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, Boolean IsSuccessful, int NoOfCSDeviceDataSyncResponseItems, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum, string CSDeviceDataSyncRequestCode, string CSDeviceCode, string FilterCSUserCode, string FilterCSWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// The item repeats NoOfCSDeviceDataSyncResponseItems and the request's filters.
        /// ItemCSConceptCode and ItemId together name the single record it carries, and
        /// IsDeliveredToClient is its own flag.
        /// </summary>
        ICSDeviceDataSyncResponseItem CSDeviceDataSyncResponseItem_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, Boolean IsDeliveredToClient, int NoOfCSDeviceDataSyncResponseItems, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum, string CSDeviceDataSyncRequestCode, string CSDeviceCode, string FilterCSUserCode, string FilterCSWorkspaceCode, string ItemCSConceptCode, Guid ItemId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSHome, like CSWarmer, takes only the shared arguments and no fields of its own.
        /// </summary>
        ICSHome CSHome_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// TrialLicenceNoOfDays is an int with no range in the signature. IsDefaultLicence and
        /// IsTrialLicence are adjacent Booleans.
        /// </summary>
        ICSLicence CSLicence_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string LicenceName, CSDatabaseEnum PersistenceCSDatabaseEnum, Boolean IsActive, Boolean IsDefaultLicence, Boolean IsTrialLicence, int TrialLicenceNoOfDays, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Same bare signature as CSHome_AddOrUpdate.
        /// </summary>
        ICSWarmer CSWarmer_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Four transport flags (IsFileBased, IsRESTBased, IsSOAPBased, IsUIBased) follow IsActive
        /// as consecutive Booleans.
        /// </summary>
        ICSDataSourceProviderType CSDataSourceProviderType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string DataSourceProviderTypeName, CSDatabaseEnum PersistenceCSDatabaseEnum, Boolean IsActive, Boolean IsFileBased, Boolean IsRESTBased, Boolean IsSOAPBased, Boolean IsUIBased, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Four Booleans end the field list, from IsAppOfflineModeAllowed to IsPartOfCS. Three
        /// class and configuration names are adjacent strings.
        /// </summary>
        ICSDataSourceProvider CSDataSourceProvider_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSDataSourceProviderTypeCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, Boolean IsAppOfflineModeAllowed, Boolean IsDefault, Boolean IsActive, Boolean IsPartOfCS, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Five role kind flags and IsUISelectable are consecutive Booleans. The signature does not
        /// make the kinds exclusive.
        /// </summary>
        ICSRoleType CSRoleType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string RoleTypeName, Boolean IsAdminRole, Boolean IsGuestRole, Boolean IsRegularRole, Boolean IsSuperAdminRole, Boolean IsSupervisorRole, Boolean IsUISelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// ParentCSRoleCode links a role to another role by code. CSWorkspaceCode, CSRoleTypeCode
        /// and ParentCSRoleCode are three adjacent strings.
        /// </summary>
        ICSRole CSRole_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSWorkspaceCode, string CSRoleTypeCode, string ParentCSRoleCode, string RoleName, Boolean IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// CSRoleCode precedes the persistence enum and MemberCSUserCode follows it.
        /// IsAccessGranted is the only flag.
        /// </summary>
        ICSRoleMember CSRoleMember_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSRoleCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string MemberCSUserCode, Boolean IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Four adjacent string controls name the concept, aspect, action and overriding action
        /// name that the grant covers. IsAccessGranted records the decision.
        /// </summary>
        ICSRoleCSConceptCSAction CSRoleCSConceptCSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSRoleCode, string ControlCSConceptCode, string ControlCSConceptAspectCode, string ControlCSActionCode, string ControlOverridedCSActionName, Boolean IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords);
        /// <summary>
        /// Every GetNew here takes the same five arguments and differs only in return type. Unlike
        /// GetNew&lt;T&gt;, Id is a non-nullable Guid and Code has no default, so both must be
        /// written at each call. No model field beyond Id and Code can be passed.
        /// </summary>
        ICSConcept CSConcept_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSAction CSAction_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSConceptAspectType CSConceptAspectType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSPlatformType CSPlatformType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDataRegion CSDataRegion_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSVersionMigration CSVersionMigration_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSPlatform CSPlatform_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSConceptAspect CSConceptAspect_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSLocationSource CSLocationSource_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDevice CSDevice_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSValidationResult CSValidationResult_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSLanguage CSLanguage_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserType CSUserType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        /// <summary>
        /// CSUser_GetNew accepts none of the user fields that CSUser_AddOrUpdate takes, such as
        /// email or type code. Everything besides Id, Code and the parent model is left to the
        /// implementation.
        /// </summary>
        ICSUser CSUser_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserDevice CSUserDevice_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSApp CSApp_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserLoginRequest CSUserLoginRequest_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserRegistrationRequest CSUserRegistrationRequest_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSAppStyleProvider CSAppStyleProvider_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserLoginResponse CSUserLoginResponse_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSUserRegistrationResponse CSUserRegistrationResponse_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSView CSView_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSViewSection CSViewSection_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSViewSectionCSAction CSViewSectionCSAction_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSViewSectionAspect CSViewSectionAspect_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSWorkspace CSWorkspace_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSWorkspaceCSUser CSWorkspaceCSUser_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSWorkspaceCSUserContext CSWorkspaceCSUserContext_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        /// <summary>
        /// None of the arguments that CSDeviceDataAdd_AddOrUpdate takes beyond Id and Code, such as
        /// TargetCSDatabaseEnum or AddedJSON, can be passed here. The same holds for the other
        /// device data GetNew methods below.
        /// </summary>
        ICSDeviceDataAdd CSDeviceDataAdd_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataChange CSDeviceDataChange_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataChangeAspect CSDeviceDataChangeAspect_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataDelete CSDeviceDataDelete_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataSyncRequest CSDeviceDataSyncRequest_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataSyncResponse CSDeviceDataSyncResponse_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDeviceDataSyncResponseItem CSDeviceDataSyncResponseItem_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSHome CSHome_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSLicence CSLicence_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSWarmer CSWarmer_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDataSourceProviderType CSDataSourceProviderType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSDataSourceProvider CSDataSourceProvider_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSRoleType CSRoleType_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSRole CSRole_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        ICSRoleMember CSRoleMember_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
        /// <summary>
        /// The GetNew list ends with the same type as the manager and AddOrUpdate lists, keeping
        /// the three groups aligned one to one for all 44 types.
        /// </summary>
        ICSRoleCSConceptCSAction CSRoleCSConceptCSAction_GetNew(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, ICSModel parentCSModel);
    }
}
