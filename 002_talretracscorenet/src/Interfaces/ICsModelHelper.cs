/*
 * Declares the contract for one helper that gathers per-model services and operations behind a
 * single interface. It offers typed conversion of a value held as strings, a get-only data manager
 * for each model class, and factories that hand back kind-specific action managers for a calling
 * manager. It also has async lifecycle operations: initialisation, unique-constraint checks,
 * conversion into device-data add/change/delete records, creation of new models, marking
 * modifications, applying defaults and setting up persistence tables. Two per-model method
 * families, AddOrUpdate and GetNew, take each model's fields as separate parameters and return the
 * untyped ICsModel. Most async members take an ICsContext and an existing
 * ICsPersistenceConnectionWrappersContainer, so a caller passes the same context and container
 * through a chain of calls.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Every member is abstract, so an implementer must supply all of them. The model classes
    /// appear in the same order in three places: the data-manager properties, the AddOrUpdate
    /// methods and the GetNew methods. A new model therefore needs an entry at the matching
    /// position in each list. The action-manager factories cover a different set of kinds. They
    /// include Menu, MfaProcessor, TimeZone, ViewNavigationRequest and iOSDeviceCheckRequest, which
    /// have no data manager here, and they lack others such as CsCurrency, CsLicence and CsWarmer.
    /// </summary>
    public interface ICsModelHelper
    {
        /// <summary>
        /// Both the type and the value arrive as strings, and the result is typed only as object,
        /// so the caller must cast it to the type the string names. The bool parameter lets the
        /// caller say whether a type name that cannot be resolved should raise an error. Nothing in
        /// the signature states what comes back when it does not. The ICsContext is passed so the
        /// conversion can run against the caller's context.
        /// </summary>
        object GetValueTyped(ICsContext csContext, bool throwErrorOnMissingType, string fieldDataTypeAsString, string fieldValueAsString);
        /// <summary>
        /// Each property is get-only and typed as ICsDataManagerT over the concrete model class,
        /// not over its interface. Callers therefore work with CsConcept, CsAction and so on
        /// directly through these managers. The AddOrUpdate and GetNew methods, by contrast, hand
        /// back the general ICsModel.
        /// </summary>
        ICsDataManagerT<CsConcept> CsConceptDataManager { get; }
        ICsDataManagerT<CsAction> CsActionDataManager { get; }
        ICsDataManagerT<CsConceptAspectType> CsConceptAspectTypeDataManager { get; }
        ICsDataManagerT<CsPlatformType> CsPlatformTypeDataManager { get; }
        ICsDataManagerT<CsDataRegion> CsDataRegionDataManager { get; }
        ICsDataManagerT<CsVersionMigration> CsVersionMigrationDataManager { get; }
        ICsDataManagerT<CsPlatform> CsPlatformDataManager { get; }
        ICsDataManagerT<CsConceptAspect> CsConceptAspectDataManager { get; }
        ICsDataManagerT<CsLocationSource> CsLocationSourceDataManager { get; }
        ICsDataManagerT<CsDevice> CsDeviceDataManager { get; }
        ICsDataManagerT<CsValidationResult> CsValidationResultDataManager { get; }
        ICsDataManagerT<CsLanguage> CsLanguageDataManager { get; }
        ICsDataManagerT<CsCurrency> CsCurrencyDataManager { get; }
        ICsDataManagerT<CsUserType> CsUserTypeDataManager { get; }
        ICsDataManagerT<CsUser> CsUserDataManager { get; }
        ICsDataManagerT<CsUserDevice> CsUserDeviceDataManager { get; }
        /// <summary>
        /// The app, login and registration request/response, and app-style provider managers sit
        /// here in the same order as their AddOrUpdate and GetNew counterparts. A request and its
        /// response are separate model classes with separate managers.
        /// </summary>
        ICsDataManagerT<CsApp> CsAppDataManager { get; }
        ICsDataManagerT<CsUserLoginRequest> CsUserLoginRequestDataManager { get; }
        ICsDataManagerT<CsUserRegistrationRequest> CsUserRegistrationRequestDataManager { get; }
        ICsDataManagerT<CsAppStyleProvider> CsAppStyleProviderDataManager { get; }
        ICsDataManagerT<CsUserLoginResponse> CsUserLoginResponseDataManager { get; }
        ICsDataManagerT<CsUserRegistrationResponse> CsUserRegistrationResponseDataManager { get; }
        ICsDataManagerT<CsView> CsViewDataManager { get; }
        ICsDataManagerT<CsViewSection> CsViewSectionDataManager { get; }
        ICsDataManagerT<CsViewSectionCsAction> CsViewSectionCsActionDataManager { get; }
        ICsDataManagerT<CsViewSectionAspect> CsViewSectionAspectDataManager { get; }
        ICsDataManagerT<CsWorkspace> CsWorkspaceDataManager { get; }
        ICsDataManagerT<CsWorkspaceCsUser> CsWorkspaceCsUserDataManager { get; }
        ICsDataManagerT<CsWorkspaceCsUserContext> CsWorkspaceCsUserContextDataManager { get; }
        /// <summary>
        /// Each kind of device-data record has its own manager: add, change, change-aspect and
        /// delete records, plus sync requests, sync responses and sync response items. These are
        /// the concrete classes, while ConvertCsModelToCsDeviceData*Async returns the matching
        /// interfaces, ICsDeviceDataAdd and so on.
        /// </summary>
        ICsDataManagerT<CsDeviceDataAdd> CsDeviceDataAddDataManager { get; }
        ICsDataManagerT<CsDeviceDataChange> CsDeviceDataChangeDataManager { get; }
        ICsDataManagerT<CsDeviceDataChangeAspect> CsDeviceDataChangeAspectDataManager { get; }
        ICsDataManagerT<CsDeviceDataDelete> CsDeviceDataDeleteDataManager { get; }
        ICsDataManagerT<CsDeviceDataSyncRequest> CsDeviceDataSyncRequestDataManager { get; }
        ICsDataManagerT<CsDeviceDataSyncResponse> CsDeviceDataSyncResponseDataManager { get; }
        ICsDataManagerT<CsDeviceDataSyncResponseItem> CsDeviceDataSyncResponseItemDataManager { get; }
        ICsDataManagerT<CsLanding> CsLandingDataManager { get; }
        ICsDataManagerT<CsHome> CsHomeDataManager { get; }
        ICsDataManagerT<CsLicence> CsLicenceDataManager { get; }
        ICsDataManagerT<CsWarmer> CsWarmerDataManager { get; }
        ICsDataManagerT<CsDataSourceProviderType> CsDataSourceProviderTypeDataManager { get; }
        ICsDataManagerT<CsDataSourceProvider> CsDataSourceProviderDataManager { get; }
        /// <summary>
        /// The role managers cover four classes: the role type, the role itself, its members, and
        /// the grants that link a role to a concept and action. These are listed last, as are their
        /// AddOrUpdate and GetNew methods.
        /// </summary>
        ICsDataManagerT<CsRoleType> CsRoleTypeDataManager { get; }
        ICsDataManagerT<CsRole> CsRoleDataManager { get; }
        ICsDataManagerT<CsRoleMember> CsRoleMemberDataManager { get; }
        ICsDataManagerT<CsRoleCsConceptCsAction> CsRoleCsConceptCsActionDataManager { get; }
        /// <summary>
        /// One factory per action manager kind: hands back the caller's registered manager of that kind,
        /// tied to the calling manager through WithT.
        /// </summary>
        ICsActionCsActionManagerT GetNewCsActionCsActionManagerT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Each factory returns its own interface type, so the caller gets the kind-specific API
        /// without a cast. Every factory takes the general ICsActionManager as the calling manager,
        /// so any manager can request any other kind.
        /// </summary>
        ICsAppCsActionManagerT GetNewCsAppCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsConceptAspectCsActionManagerT GetNewCsConceptAspectCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsConceptAspectTypeCsActionManagerT GetNewCsConceptAspectTypeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsConceptCsActionManagerT GetNewCsConceptCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDataRegionCsActionManagerT GetNewCsDataRegionCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDataSourceProviderTypeCsActionManagerT GetNewCsDataSourceProviderTypeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceCsActionManagerT GetNewCsDeviceCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceDataAddCsActionManagerT GetNewCsDeviceDataAddCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceDataChangeCsActionManagerT GetNewCsDeviceDataChangeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceDataDeleteCsActionManagerT GetNewCsDeviceDataDeleteCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceDataSyncRequestCsActionManagerT GetNewCsDeviceDataSyncRequestCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDeviceDataSyncResponseCsActionManagerT GetNewCsDeviceDataSyncResponseCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDevicePlatformCsActionManagerT GetNewCsDevicePlatformCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsDevicePlatformTypeCsActionManagerT GetNewCsDevicePlatformTypeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsLanguageCsActionManagerT GetNewCsLanguageCsActionManagerT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Menu, MfaProcessor and TimeZone have factories here but no data manager, AddOrUpdate or
        /// GetNew member in this interface.
        /// </summary>
        ICsMenuCsActionManagerT GetNewCsMenuCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsMfaProcessorCsActionManagerT GetNewCsMfaProcessorCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsRoleCsActionManagerT GetNewCsRoleCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsRoleCsConceptCsActionCsActionManagerT GetNewCsRoleCsConceptCsActionCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsRoleMemberCsActionManagerT GetNewCsRoleMemberCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsRoleTypeCsActionManagerT GetNewCsRoleTypeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsTimeZoneCsActionManagerT GetNewCsTimeZoneCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsUserCsActionManagerT GetNewCsUserCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsUserLoginRequestCsActionManagerT GetNewCsUserLoginRequestCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsUserLoginResponseCsActionManagerT GetNewCsUserLoginResponseCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsUserRegistrationRequestCsActionManagerT GetNewCsUserRegistrationRequestCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsUserTypeCsActionManagerT GetNewCsUserTypeCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsValidationResultCsActionManagerT GetNewCsValidationResultCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsViewCsActionManagerT GetNewCsViewCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsViewNavigationRequestCsActionManagerT GetNewCsViewNavigationRequestCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsViewSectionCsActionManagerT GetNewCsViewSectionCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsWksCsActionManagerT GetNewCsWksCsActionManagerT(ICsActionManager callingCsActionManager);
        ICsWksCsUserContextCsActionManagerT GetNewCsWksCsUserContextCsActionManagerT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// The iOSDeviceCheckRequest factory and its return type keep their lower-case leading
        /// letter, unlike every other member, so references to them must match that spelling
        /// exactly.
        /// </summary>
        IiOSDeviceCheckRequestCsActionManagerT GetNewiOSDeviceCheckRequestCsActionManagerT(ICsActionManager callingCsActionManager);
        /// <summary>
        /// Initialisation is asynchronous and reports its outcome only as a bool, so callers must
        /// check the result rather than rely on an exception. It takes the database enum that
        /// selects persistence and reuses the caller's existing connection-wrapper container.
        /// </summary>
        Task<bool> InitAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        /// <summary>
        /// T does not appear in any parameter, so C# cannot infer it, and every call must name it,
        /// as in CheckIfModelViolatesUniqueConstraintsAsync&lt;CsUser&gt;(...). The list of
        /// ICsDataQueryAspect lets the caller pass the query aspects the check should use alongside
        /// the model. By its name, a true result means the model clashes with a unique constraint.
        /// </summary>
        Task<bool> CheckIfModelViolatesUniqueConstraintsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, List<ICsDataQueryAspect> csDataQueryAspects);
        /// <summary>
        /// The three conversions take any ICsModel and produce the device-data record interface for
        /// an add, change or delete. Each resolves against the given persistence database enum and
        /// the existing connection container.
        /// </summary>
        Task<ICsDeviceDataAdd> ConvertCsModelToCsDeviceDataAddAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        Task<ICsDeviceDataChange> ConvertCsModelToCsDeviceDataChangeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        /// <summary>
        /// Only the delete conversion takes isDeletePermanent, and it comes before the model,
        /// unlike the add and change conversions. The same flag appears as IsDeletePermanent on
        /// CsDeviceDataDelete_AddOrUpdateAsync.
        /// </summary>
        Task<ICsDeviceDataDelete> ConvertCsModelToCsDeviceDataDeleteAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, bool isDeletePermanent, ICsModel csModel);
        /// <summary>
        /// This member is synchronous. It receives the model together with a current Guid and
        /// returns a Guid, so the caller supplies the existing value and assigns whatever comes
        /// back.
        /// </summary>
        Guid DetermineIdProperty(ICsModel csModel, Guid currentValue);
        /// <summary>
        /// Id and Code are optional here, defaulting to null, and are spelled with capitals. The
        /// sibling GetNewAsCsModelAsync spells them id and code. Named arguments must match each
        /// overload exactly: Id: for this method, id: for the next, or the call will not compile. T
        /// appears only in the return type, so it must be given explicitly.
        /// </summary>
        Task<T> GetNewAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid? Id = null, string Code = null);
        /// <summary>
        /// The model class is the same as in GetNewAsync, but the result is wrapped as
        /// ICsModelT&lt;T&gt; instead of being returned as a bare T. T must still be written
        /// explicitly, since it is not inferable from the arguments.
        /// </summary>
        Task<ICsModelT<T>> GetNewAsCsModelAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel parentCsModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid? id = null, string code = null);
        /// <summary>
        /// The two overloads differ only in the type parameter. A call without a type argument
        /// binds to the non-generic one, and a call written with &lt;T&gt; binds to this one.
        /// Neither overload takes a database enum, and both return a plain Task with no result.
        /// </summary>
        Task IndicateModificationAsync<T>(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        Task IndicateModificationAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        /// <summary>
        /// Here code and parentCsModel are optional trailing parameters, both defaulting to null.
        /// In GetNewAsync the parent model is a required parameter placed before the container.
        /// Callers moving between the two must not carry the argument order across.
        /// </summary>
        Task ApplyDefaultsAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string code = null, ICsModel parentCsModel = null);
        /// <summary>
        /// This check is synchronous, unlike most members here, so it can sit directly in a
        /// condition without awaiting. As its name reads, it covers both a null model and an empty
        /// Id.
        /// </summary>
        bool IsModelNotNullAndIdNotEmpty(ICsModel csModel);
        /// <summary>
        /// The value is a nullable Guid, so a caller may pass null as well as an id. The result is
        /// returned as ICsModel, and T must be stated explicitly because no parameter carries it.
        /// </summary>
        Task<ICsModel> UpdateSelectedPropertyAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel, Guid? value);
        /// <summary>
        /// Unlike the conversions above, this method takes no persistence database enum, only the
        /// context, the container and the model. The concept comes back as ICsConcept.
        /// </summary>
        Task<ICsConcept> GetCsConceptFromModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel csModel);
        /// <summary>
        /// This is the string-driven counterpart of GetNewAsync&lt;T&gt;: the model kind is named
        /// at run time by modelName rather than fixed by a type argument. The result is therefore
        /// only ICsModel.
        /// </summary>
        Task<ICsModel> GetNewCsModelAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, string modelName);
        /// <summary>
        /// The two single-table overloads differ in how the table is chosen. The generic one is
        /// selected by an explicit type argument, and the other by the ICsDataManager instance
        /// passed in. Both target the given database enum and return a bool.
        /// </summary>
        Task<bool> InitPersistenceTableForTargetCsDatabaseEnumAsync<T>(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Task<bool> InitPersistenceTableForTargetCsDatabaseEnumAsync(ICsContext csContext, CsEnums.CsDatabaseEnum targetCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsDataManager csDataManager);
        /// <summary>
        /// The plural method keeps its own spelling, Persistance, so a search for the singular
        /// spelling will not find it. It takes an ICsDeviceDataSyncParameters object instead of a
        /// target enum and a connection container.
        /// </summary>
        Task<bool> InitPersistanceTablesForTargetCsDatabaseEnumAsync(ICsContext csContext, ICsDeviceDataSyncParameters csDeviceDataSyncParameters);
        /// <summary>
        /// Each AddOrUpdate method takes every field of its model as a positional parameter. Each
        /// starts with the context, the container, Id, Code and IntegrationCode, and ends with
        /// parentCsModel and createCsDeviceDataRecords. Long runs of same-typed strings, bools and
        /// enums will compile even if swapped, so named arguments guard against transposition. This
        /// method alone takes two database enums, DefaultTargetPersistenceCsDatabaseEnum and
        /// PersistenceCsDatabaseEnum, one after the other. DependencyOrder is typed as a string.
        /// </summary>
        Task<ICsModel> CsConcept_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum DefaultTargetPersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string ConceptName, string ConceptMultipleName, string UIIconText, bool IsSyncClientToServerEnabled, bool IsUIPersistable, bool IsSyncServerToClientEnabled, bool IsSyncServerToClientScopedToWorkspace, bool IsAllowedOnUI, string DependencyOrder, string ModelBaseInterfaceExpression, string ModelBaseClassExpression, bool IsPartOfCs, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// In this method ActionName comes before CsConceptCode. In most other AddOrUpdate methods
        /// CsConceptCode follows IntegrationCode directly, so copying an argument list from a
        /// neighbour shifts two strings without any compile error.
        /// </summary>
        Task<ICsModel> CsAction_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string ActionName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ActionIconName, bool IsUIReadonly, bool IsPopupRequired, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// After AspectTypeUIClassName and DefaultValueMask, a float precision is followed by a
        /// long unbroken run of bools, from IsActive to IsUrlAspect. A single misplaced flag in a
        /// positional call would set the wrong aspect kind with no compiler warning.
        /// </summary>
        Task<ICsModel> CsConceptAspectType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AspectTypeName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AspectTypeUIClassName, string DefaultValueMask, float DefaultValuePrecision, bool IsActive, bool IsAllowedOnUI, bool IsChoiceAspect, bool IsContactNumberAspect, bool IsDateAspect, bool IsDateTimeAspect, bool IsEmailAspect, bool IsForeignKeyAspect, bool IsIntegrationCodeAspect, bool IsNumericDecimalAspect, bool IsNumericWholeAspect, bool IsPartOfCs, bool IsPasswordAspect, bool IsPrimaryCodeAspect, bool IsPrimaryKeyAspect, bool IsRatingAspect, bool IsStatusAspect, bool IsSummaryAspect, bool IsTextAspect, bool IsTextMultiLineAspect, bool IsTimeAspect, bool IsUIReadonly, bool IsUrlAspect, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsPlatformType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string PlatformTypeName, bool IsActive, bool IsDesktop, bool IsMDIEnabled, bool IsMobile, bool IsServer, bool IsWebBrowser, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// DataRegionName sits before PersistenceCsDatabaseEnum here, while DataRegionBaseUrl comes
        /// after it. Two region strings are therefore separated by the enum.
        /// </summary>
        Task<ICsModel> CsDataRegion_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string DataRegionName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string DataRegionBaseUrl, bool IsActive, bool IsOnlyForDebug, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// PersistenceCsDatabaseEnum and TargetCsDatabaseEnum are adjacent and of the same enum
        /// type, so swapping them compiles. Version is a double here, whereas CsApp takes its
        /// VersionNumber as a decimal.
        /// </summary>
        Task<ICsModel> CsVersionMigration_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsSystemCode, double Version, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsPlatform_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsPlatformTypeCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsPlatformImageFolder, string CsPlatformName, string CsPlatformVendorName, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// This is the widest AddOrUpdate method, mixing strings, ints and bools. AspectUIOrder,
        /// MinValueLength and MaxValueLength are ints, and MinValueLength and MaxValueLength are
        /// adjacent, so swapping them compiles. Codes for the parent concept, the related aspect
        /// and the related concept are all strings, and each must be checked for position. Like
        /// CsConcept, it carries DependencyOrder as a string.
        /// </summary>
        Task<ICsModel> CsConceptAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ParentCsConceptCode, string CsConceptAspectTypeCode, string AspectName, string AspectDisplayName, string AspectParameterDataType, string AspectParameterName, int AspectUIOrder, bool IsInherited, string RelatedCsConceptAspectCode, string DefaultValue, string ParameterDefaultValue, string ValueMask, string RelatedCsConceptCode, bool IsAspectFilteredByParentId, bool IsAspectFilteredByOwnerId, int MinValueLength, int MaxValueLength, bool IsAspectInstructionsShownByDefault, string AspectHelpText, string AspectInstructions, bool IsAspectActive, bool IsAspectRequired, string AspectCodeDataType, bool IsAspectUIVisible, bool IsPartOfCs, string DependencyOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsLocationSource_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string SourceName, bool IsLocationConnectionDerived, bool IsLocationConnectionMocked, bool IsLocationHardwareDerived, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The device refers to its platform and to the blocking user through string codes.
        /// IsBlocked is a bool placed between BlockedByCsUserCode and BlockedReason.
        /// </summary>
        Task<ICsModel> CsDevice_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsPlatformCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string DeviceName, string OperatingSystemName, string OperatingSystemVersionNo, string DeviceSignature, string BlockedByCsUserCode, bool IsBlocked, string BlockedReason, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// ValidatingId is a Guid while the validating concept is named by a string code, so the
        /// validated record is given by id rather than by code.
        /// </summary>
        Task<ICsModel> CsValidationResult_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ValidatingCsConceptCode, bool IsCompleted, bool ResultIsSuccessful, string ResultMessage, Guid ValidatingId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsLanguage_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string LanguageName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsDefaultLanguage, bool IsRightToLeftLanguage, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsCurrency_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CurrencyName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CurrencySymbol, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsUserType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string UserTypeName, bool IsSuperAdmin, bool IsUserSelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// IncorrectUserLoginCount is an int, and it is followed by the IsLockedOut and IsBlocked
        /// flags. The user's type, primary device, registration response and language are all
        /// passed as string codes.
        /// </summary>
        Task<ICsModel> CsUser_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsUserTypeCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string PrimaryDeviceCode, string CsUserRegistrationResponseCode, string FirstName, string LastName, string EmailAddress, string CsLanguageCode, string Password, bool IsActive, bool IsVerified, int IncorrectUserLoginCount, bool IsLockedOut, bool IsBlocked, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsUserDevice_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsUserCode, string CsDeviceCode, string BlockedReason, bool IsBlocked, string BlockedByCsUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// VersionNumber is a decimal, while VersionName and BaseCsLanguageCode are strings.
        /// AppName comes before CsConceptCode, as ActionName does in CsAction_AddOrUpdateAsync.
        /// </summary>
        Task<ICsModel> CsApp_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string AppName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string BaseCsLanguageCode, string VersionName, decimal VersionNumber, bool IsAppOfflineModeAllowed, bool IsAppActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// MfaCsUserLoginRequestId points to another login request by Guid. Most cross-references
        /// in these methods are string codes instead.
        /// </summary>
        Task<ICsModel> CsUserLoginRequest_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string EmailAddress, string Password, Guid MfaCsUserLoginRequestId, bool IsResponseRemembered, bool IsPartOfCs, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Password and PasswordConfirm are adjacent strings, followed by CsLanguageCode. They are
        /// passed as separate values, so the signature leaves any comparison between them to the
        /// implementation.
        /// </summary>
        Task<ICsModel> CsUserRegistrationRequest_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string WorkspaceName, string FirstName, string LastName, string EmailAddress, string Password, string PasswordConfirm, string CsLanguageCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsAppStyleProvider_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AppStyleProviderClassName, string AppStyleProviderName, bool IsActive, bool IsDefault, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsUserLoginResponse_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsUserLoginRequestCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string CsUserCode, bool IsUserLoginSuccessful, string LoginMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsUserRegistrationResponse_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsUserRegistrationRequestCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDeviceCsValidationResultCode, string RegistrationCsUserCode, bool IsRegistrationSuccessful, string RegistrationMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsView_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string PrimaryCsConceptCode, string AppNavigationName, string AppViewName, string AppMultipleViewName, bool IsInitialView, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The parameter CsViewSectionTypeEnum has the same name as its enum type. Code inside an
        /// implementation that needs the type itself must qualify it as
        /// CsEnums.CsViewSectionTypeEnum.
        /// </summary>
        Task<ICsModel> CsViewSection_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsViewCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsViewSectionTypeEnum CsViewSectionTypeEnum, string AppViewSectionCsConceptCode, string FilterAppViewSectionCsConceptAspectCode, string AppViewSectionName, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The parameter order departs from the pattern twice. The horizontal-position enum comes
        /// before CsConceptCode. OverridedCsActionName sits between CreationDateTimeUTC and
        /// LastModifiedDateTimeUTC instead of with the other strings. AppViewSectionCsActionOrder
        /// is an int.
        /// </summary>
        Task<ICsModel> CsViewSectionCsAction_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CsEnums.CsActionHorizontalPositionEnum CsActionHorizontalPositionEnum, string CsConceptCode, string CsViewSectionCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsActionCode, string RestrictForCsActionCode, int AppViewSectionCsActionOrder, DateTime CreationDateTimeUTC, string OverridedCsActionName, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsViewSectionAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsViewSectionCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AppViewSectionCsConceptAspectCode, int AppViewSectionAspectOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Nine consecutive strings, from CsDataRegionCode through WorkspaceName, carry the
        /// workspace's contact and registration details. All nine accept any string in any order,
        /// so positional calls are best replaced with named arguments.
        /// </summary>
        Task<ICsModel> CsWorkspace_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDataRegionCode, string CompanyRegistrationNumber, string EmailAddress, string FaxNumber, string MobileNumber, string PhoneNumber, string PhysicalAddress, string PostalAddress, string WorkspaceName, bool IsPartOfCs, string WorkspaceAdminCsUserCode, bool IsDefaultForDataRegion, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// IsApprovedDateTime is a non-nullable DateTime placed between the two timestamps. A
        /// caller must therefore pass some date even when IsApproved is false.
        /// </summary>
        Task<ICsModel> CsWorkspaceCsUser_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsUserCode, string CsWorkspaceCode, string CsLicenceCode, string IsApprovedByCsUserCode, bool IsAppOfflineModeAllowed, bool IsActive, bool IsApproved, DateTime CreationDateTimeUTC, DateTime IsApprovedDateTime, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsWorkspaceCsUserContext_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsWorkspaceCode, string CsWorkspaceCsUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The device-data record methods carry a CsLongString JSON payload and the id and concept
        /// code of the affected record. They take both a persistence and a target database enum,
        /// then FilterCsWorkspaceCode before FilterCsUserCode.
        /// </summary>
        Task<ICsModel> CsDeviceDataAdd_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid AddedId, string AddedCsConceptCode, CsLongString AddedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsDeviceDataChange_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid ChangedId, string ChangedCsConceptCode, CsLongString ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The change-aspect record takes both ChangedOldJSON and ChangedNewJSON as adjacent
        /// CsLongString values, so swapping them compiles. It links to its parent change through
        /// CsDeviceDataChangeCode and to a prior change through LastCsDeviceDataChangeCode.
        /// </summary>
        Task<ICsModel> CsDeviceDataChangeAspect_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, string CsDeviceDataChangeCode, Guid ChangedId, string ChangedCsConceptCode, string ChangedAspectCode, CsLongString ChangedOldJSON, CsLongString ChangedNewJSON, string LastCsDeviceDataChangeCode, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// IsDeletePermanent comes before IsSyncApplied, and both are bools, so their positions
        /// must be kept.
        /// </summary>
        Task<ICsModel> CsDeviceDataDelete_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, string CsDeviceCode, string FilterCsWorkspaceCode, string FilterCsUserCode, Guid DeletedId, string DeletedCsConceptCode, CsLongString DeletedJSON, bool IsDeletePermanent, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// In the sync request, response and response-item methods the two filter codes come in the
        /// opposite order from the add/change/delete methods: FilterCsUserCode first, then
        /// FilterCsWorkspaceCode. Both are strings, so carrying one argument list over to the other
        /// swaps them silently.
        /// </summary>
        Task<ICsModel> CsDeviceDataSyncRequest_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string CsDeviceDataSyncRequestCsConceptCode, string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// IsSuccessful and the int NoOfCsDeviceDataSyncResponseItems come before the database
        /// enums here. The request is referenced by its string code.
        /// </summary>
        Task<ICsModel> CsDeviceDataSyncResponse_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, bool IsSuccessful, int NoOfCsDeviceDataSyncResponseItems, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string CsDeviceDataSyncRequestCode, string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The item also takes the int NoOfCsDeviceDataSyncResponseItems, along with
        /// IsDeliveredToClient. It identifies its subject by ItemCsConceptCode plus ItemId, a Guid.
        /// </summary>
        Task<ICsModel> CsDeviceDataSyncResponseItem_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, bool IsDeliveredToClient, int NoOfCsDeviceDataSyncResponseItems, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, CsEnums.CsDatabaseEnum TargetCsDatabaseEnum, CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum, string CsDeviceDataSyncRequestCode, string CsDeviceCode, string FilterCsUserCode, string FilterCsWorkspaceCode, string ItemCsConceptCode, Guid ItemId, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Landing, Home and Warmer take only the shared fields: identity, concept code, database
        /// enum, timestamps, parent model and the device-data flag.
        /// </summary>
        Task<ICsModel> CsLanding_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsHome_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// TrialLicenceNoOfDays is an int that follows the IsActive, IsDefaultLicence and
        /// IsTrialLicence flags.
        /// </summary>
        Task<ICsModel> CsLicence_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string LicenceName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsActive, bool IsDefaultLicence, bool IsTrialLicence, int TrialLicenceNoOfDays, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsWarmer_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The four Is*Based flags and IsActive are adjacent bools, and their position alone
        /// decides which provider style is set.
        /// </summary>
        Task<ICsModel> CsDataSourceProviderType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string DataSourceProviderTypeName, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, bool IsActive, bool IsFileBased, bool IsRESTBased, bool IsSOAPBased, bool IsUIBased, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The provider references its type through CsDataSourceProviderTypeCode. Four adjacent
        /// bools, IsPartOfCs through IsActive, follow the three name strings.
        /// </summary>
        Task<ICsModel> CsDataSourceProvider_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsDataSourceProviderTypeCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string ConfigurationFileName, string DataSourceProviderClassName, string DataSourceProviderName, bool IsPartOfCs, bool IsAppOfflineModeAllowed, bool IsDefault, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// Six adjacent role-kind bools, from IsAdminRole to IsUISelectable, follow RoleTypeName.
        /// </summary>
        Task<ICsModel> CsRoleType_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string RoleTypeName, bool IsAdminRole, bool IsGuestRole, bool IsRegularRole, bool IsSuperAdminRole, bool IsSupervisorRole, bool IsUISelectable, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// ParentCsRoleCode is a string code, so one role can name another role as its parent
        /// alongside its workspace and role type.
        /// </summary>
        Task<ICsModel> CsRole_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsWorkspaceCode, string CsRoleTypeCode, string ParentCsRoleCode, string RoleName, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        Task<ICsModel> CsRoleMember_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, string CsRoleCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string MemberCsUserCode, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The grant ties a role code to control concept, aspect and action codes plus an
        /// overriding action name, all strings, with IsAccessGranted as the single bool.
        /// </summary>
        Task<ICsModel> CsRoleCsConceptCsAction_AddOrUpdateAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsRoleCode, string ControlCsConceptCode, string ControlCsConceptAspectCode, string ControlCsActionCode, string ControlOverridedCsActionName, bool IsAccessGranted, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICsModel parentCsModel, bool createCsDeviceDataRecords);
        /// <summary>
        /// The GetNew family takes Id as a required Guid and Code as a required string. It has no
        /// database enum and no type parameter, and returns ICsModel. GetNewAsync&lt;T&gt; and
        /// GetNewAsCsModelAsync&lt;T&gt; take an optional nullable id instead. The models follow
        /// the same order as the data managers and the AddOrUpdate methods.
        /// </summary>
        Task<ICsModel> CsConcept_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsConceptAspectType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsPlatformType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDataRegion_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsVersionMigration_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsPlatform_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsConceptAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsLocationSource_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsValidationResult_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsLanguage_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsCurrency_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        /// <summary>
        /// CsUser_GetNewAsync matches the other GetNew methods in shape, so the user's fields can
        /// only be set after the call, unlike with CsUser_AddOrUpdateAsync.
        /// </summary>
        Task<ICsModel> CsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserDevice_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsApp_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserLoginRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserRegistrationRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsAppStyleProvider_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserLoginResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsUserRegistrationResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsView_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsViewSection_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsViewSectionCsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsViewSectionAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsWorkspace_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsWorkspaceCsUser_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsWorkspaceCsUserContext_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        /// <summary>
        /// The device-data GetNew methods take the same five parameters as the rest. Payload,
        /// target enum and filter codes are not supplied at this point.
        /// </summary>
        Task<ICsModel> CsDeviceDataAdd_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataChange_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataChangeAspect_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataDelete_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataSyncRequest_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataSyncResponse_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDeviceDataSyncResponseItem_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsLanding_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsHome_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsLicence_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsWarmer_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDataSourceProviderType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsDataSourceProvider_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsRoleType_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsRole_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        Task<ICsModel> CsRoleMember_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
        /// <summary>
        /// This is the last GetNew method, matching the last data manager and the last AddOrUpdate
        /// method, so it closes all three parallel lists.
        /// </summary>
        Task<ICsModel> CsRoleCsConceptCsAction_GetNewAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, Guid Id, string Code, ICsModel parentCsModel);
    }
}
