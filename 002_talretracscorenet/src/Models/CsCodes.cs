/*
 * Holds a single table of named string constants that spell out concept names, aspect type names,
 * per-concept property codes, action verbs and a few type codes, so other code can refer to them
 * by symbol instead of repeating literals. Apart from the null-valued NULL, each value is the
 * exact text of its own field name, which makes all values distinct from one another. Property
 * codes take the form concept name, one underscore, property name. Nothing here holds state or
 * needs calling in any order; the values are fixed once the type is initialised.
 */
namespace talretra.cs.core.net.Models;

/// <summary>
/// The class has no constructor or instance members, so an instance carries nothing; every member
/// is a static readonly field read straight off the type. Because the fields are readonly rather
/// than const, their values are taken at run time, so they cannot be used as switch case labels,
/// attribute arguments or default parameter values. A value change here is seen by other assemblies
/// without rebuilding them.
/// </summary>
public class CsCodes
{
    /// <summary>
    /// The only nullable member and the only one whose value is not its own name. Comparing any
    /// string to it with == is the same as comparing to null, and calling a method on it throws a
    /// NullReferenceException.
    /// </summary>
    public static readonly string? NULL = null;
    /// <summary>
    /// Concept names run from here through iOSDeviceCheckRequest. None of them contains an
    /// underscore, so in any property code further down, the text before the single underscore is
    /// always one of these names. For example, CsDevice_CsPlatformId splits into CsDevice and
    /// CsPlatformId.
    /// </summary>
    public static readonly string CsConcept = "CsConcept";
    public static readonly string CsAction = "CsAction";
    public static readonly string CsConceptAspectType = "CsConceptAspectType";
    public static readonly string CsPlatformType = "CsPlatformType";
    public static readonly string CsDataRegion = "CsDataRegion";
    public static readonly string CsVersionMigration = "CsVersionMigration";
    public static readonly string CsPlatform = "CsPlatform";
    public static readonly string CsConceptAspect = "CsConceptAspect";
    public static readonly string CsLocationSource = "CsLocationSource";
    public static readonly string CsDevice = "CsDevice";
    public static readonly string CsValidationResult = "CsValidationResult";
    public static readonly string CsLanguage = "CsLanguage";
    public static readonly string CsCurrency = "CsCurrency";
    public static readonly string CsUserType = "CsUserType";
    public static readonly string CsUser = "CsUser";
    public static readonly string CsUserDevice = "CsUserDevice";
    public static readonly string CsApp = "CsApp";
    public static readonly string CsUserLoginRequest = "CsUserLoginRequest";
    public static readonly string CsUserRegistrationRequest = "CsUserRegistrationRequest";
    public static readonly string CsAppStyleProvider = "CsAppStyleProvider";
    public static readonly string CsUserLoginResponse = "CsUserLoginResponse";
    public static readonly string CsUserRegistrationResponse = "CsUserRegistrationResponse";
    public static readonly string CsView = "CsView";
    public static readonly string CsViewSection = "CsViewSection";
    public static readonly string CsViewSectionCsAction = "CsViewSectionCsAction";
    public static readonly string CsViewSectionAspect = "CsViewSectionAspect";
    public static readonly string CsWorkspace = "CsWorkspace";
    public static readonly string CsWorkspaceCsUser = "CsWorkspaceCsUser";
    public static readonly string CsWorkspaceCsUserContext = "CsWorkspaceCsUserContext";
    public static readonly string CsDeviceDataAdd = "CsDeviceDataAdd";
    public static readonly string CsDeviceDataChange = "CsDeviceDataChange";
    public static readonly string CsDeviceDataChangeAspect = "CsDeviceDataChangeAspect";
    public static readonly string CsDeviceDataDelete = "CsDeviceDataDelete";
    public static readonly string CsDeviceDataSyncRequest = "CsDeviceDataSyncRequest";
    public static readonly string CsDeviceDataSyncResponse = "CsDeviceDataSyncResponse";
    public static readonly string CsDeviceDataSyncResponseItem = "CsDeviceDataSyncResponseItem";
    public static readonly string CsLanding = "CsLanding";
    public static readonly string CsHome = "CsHome";
    public static readonly string CsLicence = "CsLicence";
    public static readonly string CsWarmer = "CsWarmer";
    public static readonly string CsDataSourceProviderType = "CsDataSourceProviderType";
    public static readonly string CsDataSourceProvider = "CsDataSourceProvider";
    public static readonly string CsRoleType = "CsRoleType";
    public static readonly string CsRole = "CsRole";
    public static readonly string CsRoleMember = "CsRoleMember";
    public static readonly string CsRoleCsConceptCsAction = "CsRoleCsConceptCsAction";
    public static readonly string CsDevicePlatformType = "CsDevicePlatformType";
    public static readonly string CsDevicePlatform = "CsDevicePlatform";
    public static readonly string CsWks = "CsWks";
    public static readonly string CsMenu = "CsMenu";
    public static readonly string CsViewNavigationRequest = "CsViewNavigationRequest";
    public static readonly string CsTimeZone = "CsTimeZone";
    /// <summary>
    /// The only concept-style name that starts with a lowercase letter. String comparison with ==
    /// is ordinal and case-sensitive, so the exact casing has to be kept. This name, like
    /// CsDevicePlatformType, CsDevicePlatform, CsWks, CsMenu, CsViewNavigationRequest and
    /// CsTimeZone above, has no Concept_Property codes in this class.
    /// </summary>
    public static readonly string iOSDeviceCheckRequest = "iOSDeviceCheckRequest";
    
    /// <summary>
    /// Aspect type codes run from here to CsConceptAspectTextMultiLine: 40 values, 21 base kinds
    /// and 19 ReadOnly variants, listed in no alphabetical order. Each one starts with the text
    /// CsConceptAspect, as do the CsConceptAspect and CsConceptAspectType concept names and their
    /// property codes. A prefix test on CsConceptAspect alone therefore matches all of them.
    /// Telling them apart takes an exact match, or a check on the underscore, which no aspect type
    /// code contains.
    /// </summary>
    public static readonly string CsConceptAspectRating = "CsConceptAspectRating";
    public static readonly string CsConceptAspectContactNumber = "CsConceptAspectContactNumber";
    /// <summary>
    /// One of two base kinds with no ReadOnly counterpart, the other being
    /// CsConceptAspectSpaceFiller. It also has no matching Is…Aspect flag among the
    /// CsConceptAspectType property codes.
    /// </summary>
    public static readonly string CsConceptAspectActionButton = "CsConceptAspectActionButton";
    public static readonly string CsConceptAspectUrlReadOnly = "CsConceptAspectUrlReadOnly";
    public static readonly string CsConceptAspectIntegrationCodeReadOnly = "CsConceptAspectIntegrationCodeReadOnly";
    public static readonly string CsConceptAspectEmailReadOnly = "CsConceptAspectEmailReadOnly";
    public static readonly string CsConceptAspectTimeReadOnly = "CsConceptAspectTimeReadOnly";
    public static readonly string CsConceptAspectRatingReadOnly = "CsConceptAspectRatingReadOnly";
    /// <summary>
    /// The ReadOnly variants keep the base name whole and add ReadOnly with a capital O. Here
    /// CsConceptAspectText pairs with CsConceptAspectTextReadOnly, and CsConceptAspectTextMultiLine
    /// pairs with CsConceptAspectTextMultiLineReadOnly. Because Text is a prefix of TextMultiLine,
    /// a StartsWith check on CsConceptAspectText also matches the multi-line codes.
    /// </summary>
    public static readonly string CsConceptAspectText = "CsConceptAspectText";
    public static readonly string CsConceptAspectNumericDecimal = "CsConceptAspectNumericDecimal";
    public static readonly string CsConceptAspectIntegrationCode = "CsConceptAspectIntegrationCode";
    public static readonly string CsConceptAspectDateTimeReadOnly = "CsConceptAspectDateTimeReadOnly";
    public static readonly string CsConceptAspectSummary = "CsConceptAspectSummary";
    public static readonly string CsConceptAspectNumericWhole = "CsConceptAspectNumericWhole";
    public static readonly string CsConceptAspectPrimaryCodeReadOnly = "CsConceptAspectPrimaryCodeReadOnly";
    public static readonly string CsConceptAspectSummaryReadOnly = "CsConceptAspectSummaryReadOnly";
    public static readonly string CsConceptAspectTextReadOnly = "CsConceptAspectTextReadOnly";
    public static readonly string CsConceptAspectPasswordReadOnly = "CsConceptAspectPasswordReadOnly";
    public static readonly string CsConceptAspectEmail = "CsConceptAspectEmail";
    public static readonly string CsConceptAspectDateReadOnly = "CsConceptAspectDateReadOnly";
    public static readonly string CsConceptAspectNumericWholeReadOnly = "CsConceptAspectNumericWholeReadOnly";
    public static readonly string CsConceptAspectStatus = "CsConceptAspectStatus";
    /// <summary>
    /// CsConceptAspectDate is a prefix of CsConceptAspectDateTime, and both have ReadOnly forms. A
    /// StartsWith test on the Date code therefore also catches the DateTime codes, and an EndsWith
    /// test on ReadOnly catches all 19 variants at once.
    /// </summary>
    public static readonly string CsConceptAspectDateTime = "CsConceptAspectDateTime";
    public static readonly string CsConceptAspectChoiceReadOnly = "CsConceptAspectChoiceReadOnly";
    public static readonly string CsConceptAspectPrimaryKeyReadOnly = "CsConceptAspectPrimaryKeyReadOnly";
    public static readonly string CsConceptAspectPassword = "CsConceptAspectPassword";
    public static readonly string CsConceptAspectNumericDecimalReadOnly = "CsConceptAspectNumericDecimalReadOnly";
    public static readonly string CsConceptAspectChoice = "CsConceptAspectChoice";
    /// <summary>
    /// The second base kind, with ActionButton, that has neither a ReadOnly variant nor an
    /// Is…Aspect flag in the CsConceptAspectType group.
    /// </summary>
    public static readonly string CsConceptAspectSpaceFiller = "CsConceptAspectSpaceFiller";
    public static readonly string CsConceptAspectDate = "CsConceptAspectDate";
    public static readonly string CsConceptAspectPrimaryCode = "CsConceptAspectPrimaryCode";
    public static readonly string CsConceptAspectPrimaryKey = "CsConceptAspectPrimaryKey";
    public static readonly string CsConceptAspectTextMultiLineReadOnly = "CsConceptAspectTextMultiLineReadOnly";
    public static readonly string CsConceptAspectContactNumberReadOnly = "CsConceptAspectContactNumberReadOnly";
    public static readonly string CsConceptAspectForeignKeyReadOnly = "CsConceptAspectForeignKeyReadOnly";
    public static readonly string CsConceptAspectTime = "CsConceptAspectTime";
    public static readonly string CsConceptAspectUrl = "CsConceptAspectUrl";
    public static readonly string CsConceptAspectStatusReadOnly = "CsConceptAspectStatusReadOnly";
    public static readonly string CsConceptAspectForeignKey = "CsConceptAspectForeignKey";
    public static readonly string CsConceptAspectTextMultiLine = "CsConceptAspectTextMultiLine";
    /// <summary>
    /// Property codes begin here and run to the CsWorkspaceCsUserContext block. The groups come in
    /// ascending ordinal order of concept name, CsAction first and CsWorkspaceCsUserContext last.
    /// Every group opens with Id, Code and IntegrationCode. Every group includes CsConceptId,
    /// PersistenceCsDatabaseEnum, CreationDateTimeUTC and LastModifiedDateTimeUTC, and ends with
    /// LastModifiedDateTimeUTC. Each value holds exactly one underscore.
    /// </summary>
    public static readonly string CsAction_Id = "CsAction_Id";
    public static readonly string CsAction_Code = "CsAction_Code";
    public static readonly string CsAction_IntegrationCode = "CsAction_IntegrationCode";
    public static readonly string CsAction_ActionName = "CsAction_ActionName";
    /// <summary>
    /// Every property group carries a Concept_CsConceptId code. Its value, such as
    /// CsAction_CsConceptId, differs from the bare concept name CsAction, so the two strings are
    /// never equal under ordinal comparison.
    /// </summary>
    public static readonly string CsAction_CsConceptId = "CsAction_CsConceptId";
    /// <summary>
    /// The PersistenceCsDatabaseEnum suffix recurs in every group, and some groups also carry
    /// TargetCsDatabaseEnum. Only the suffix is shared: each value keeps its own concept prefix, so
    /// CsAction_PersistenceCsDatabaseEnum and CsApp_PersistenceCsDatabaseEnum are different
    /// strings.
    /// </summary>
    public static readonly string CsAction_PersistenceCsDatabaseEnum = "CsAction_PersistenceCsDatabaseEnum";
    public static readonly string CsAction_ActionIconName = "CsAction_ActionIconName";
    /// <summary>
    /// Spelled IsUIReadonly with a lowercase o, unlike the aspect type codes that end in ReadOnly.
    /// The same spelling appears in CsConceptAspectType_IsUIReadonly. Matches are case-sensitive,
    /// so a lookup that uses the other casing finds nothing.
    /// </summary>
    public static readonly string CsAction_IsUIReadonly = "CsAction_IsUIReadonly";
    public static readonly string CsAction_IsPopupRequired = "CsAction_IsPopupRequired";
    public static readonly string CsAction_IsActive = "CsAction_IsActive";
    public static readonly string CsAction_CreationDateTimeUTC = "CsAction_CreationDateTimeUTC";
    public static readonly string CsAction_LastModifiedDateTimeUTC = "CsAction_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsApp group has thirteen codes. Beyond the shared ones it holds a name, a base language
    /// id, version name and number, and two flags. Its activity flag is IsAppActive, not the plain
    /// IsActive found in many other groups.
    /// </summary>
    public static readonly string CsApp_Id = "CsApp_Id";
    public static readonly string CsApp_Code = "CsApp_Code";
    public static readonly string CsApp_IntegrationCode = "CsApp_IntegrationCode";
    public static readonly string CsApp_AppName = "CsApp_AppName";
    public static readonly string CsApp_CsConceptId = "CsApp_CsConceptId";
    public static readonly string CsApp_PersistenceCsDatabaseEnum = "CsApp_PersistenceCsDatabaseEnum";
    public static readonly string CsApp_BaseCsLanguageId = "CsApp_BaseCsLanguageId";
    public static readonly string CsApp_VersionName = "CsApp_VersionName";
    public static readonly string CsApp_VersionNumber = "CsApp_VersionNumber";
    /// <summary>
    /// IsAppOfflineModeAllowed also appears under CsDataSourceProvider and CsWorkspaceCsUser. Each
    /// copy is a separate string carrying its own concept prefix.
    /// </summary>
    public static readonly string CsApp_IsAppOfflineModeAllowed = "CsApp_IsAppOfflineModeAllowed";
    public static readonly string CsApp_IsAppActive = "CsApp_IsAppActive";
    public static readonly string CsApp_CreationDateTimeUTC = "CsApp_CreationDateTimeUTC";
    public static readonly string CsApp_LastModifiedDateTimeUTC = "CsApp_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsAppStyleProvider group has eleven codes. Besides the shared ones it holds a class
    /// name, a display name and the IsActive and IsDefault flags, the same pair of flags that
    /// CsDataSourceProvider carries.
    /// </summary>
    public static readonly string CsAppStyleProvider_Id = "CsAppStyleProvider_Id";
    public static readonly string CsAppStyleProvider_Code = "CsAppStyleProvider_Code";
    public static readonly string CsAppStyleProvider_IntegrationCode = "CsAppStyleProvider_IntegrationCode";
    public static readonly string CsAppStyleProvider_CsConceptId = "CsAppStyleProvider_CsConceptId";
    public static readonly string CsAppStyleProvider_PersistenceCsDatabaseEnum = "CsAppStyleProvider_PersistenceCsDatabaseEnum";
    public static readonly string CsAppStyleProvider_AppStyleProviderClassName = "CsAppStyleProvider_AppStyleProviderClassName";
    public static readonly string CsAppStyleProvider_AppStyleProviderName = "CsAppStyleProvider_AppStyleProviderName";
    public static readonly string CsAppStyleProvider_IsActive = "CsAppStyleProvider_IsActive";
    public static readonly string CsAppStyleProvider_IsDefault = "CsAppStyleProvider_IsDefault";
    public static readonly string CsAppStyleProvider_CreationDateTimeUTC = "CsAppStyleProvider_CreationDateTimeUTC";
    public static readonly string CsAppStyleProvider_LastModifiedDateTimeUTC = "CsAppStyleProvider_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsConcept group is the second largest of the concept groups, with 21 codes. It carries
    /// both CsConcept_CsConceptId and CsConcept_ParentCsConceptId. It has sync and UI flags, a
    /// DependencyOrder, and two Model…Expression codes.
    /// </summary>
    public static readonly string CsConcept_Id = "CsConcept_Id";
    public static readonly string CsConcept_Code = "CsConcept_Code";
    public static readonly string CsConcept_IntegrationCode = "CsConcept_IntegrationCode";
    /// <summary>
    /// Built the same way as every other Concept_CsConceptId code, so the concept name appears
    /// twice in the value. Splitting at the underscore still yields CsConcept and CsConceptId.
    /// </summary>
    public static readonly string CsConcept_CsConceptId = "CsConcept_CsConceptId";
    /// <summary>
    /// The only group with both DefaultTargetPersistenceCsDatabaseEnum and
    /// PersistenceCsDatabaseEnum. The two values differ only after the underscore, so they can be
    /// confused by a substring check on PersistenceCsDatabaseEnum.
    /// </summary>
    public static readonly string CsConcept_DefaultTargetPersistenceCsDatabaseEnum = "CsConcept_DefaultTargetPersistenceCsDatabaseEnum";
    public static readonly string CsConcept_PersistenceCsDatabaseEnum = "CsConcept_PersistenceCsDatabaseEnum";
    public static readonly string CsConcept_ParentCsConceptId = "CsConcept_ParentCsConceptId";
    public static readonly string CsConcept_ConceptName = "CsConcept_ConceptName";
    public static readonly string CsConcept_ConceptMultipleName = "CsConcept_ConceptMultipleName";
    public static readonly string CsConcept_UIIconText = "CsConcept_UIIconText";
    /// <summary>
    /// Three sync flags sit here: IsSyncClientToServerEnabled, IsSyncServerToClientEnabled and
    /// IsSyncServerToClientScopedToWorkspace. The last starts with the full text of the second, so
    /// a StartsWith check on CsConcept_IsSyncServerToClientEnabled matches only itself, but one on
    /// CsConcept_IsSyncServerToClient matches both.
    /// </summary>
    public static readonly string CsConcept_IsSyncClientToServerEnabled = "CsConcept_IsSyncClientToServerEnabled";
    public static readonly string CsConcept_IsUIPersistable = "CsConcept_IsUIPersistable";
    public static readonly string CsConcept_IsSyncServerToClientEnabled = "CsConcept_IsSyncServerToClientEnabled";
    public static readonly string CsConcept_IsSyncServerToClientScopedToWorkspace = "CsConcept_IsSyncServerToClientScopedToWorkspace";
    public static readonly string CsConcept_IsAllowedOnUI = "CsConcept_IsAllowedOnUI";
    /// <summary>
    /// DependencyOrder appears here and again under CsConceptAspect. With their prefixes the two
    /// are distinct values.
    /// </summary>
    public static readonly string CsConcept_DependencyOrder = "CsConcept_DependencyOrder";
    public static readonly string CsConcept_ModelBaseInterfaceExpression = "CsConcept_ModelBaseInterfaceExpression";
    public static readonly string CsConcept_ModelBaseClassExpression = "CsConcept_ModelBaseClassExpression";
    /// <summary>
    /// IsPartOfCs recurs in the CsConcept, CsConceptAspect, CsConceptAspectType,
    /// CsDataSourceProvider, CsUserLoginRequest and CsWorkspace groups. Each copy keeps its own
    /// prefix.
    /// </summary>
    public static readonly string CsConcept_IsPartOfCs = "CsConcept_IsPartOfCs";
    public static readonly string CsConcept_CreationDateTimeUTC = "CsConcept_CreationDateTimeUTC";
    public static readonly string CsConcept_LastModifiedDateTimeUTC = "CsConcept_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsConceptAspect group is the largest property group, with 33 codes. It includes both
    /// ParentCsConceptId and RelatedCsConceptId, a link to its aspect type through
    /// CsConceptAspectTypeId, and a RelatedCsConceptAspectId. It also holds naming, ordering,
    /// default-value, mask, length-limit, help and visibility codes.
    /// </summary>
    public static readonly string CsConceptAspect_Id = "CsConceptAspect_Id";
    public static readonly string CsConceptAspect_Code = "CsConceptAspect_Code";
    public static readonly string CsConceptAspect_IntegrationCode = "CsConceptAspect_IntegrationCode";
    public static readonly string CsConceptAspect_CsConceptId = "CsConceptAspect_CsConceptId";
    public static readonly string CsConceptAspect_PersistenceCsDatabaseEnum = "CsConceptAspect_PersistenceCsDatabaseEnum";
    public static readonly string CsConceptAspect_ParentCsConceptId = "CsConceptAspect_ParentCsConceptId";
    /// <summary>
    /// The segment after the underscore contains the CsConceptAspectType concept name. The value
    /// still has one underscore, so its concept part is CsConceptAspect, not CsConceptAspectType.
    /// </summary>
    public static readonly string CsConceptAspect_CsConceptAspectTypeId = "CsConceptAspect_CsConceptAspectTypeId";
    public static readonly string CsConceptAspect_AspectName = "CsConceptAspect_AspectName";
    public static readonly string CsConceptAspect_AspectDisplayName = "CsConceptAspect_AspectDisplayName";
    public static readonly string CsConceptAspect_AspectParameterDataType = "CsConceptAspect_AspectParameterDataType";
    public static readonly string CsConceptAspect_AspectParameterName = "CsConceptAspect_AspectParameterName";
    public static readonly string CsConceptAspect_AspectUIOrder = "CsConceptAspect_AspectUIOrder";
    public static readonly string CsConceptAspect_IsInherited = "CsConceptAspect_IsInherited";
    public static readonly string CsConceptAspect_RelatedCsConceptAspectId = "CsConceptAspect_RelatedCsConceptAspectId";
    /// <summary>
    /// DefaultValue and ParameterDefaultValue end the same way. An EndsWith test on DefaultValue
    /// matches both, and also matches CsConceptAspectType_DefaultValueMask only if the test text is
    /// DefaultValueMask.
    /// </summary>
    public static readonly string CsConceptAspect_DefaultValue = "CsConceptAspect_DefaultValue";
    public static readonly string CsConceptAspect_ParameterDefaultValue = "CsConceptAspect_ParameterDefaultValue";
    public static readonly string CsConceptAspect_ValueMask = "CsConceptAspect_ValueMask";
    public static readonly string CsConceptAspect_RelatedCsConceptId = "CsConceptAspect_RelatedCsConceptId";
    public static readonly string CsConceptAspect_IsAspectFilteredByParentId = "CsConceptAspect_IsAspectFilteredByParentId";
    public static readonly string CsConceptAspect_IsAspectFilteredByOwnerId = "CsConceptAspect_IsAspectFilteredByOwnerId";
    /// <summary>
    /// MinValueLength and MaxValueLength are a pair. They differ only in their first three letters
    /// after the underscore.
    /// </summary>
    public static readonly string CsConceptAspect_MinValueLength = "CsConceptAspect_MinValueLength";
    public static readonly string CsConceptAspect_MaxValueLength = "CsConceptAspect_MaxValueLength";
    public static readonly string CsConceptAspect_IsAspectInstructionsShownByDefault = "CsConceptAspect_IsAspectInstructionsShownByDefault";
    public static readonly string CsConceptAspect_AspectHelpText = "CsConceptAspect_AspectHelpText";
    public static readonly string CsConceptAspect_AspectInstructions = "CsConceptAspect_AspectInstructions";
    public static readonly string CsConceptAspect_IsAspectActive = "CsConceptAspect_IsAspectActive";
    public static readonly string CsConceptAspect_IsAspectRequired = "CsConceptAspect_IsAspectRequired";
    public static readonly string CsConceptAspect_AspectCodeDataType = "CsConceptAspect_AspectCodeDataType";
    public static readonly string CsConceptAspect_IsAspectUIVisible = "CsConceptAspect_IsAspectUIVisible";
    public static readonly string CsConceptAspect_IsPartOfCs = "CsConceptAspect_IsPartOfCs";
    public static readonly string CsConceptAspect_DependencyOrder = "CsConceptAspect_DependencyOrder";
    public static readonly string CsConceptAspect_CreationDateTimeUTC = "CsConceptAspect_CreationDateTimeUTC";
    public static readonly string CsConceptAspect_LastModifiedDateTimeUTC = "CsConceptAspect_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsConceptAspectType group has 34 codes, the most of any group. Its concept part shares
    /// the CsConceptAspect prefix with the preceding group and with the 40 aspect type codes, so
    /// code that groups values by prefix has to split at the underscore rather than test
    /// StartsWith.
    /// </summary>
    public static readonly string CsConceptAspectType_Id = "CsConceptAspectType_Id";
    public static readonly string CsConceptAspectType_Code = "CsConceptAspectType_Code";
    public static readonly string CsConceptAspectType_IntegrationCode = "CsConceptAspectType_IntegrationCode";
    public static readonly string CsConceptAspectType_AspectTypeName = "CsConceptAspectType_AspectTypeName";
    public static readonly string CsConceptAspectType_CsConceptId = "CsConceptAspectType_CsConceptId";
    public static readonly string CsConceptAspectType_PersistenceCsDatabaseEnum = "CsConceptAspectType_PersistenceCsDatabaseEnum";
    public static readonly string CsConceptAspectType_AspectTypeUIClassName = "CsConceptAspectType_AspectTypeUIClassName";
    public static readonly string CsConceptAspectType_DefaultValueMask = "CsConceptAspectType_DefaultValueMask";
    public static readonly string CsConceptAspectType_DefaultValuePrecision = "CsConceptAspectType_DefaultValuePrecision";
    public static readonly string CsConceptAspectType_IsActive = "CsConceptAspectType_IsActive";
    public static readonly string CsConceptAspectType_IsAllowedOnUI = "CsConceptAspectType_IsAllowedOnUI";
    /// <summary>
    /// The 19 Is…Aspect flags from here to IsUrlAspect name exactly the 19 base kinds that have a
    /// ReadOnly aspect type code. ActionButton and SpaceFiller are absent from both lists. Keeping
    /// the three lists in step means that a new kind with a ReadOnly form gets a base code, a
    /// ReadOnly code and a flag here.
    /// </summary>
    public static readonly string CsConceptAspectType_IsChoiceAspect = "CsConceptAspectType_IsChoiceAspect";
    public static readonly string CsConceptAspectType_IsContactNumberAspect = "CsConceptAspectType_IsContactNumberAspect";
    public static readonly string CsConceptAspectType_IsDateAspect = "CsConceptAspectType_IsDateAspect";
    public static readonly string CsConceptAspectType_IsDateTimeAspect = "CsConceptAspectType_IsDateTimeAspect";
    public static readonly string CsConceptAspectType_IsEmailAspect = "CsConceptAspectType_IsEmailAspect";
    public static readonly string CsConceptAspectType_IsForeignKeyAspect = "CsConceptAspectType_IsForeignKeyAspect";
    public static readonly string CsConceptAspectType_IsIntegrationCodeAspect = "CsConceptAspectType_IsIntegrationCodeAspect";
    public static readonly string CsConceptAspectType_IsNumericDecimalAspect = "CsConceptAspectType_IsNumericDecimalAspect";
    public static readonly string CsConceptAspectType_IsNumericWholeAspect = "CsConceptAspectType_IsNumericWholeAspect";
    public static readonly string CsConceptAspectType_IsPartOfCs = "CsConceptAspectType_IsPartOfCs";
    public static readonly string CsConceptAspectType_IsPasswordAspect = "CsConceptAspectType_IsPasswordAspect";
    public static readonly string CsConceptAspectType_IsPrimaryCodeAspect = "CsConceptAspectType_IsPrimaryCodeAspect";
    public static readonly string CsConceptAspectType_IsPrimaryKeyAspect = "CsConceptAspectType_IsPrimaryKeyAspect";
    public static readonly string CsConceptAspectType_IsRatingAspect = "CsConceptAspectType_IsRatingAspect";
    public static readonly string CsConceptAspectType_IsStatusAspect = "CsConceptAspectType_IsStatusAspect";
    public static readonly string CsConceptAspectType_IsSummaryAspect = "CsConceptAspectType_IsSummaryAspect";
    public static readonly string CsConceptAspectType_IsTextAspect = "CsConceptAspectType_IsTextAspect";
    public static readonly string CsConceptAspectType_IsTextMultiLineAspect = "CsConceptAspectType_IsTextMultiLineAspect";
    public static readonly string CsConceptAspectType_IsTimeAspect = "CsConceptAspectType_IsTimeAspect";
    /// <summary>
    /// Uses the same lowercase-o spelling as CsAction_IsUIReadonly. It sits in the alphabetical run
    /// of Is… flags between IsTimeAspect and IsUrlAspect.
    /// </summary>
    public static readonly string CsConceptAspectType_IsUIReadonly = "CsConceptAspectType_IsUIReadonly";
    public static readonly string CsConceptAspectType_IsUrlAspect = "CsConceptAspectType_IsUrlAspect";
    public static readonly string CsConceptAspectType_CreationDateTimeUTC = "CsConceptAspectType_CreationDateTimeUTC";
    public static readonly string CsConceptAspectType_LastModifiedDateTimeUTC = "CsConceptAspectType_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsCurrency group has ten codes. Beyond the shared ones it holds only a name, a symbol
    /// and IsActive.
    /// </summary>
    public static readonly string CsCurrency_Id = "CsCurrency_Id";
    public static readonly string CsCurrency_Code = "CsCurrency_Code";
    public static readonly string CsCurrency_IntegrationCode = "CsCurrency_IntegrationCode";
    public static readonly string CsCurrency_CsConceptId = "CsCurrency_CsConceptId";
    public static readonly string CsCurrency_CurrencyName = "CsCurrency_CurrencyName";
    public static readonly string CsCurrency_PersistenceCsDatabaseEnum = "CsCurrency_PersistenceCsDatabaseEnum";
    public static readonly string CsCurrency_CurrencySymbol = "CsCurrency_CurrencySymbol";
    public static readonly string CsCurrency_IsActive = "CsCurrency_IsActive";
    public static readonly string CsCurrency_CreationDateTimeUTC = "CsCurrency_CreationDateTimeUTC";
    public static readonly string CsCurrency_LastModifiedDateTimeUTC = "CsCurrency_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDataRegion group has eleven codes. It adds a base url and two flags, IsActive and
    /// IsOnlyForDebug. Other groups link to it through CsDataRegionId codes under
    /// CsUserLoginRequest, CsUserLoginResponse, CsUserRegistrationRequest and CsWorkspace.
    /// </summary>
    public static readonly string CsDataRegion_Id = "CsDataRegion_Id";
    public static readonly string CsDataRegion_Code = "CsDataRegion_Code";
    public static readonly string CsDataRegion_IntegrationCode = "CsDataRegion_IntegrationCode";
    public static readonly string CsDataRegion_CsConceptId = "CsDataRegion_CsConceptId";
    public static readonly string CsDataRegion_DataRegionName = "CsDataRegion_DataRegionName";
    public static readonly string CsDataRegion_PersistenceCsDatabaseEnum = "CsDataRegion_PersistenceCsDatabaseEnum";
    public static readonly string CsDataRegion_DataRegionBaseUrl = "CsDataRegion_DataRegionBaseUrl";
    public static readonly string CsDataRegion_IsActive = "CsDataRegion_IsActive";
    public static readonly string CsDataRegion_IsOnlyForDebug = "CsDataRegion_IsOnlyForDebug";
    public static readonly string CsDataRegion_CreationDateTimeUTC = "CsDataRegion_CreationDateTimeUTC";
    public static readonly string CsDataRegion_LastModifiedDateTimeUTC = "CsDataRegion_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDataSourceProvider group has fifteen codes. It links to its type through
    /// CsDataSourceProviderTypeId and holds a configuration file name, a class name and a provider
    /// name, plus four flags.
    /// </summary>
    public static readonly string CsDataSourceProvider_Id = "CsDataSourceProvider_Id";
    public static readonly string CsDataSourceProvider_Code = "CsDataSourceProvider_Code";
    public static readonly string CsDataSourceProvider_IntegrationCode = "CsDataSourceProvider_IntegrationCode";
    public static readonly string CsDataSourceProvider_CsConceptId = "CsDataSourceProvider_CsConceptId";
    public static readonly string CsDataSourceProvider_CsDataSourceProviderTypeId = "CsDataSourceProvider_CsDataSourceProviderTypeId";
    public static readonly string CsDataSourceProvider_PersistenceCsDatabaseEnum = "CsDataSourceProvider_PersistenceCsDatabaseEnum";
    public static readonly string CsDataSourceProvider_ConfigurationFileName = "CsDataSourceProvider_ConfigurationFileName";
    public static readonly string CsDataSourceProvider_DataSourceProviderClassName = "CsDataSourceProvider_DataSourceProviderClassName";
    public static readonly string CsDataSourceProvider_DataSourceProviderName = "CsDataSourceProvider_DataSourceProviderName";
    public static readonly string CsDataSourceProvider_IsPartOfCs = "CsDataSourceProvider_IsPartOfCs";
    public static readonly string CsDataSourceProvider_IsAppOfflineModeAllowed = "CsDataSourceProvider_IsAppOfflineModeAllowed";
    public static readonly string CsDataSourceProvider_IsDefault = "CsDataSourceProvider_IsDefault";
    public static readonly string CsDataSourceProvider_IsActive = "CsDataSourceProvider_IsActive";
    public static readonly string CsDataSourceProvider_CreationDateTimeUTC = "CsDataSourceProvider_CreationDateTimeUTC";
    public static readonly string CsDataSourceProvider_LastModifiedDateTimeUTC = "CsDataSourceProvider_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDataSourceProviderType group has thirteen codes. Its four Is…Based flags, File, REST,
    /// SOAP and UI, line up by name with the four type codes CsDataSourceProviderType_File, _REST,
    /// _SOAP and _UI near the end of the class. Those type codes share this group's prefix but are
    /// not among the properties listed here.
    /// </summary>
    public static readonly string CsDataSourceProviderType_Id = "CsDataSourceProviderType_Id";
    public static readonly string CsDataSourceProviderType_Code = "CsDataSourceProviderType_Code";
    public static readonly string CsDataSourceProviderType_IntegrationCode = "CsDataSourceProviderType_IntegrationCode";
    public static readonly string CsDataSourceProviderType_CsConceptId = "CsDataSourceProviderType_CsConceptId";
    public static readonly string CsDataSourceProviderType_DataSourceProviderTypeName = "CsDataSourceProviderType_DataSourceProviderTypeName";
    public static readonly string CsDataSourceProviderType_PersistenceCsDatabaseEnum = "CsDataSourceProviderType_PersistenceCsDatabaseEnum";
    public static readonly string CsDataSourceProviderType_IsActive = "CsDataSourceProviderType_IsActive";
    public static readonly string CsDataSourceProviderType_IsFileBased = "CsDataSourceProviderType_IsFileBased";
    public static readonly string CsDataSourceProviderType_IsRESTBased = "CsDataSourceProviderType_IsRESTBased";
    public static readonly string CsDataSourceProviderType_IsSOAPBased = "CsDataSourceProviderType_IsSOAPBased";
    public static readonly string CsDataSourceProviderType_IsUIBased = "CsDataSourceProviderType_IsUIBased";
    public static readonly string CsDataSourceProviderType_CreationDateTimeUTC = "CsDataSourceProviderType_CreationDateTimeUTC";
    public static readonly string CsDataSourceProviderType_LastModifiedDateTimeUTC = "CsDataSourceProviderType_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDevice group has fifteen codes. It links to CsPlatform through CsPlatformId. Its
    /// blocking codes, BlockedByCsUserId, IsBlocked and BlockedReason, appear again under
    /// CsUserDevice with that group's prefix.
    /// </summary>
    public static readonly string CsDevice_Id = "CsDevice_Id";
    public static readonly string CsDevice_Code = "CsDevice_Code";
    public static readonly string CsDevice_IntegrationCode = "CsDevice_IntegrationCode";
    public static readonly string CsDevice_CsConceptId = "CsDevice_CsConceptId";
    public static readonly string CsDevice_CsPlatformId = "CsDevice_CsPlatformId";
    public static readonly string CsDevice_PersistenceCsDatabaseEnum = "CsDevice_PersistenceCsDatabaseEnum";
    public static readonly string CsDevice_DeviceName = "CsDevice_DeviceName";
    public static readonly string CsDevice_OperatingSystemName = "CsDevice_OperatingSystemName";
    public static readonly string CsDevice_OperatingSystemVersionNo = "CsDevice_OperatingSystemVersionNo";
    public static readonly string CsDevice_DeviceSignature = "CsDevice_DeviceSignature";
    public static readonly string CsDevice_BlockedByCsUserId = "CsDevice_BlockedByCsUserId";
    public static readonly string CsDevice_IsBlocked = "CsDevice_IsBlocked";
    public static readonly string CsDevice_BlockedReason = "CsDevice_BlockedReason";
    public static readonly string CsDevice_CreationDateTimeUTC = "CsDevice_CreationDateTimeUTC";
    public static readonly string CsDevice_LastModifiedDateTimeUTC = "CsDevice_LastModifiedDateTimeUTC";
    /// <summary>
    /// CsDeviceDataAdd, CsDeviceDataChange and CsDeviceDataDelete share one layout. After the
    /// shared codes come TargetCsDatabaseEnum, CsDeviceId, FilterCsWorkspaceId and FilterCsUserId.
    /// Then come an id, a concept id and a JSON code named with Added, Changed or Deleted, and
    /// finally IsSyncApplied.
    /// </summary>
    public static readonly string CsDeviceDataAdd_Id = "CsDeviceDataAdd_Id";
    public static readonly string CsDeviceDataAdd_Code = "CsDeviceDataAdd_Code";
    public static readonly string CsDeviceDataAdd_IntegrationCode = "CsDeviceDataAdd_IntegrationCode";
    public static readonly string CsDeviceDataAdd_CsConceptId = "CsDeviceDataAdd_CsConceptId";
    public static readonly string CsDeviceDataAdd_PersistenceCsDatabaseEnum = "CsDeviceDataAdd_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataAdd_TargetCsDatabaseEnum = "CsDeviceDataAdd_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataAdd_CsDeviceId = "CsDeviceDataAdd_CsDeviceId";
    public static readonly string CsDeviceDataAdd_FilterCsWorkspaceId = "CsDeviceDataAdd_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataAdd_FilterCsUserId = "CsDeviceDataAdd_FilterCsUserId";
    public static readonly string CsDeviceDataAdd_AddedId = "CsDeviceDataAdd_AddedId";
    public static readonly string CsDeviceDataAdd_AddedCsConceptId = "CsDeviceDataAdd_AddedCsConceptId";
    public static readonly string CsDeviceDataAdd_AddedJSON = "CsDeviceDataAdd_AddedJSON";
    public static readonly string CsDeviceDataAdd_IsSyncApplied = "CsDeviceDataAdd_IsSyncApplied";
    public static readonly string CsDeviceDataAdd_CreationDateTimeUTC = "CsDeviceDataAdd_CreationDateTimeUTC";
    public static readonly string CsDeviceDataAdd_LastModifiedDateTimeUTC = "CsDeviceDataAdd_LastModifiedDateTimeUTC";
    /// <summary>
    /// Same layout as the Add group, with Changed in place of Added. For example,
    /// CsDeviceDataChange_ChangedJSON matches CsDeviceDataAdd_AddedJSON.
    /// </summary>
    public static readonly string CsDeviceDataChange_Id = "CsDeviceDataChange_Id";
    public static readonly string CsDeviceDataChange_Code = "CsDeviceDataChange_Code";
    public static readonly string CsDeviceDataChange_IntegrationCode = "CsDeviceDataChange_IntegrationCode";
    public static readonly string CsDeviceDataChange_CsConceptId = "CsDeviceDataChange_CsConceptId";
    public static readonly string CsDeviceDataChange_PersistenceCsDatabaseEnum = "CsDeviceDataChange_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataChange_TargetCsDatabaseEnum = "CsDeviceDataChange_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataChange_CsDeviceId = "CsDeviceDataChange_CsDeviceId";
    public static readonly string CsDeviceDataChange_FilterCsWorkspaceId = "CsDeviceDataChange_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataChange_FilterCsUserId = "CsDeviceDataChange_FilterCsUserId";
    public static readonly string CsDeviceDataChange_ChangedId = "CsDeviceDataChange_ChangedId";
    public static readonly string CsDeviceDataChange_ChangedCsConceptId = "CsDeviceDataChange_ChangedCsConceptId";
    public static readonly string CsDeviceDataChange_ChangedJSON = "CsDeviceDataChange_ChangedJSON";
    public static readonly string CsDeviceDataChange_IsSyncApplied = "CsDeviceDataChange_IsSyncApplied";
    public static readonly string CsDeviceDataChange_CreationDateTimeUTC = "CsDeviceDataChange_CreationDateTimeUTC";
    public static readonly string CsDeviceDataChange_LastModifiedDateTimeUTC = "CsDeviceDataChange_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDeviceDataChangeAspect group has 19 codes. It extends the Change layout with
    /// CsDeviceDataChangeId, ChangedAspectId, a pair of ChangedOldJSON and ChangedNewJSON codes,
    /// and LastCsDeviceDataChangeId. The CsDeviceDataChange concept name appears inside two of its
    /// values, after the underscore.
    /// </summary>
    public static readonly string CsDeviceDataChangeAspect_Id = "CsDeviceDataChangeAspect_Id";
    public static readonly string CsDeviceDataChangeAspect_Code = "CsDeviceDataChangeAspect_Code";
    public static readonly string CsDeviceDataChangeAspect_IntegrationCode = "CsDeviceDataChangeAspect_IntegrationCode";
    public static readonly string CsDeviceDataChangeAspect_CsConceptId = "CsDeviceDataChangeAspect_CsConceptId";
    public static readonly string CsDeviceDataChangeAspect_PersistenceCsDatabaseEnum = "CsDeviceDataChangeAspect_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataChangeAspect_TargetCsDatabaseEnum = "CsDeviceDataChangeAspect_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataChangeAspect_CsDeviceId = "CsDeviceDataChangeAspect_CsDeviceId";
    public static readonly string CsDeviceDataChangeAspect_FilterCsWorkspaceId = "CsDeviceDataChangeAspect_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataChangeAspect_FilterCsUserId = "CsDeviceDataChangeAspect_FilterCsUserId";
    public static readonly string CsDeviceDataChangeAspect_CsDeviceDataChangeId = "CsDeviceDataChangeAspect_CsDeviceDataChangeId";
    public static readonly string CsDeviceDataChangeAspect_ChangedId = "CsDeviceDataChangeAspect_ChangedId";
    public static readonly string CsDeviceDataChangeAspect_ChangedCsConceptId = "CsDeviceDataChangeAspect_ChangedCsConceptId";
    public static readonly string CsDeviceDataChangeAspect_ChangedAspectId = "CsDeviceDataChangeAspect_ChangedAspectId";
    public static readonly string CsDeviceDataChangeAspect_ChangedOldJSON = "CsDeviceDataChangeAspect_ChangedOldJSON";
    public static readonly string CsDeviceDataChangeAspect_ChangedNewJSON = "CsDeviceDataChangeAspect_ChangedNewJSON";
    public static readonly string CsDeviceDataChangeAspect_LastCsDeviceDataChangeId = "CsDeviceDataChangeAspect_LastCsDeviceDataChangeId";
    public static readonly string CsDeviceDataChangeAspect_IsSyncApplied = "CsDeviceDataChangeAspect_IsSyncApplied";
    public static readonly string CsDeviceDataChangeAspect_CreationDateTimeUTC = "CsDeviceDataChangeAspect_CreationDateTimeUTC";
    public static readonly string CsDeviceDataChangeAspect_LastModifiedDateTimeUTC = "CsDeviceDataChangeAspect_LastModifiedDateTimeUTC";
    /// <summary>
    /// Same layout as the Add and Change groups, with Deleted as the verb. It adds one extra flag,
    /// IsDeletePermanent, just before IsSyncApplied, which makes sixteen codes.
    /// </summary>
    public static readonly string CsDeviceDataDelete_Id = "CsDeviceDataDelete_Id";
    public static readonly string CsDeviceDataDelete_Code = "CsDeviceDataDelete_Code";
    public static readonly string CsDeviceDataDelete_IntegrationCode = "CsDeviceDataDelete_IntegrationCode";
    public static readonly string CsDeviceDataDelete_CsConceptId = "CsDeviceDataDelete_CsConceptId";
    public static readonly string CsDeviceDataDelete_PersistenceCsDatabaseEnum = "CsDeviceDataDelete_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataDelete_TargetCsDatabaseEnum = "CsDeviceDataDelete_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataDelete_CsDeviceId = "CsDeviceDataDelete_CsDeviceId";
    public static readonly string CsDeviceDataDelete_FilterCsWorkspaceId = "CsDeviceDataDelete_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataDelete_FilterCsUserId = "CsDeviceDataDelete_FilterCsUserId";
    public static readonly string CsDeviceDataDelete_DeletedId = "CsDeviceDataDelete_DeletedId";
    public static readonly string CsDeviceDataDelete_DeletedCsConceptId = "CsDeviceDataDelete_DeletedCsConceptId";
    public static readonly string CsDeviceDataDelete_DeletedJSON = "CsDeviceDataDelete_DeletedJSON";
    public static readonly string CsDeviceDataDelete_IsDeletePermanent = "CsDeviceDataDelete_IsDeletePermanent";
    public static readonly string CsDeviceDataDelete_IsSyncApplied = "CsDeviceDataDelete_IsSyncApplied";
    public static readonly string CsDeviceDataDelete_CreationDateTimeUTC = "CsDeviceDataDelete_CreationDateTimeUTC";
    public static readonly string CsDeviceDataDelete_LastModifiedDateTimeUTC = "CsDeviceDataDelete_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDeviceDataSyncRequest group has thirteen codes, and the response and item groups that
    /// follow share much of its layout. All three carry TargetCsDatabaseEnum,
    /// CsDeviceDataSyncDirectionEnum, CsDeviceId, FilterCsUserId and FilterCsWorkspaceId. Here the
    /// two filters come user first and then workspace, the reverse of the Add, Change and Delete
    /// groups.
    /// </summary>
    public static readonly string CsDeviceDataSyncRequest_Id = "CsDeviceDataSyncRequest_Id";
    public static readonly string CsDeviceDataSyncRequest_Code = "CsDeviceDataSyncRequest_Code";
    public static readonly string CsDeviceDataSyncRequest_IntegrationCode = "CsDeviceDataSyncRequest_IntegrationCode";
    public static readonly string CsDeviceDataSyncRequest_CsConceptId = "CsDeviceDataSyncRequest_CsConceptId";
    public static readonly string CsDeviceDataSyncRequest_PersistenceCsDatabaseEnum = "CsDeviceDataSyncRequest_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncRequest_TargetCsDatabaseEnum = "CsDeviceDataSyncRequest_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncRequest_CsDeviceDataSyncDirectionEnum = "CsDeviceDataSyncRequest_CsDeviceDataSyncDirectionEnum";
    /// <summary>
    /// The value embeds the group's own concept name twice: once as the prefix and once inside the
    /// property part. Splitting at the single underscore still separates the two.
    /// </summary>
    public static readonly string CsDeviceDataSyncRequest_CsDeviceDataSyncRequestCsConceptId = "CsDeviceDataSyncRequest_CsDeviceDataSyncRequestCsConceptId";
    public static readonly string CsDeviceDataSyncRequest_CsDeviceId = "CsDeviceDataSyncRequest_CsDeviceId";
    public static readonly string CsDeviceDataSyncRequest_FilterCsUserId = "CsDeviceDataSyncRequest_FilterCsUserId";
    public static readonly string CsDeviceDataSyncRequest_FilterCsWorkspaceId = "CsDeviceDataSyncRequest_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataSyncRequest_CreationDateTimeUTC = "CsDeviceDataSyncRequest_CreationDateTimeUTC";
    public static readonly string CsDeviceDataSyncRequest_LastModifiedDateTimeUTC = "CsDeviceDataSyncRequest_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDeviceDataSyncResponse group has fifteen codes. It links back to its request through
    /// CsDeviceDataSyncRequestId and adds IsSuccessful and a NoOf… count code.
    /// </summary>
    public static readonly string CsDeviceDataSyncResponse_Id = "CsDeviceDataSyncResponse_Id";
    public static readonly string CsDeviceDataSyncResponse_Code = "CsDeviceDataSyncResponse_Code";
    public static readonly string CsDeviceDataSyncResponse_IntegrationCode = "CsDeviceDataSyncResponse_IntegrationCode";
    public static readonly string CsDeviceDataSyncResponse_CsConceptId = "CsDeviceDataSyncResponse_CsConceptId";
    public static readonly string CsDeviceDataSyncResponse_IsSuccessful = "CsDeviceDataSyncResponse_IsSuccessful";
    /// <summary>
    /// A code with the same property part, NoOfCsDeviceDataSyncResponseItems, also exists under
    /// CsDeviceDataSyncResponseItem. With their different prefixes the two values are distinct
    /// strings and can sit side by side in one dictionary.
    /// </summary>
    public static readonly string CsDeviceDataSyncResponse_NoOfCsDeviceDataSyncResponseItems = "CsDeviceDataSyncResponse_NoOfCsDeviceDataSyncResponseItems";
    public static readonly string CsDeviceDataSyncResponse_PersistenceCsDatabaseEnum = "CsDeviceDataSyncResponse_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncResponse_TargetCsDatabaseEnum = "CsDeviceDataSyncResponse_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncResponse_CsDeviceDataSyncDirectionEnum = "CsDeviceDataSyncResponse_CsDeviceDataSyncDirectionEnum";
    public static readonly string CsDeviceDataSyncResponse_CsDeviceDataSyncRequestId = "CsDeviceDataSyncResponse_CsDeviceDataSyncRequestId";
    public static readonly string CsDeviceDataSyncResponse_CsDeviceId = "CsDeviceDataSyncResponse_CsDeviceId";
    public static readonly string CsDeviceDataSyncResponse_FilterCsUserId = "CsDeviceDataSyncResponse_FilterCsUserId";
    public static readonly string CsDeviceDataSyncResponse_FilterCsWorkspaceId = "CsDeviceDataSyncResponse_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataSyncResponse_CreationDateTimeUTC = "CsDeviceDataSyncResponse_CreationDateTimeUTC";
    public static readonly string CsDeviceDataSyncResponse_LastModifiedDateTimeUTC = "CsDeviceDataSyncResponse_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsDeviceDataSyncResponseItem group has seventeen codes. It links to its response through
    /// CsDeviceDataSyncResponseId and names its payload with ItemCsConceptId and ItemId. It also
    /// carries IsDeliveredToClient.
    /// </summary>
    public static readonly string CsDeviceDataSyncResponseItem_Id = "CsDeviceDataSyncResponseItem_Id";
    public static readonly string CsDeviceDataSyncResponseItem_Code = "CsDeviceDataSyncResponseItem_Code";
    public static readonly string CsDeviceDataSyncResponseItem_IntegrationCode = "CsDeviceDataSyncResponseItem_IntegrationCode";
    public static readonly string CsDeviceDataSyncResponseItem_CsConceptId = "CsDeviceDataSyncResponseItem_CsConceptId";
    public static readonly string CsDeviceDataSyncResponseItem_IsDeliveredToClient = "CsDeviceDataSyncResponseItem_IsDeliveredToClient";
    public static readonly string CsDeviceDataSyncResponseItem_NoOfCsDeviceDataSyncResponseItems = "CsDeviceDataSyncResponseItem_NoOfCsDeviceDataSyncResponseItems";
    public static readonly string CsDeviceDataSyncResponseItem_PersistenceCsDatabaseEnum = "CsDeviceDataSyncResponseItem_PersistenceCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncResponseItem_TargetCsDatabaseEnum = "CsDeviceDataSyncResponseItem_TargetCsDatabaseEnum";
    public static readonly string CsDeviceDataSyncResponseItem_CsDeviceDataSyncDirectionEnum = "CsDeviceDataSyncResponseItem_CsDeviceDataSyncDirectionEnum";
    public static readonly string CsDeviceDataSyncResponseItem_CsDeviceDataSyncResponseId = "CsDeviceDataSyncResponseItem_CsDeviceDataSyncResponseId";
    public static readonly string CsDeviceDataSyncResponseItem_CsDeviceId = "CsDeviceDataSyncResponseItem_CsDeviceId";
    public static readonly string CsDeviceDataSyncResponseItem_FilterCsUserId = "CsDeviceDataSyncResponseItem_FilterCsUserId";
    public static readonly string CsDeviceDataSyncResponseItem_FilterCsWorkspaceId = "CsDeviceDataSyncResponseItem_FilterCsWorkspaceId";
    public static readonly string CsDeviceDataSyncResponseItem_ItemCsConceptId = "CsDeviceDataSyncResponseItem_ItemCsConceptId";
    public static readonly string CsDeviceDataSyncResponseItem_ItemId = "CsDeviceDataSyncResponseItem_ItemId";
    public static readonly string CsDeviceDataSyncResponseItem_CreationDateTimeUTC = "CsDeviceDataSyncResponseItem_CreationDateTimeUTC";
    public static readonly string CsDeviceDataSyncResponseItem_LastModifiedDateTimeUTC = "CsDeviceDataSyncResponseItem_LastModifiedDateTimeUTC";
    /// <summary>
    /// CsHome, CsLanding and CsWarmer each carry only the seven codes common to every group: Id,
    /// Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum, CreationDateTimeUTC and
    /// LastModifiedDateTimeUTC.
    /// </summary>
    public static readonly string CsHome_Id = "CsHome_Id";
    public static readonly string CsHome_Code = "CsHome_Code";
    public static readonly string CsHome_IntegrationCode = "CsHome_IntegrationCode";
    public static readonly string CsHome_CsConceptId = "CsHome_CsConceptId";
    public static readonly string CsHome_PersistenceCsDatabaseEnum = "CsHome_PersistenceCsDatabaseEnum";
    public static readonly string CsHome_CreationDateTimeUTC = "CsHome_CreationDateTimeUTC";
    public static readonly string CsHome_LastModifiedDateTimeUTC = "CsHome_LastModifiedDateTimeUTC";
    /// <summary>
    /// Identical in shape to the CsHome group, with the CsLanding prefix on each of its seven
    /// codes.
    /// </summary>
    public static readonly string CsLanding_Id = "CsLanding_Id";
    public static readonly string CsLanding_Code = "CsLanding_Code";
    public static readonly string CsLanding_IntegrationCode = "CsLanding_IntegrationCode";
    public static readonly string CsLanding_CsConceptId = "CsLanding_CsConceptId";
    public static readonly string CsLanding_PersistenceCsDatabaseEnum = "CsLanding_PersistenceCsDatabaseEnum";
    public static readonly string CsLanding_CreationDateTimeUTC = "CsLanding_CreationDateTimeUTC";
    public static readonly string CsLanding_LastModifiedDateTimeUTC = "CsLanding_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsLanguage group has eleven codes. It adds a name and three flags: IsDefaultLanguage,
    /// IsRightToLeftLanguage and IsActive.
    /// </summary>
    public static readonly string CsLanguage_Id = "CsLanguage_Id";
    public static readonly string CsLanguage_Code = "CsLanguage_Code";
    public static readonly string CsLanguage_IntegrationCode = "CsLanguage_IntegrationCode";
    public static readonly string CsLanguage_CsConceptId = "CsLanguage_CsConceptId";
    public static readonly string CsLanguage_LanguageName = "CsLanguage_LanguageName";
    public static readonly string CsLanguage_PersistenceCsDatabaseEnum = "CsLanguage_PersistenceCsDatabaseEnum";
    public static readonly string CsLanguage_IsDefaultLanguage = "CsLanguage_IsDefaultLanguage";
    public static readonly string CsLanguage_IsRightToLeftLanguage = "CsLanguage_IsRightToLeftLanguage";
    public static readonly string CsLanguage_IsActive = "CsLanguage_IsActive";
    public static readonly string CsLanguage_CreationDateTimeUTC = "CsLanguage_CreationDateTimeUTC";
    public static readonly string CsLanguage_LastModifiedDateTimeUTC = "CsLanguage_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsLicence group has twelve codes and keeps the Licence spelling throughout. It adds a
    /// name, IsActive, IsDefaultLicence, IsTrialLicence and TrialLicenceNoOfDays.
    /// </summary>
    public static readonly string CsLicence_Id = "CsLicence_Id";
    public static readonly string CsLicence_Code = "CsLicence_Code";
    public static readonly string CsLicence_IntegrationCode = "CsLicence_IntegrationCode";
    public static readonly string CsLicence_CsConceptId = "CsLicence_CsConceptId";
    public static readonly string CsLicence_LicenceName = "CsLicence_LicenceName";
    public static readonly string CsLicence_PersistenceCsDatabaseEnum = "CsLicence_PersistenceCsDatabaseEnum";
    public static readonly string CsLicence_IsActive = "CsLicence_IsActive";
    public static readonly string CsLicence_IsDefaultLicence = "CsLicence_IsDefaultLicence";
    public static readonly string CsLicence_IsTrialLicence = "CsLicence_IsTrialLicence";
    public static readonly string CsLicence_TrialLicenceNoOfDays = "CsLicence_TrialLicenceNoOfDays";
    public static readonly string CsLicence_CreationDateTimeUTC = "CsLicence_CreationDateTimeUTC";
    public static readonly string CsLicence_LastModifiedDateTimeUTC = "CsLicence_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsLocationSource group has eleven codes. It adds SourceName and three IsLocation… flags,
    /// ConnectionDerived, ConnectionMocked and HardwareDerived, which share the prefix
    /// CsLocationSource_IsLocation.
    /// </summary>
    public static readonly string CsLocationSource_Id = "CsLocationSource_Id";
    public static readonly string CsLocationSource_Code = "CsLocationSource_Code";
    public static readonly string CsLocationSource_IntegrationCode = "CsLocationSource_IntegrationCode";
    public static readonly string CsLocationSource_CsConceptId = "CsLocationSource_CsConceptId";
    public static readonly string CsLocationSource_PersistenceCsDatabaseEnum = "CsLocationSource_PersistenceCsDatabaseEnum";
    public static readonly string CsLocationSource_SourceName = "CsLocationSource_SourceName";
    public static readonly string CsLocationSource_IsLocationConnectionDerived = "CsLocationSource_IsLocationConnectionDerived";
    public static readonly string CsLocationSource_IsLocationConnectionMocked = "CsLocationSource_IsLocationConnectionMocked";
    public static readonly string CsLocationSource_IsLocationHardwareDerived = "CsLocationSource_IsLocationHardwareDerived";
    public static readonly string CsLocationSource_CreationDateTimeUTC = "CsLocationSource_CreationDateTimeUTC";
    public static readonly string CsLocationSource_LastModifiedDateTimeUTC = "CsLocationSource_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsPlatform group has twelve codes. It links to its type through CsPlatformTypeId, and
    /// three of its property parts repeat the concept name: CsPlatformImageFolder, CsPlatformName
    /// and CsPlatformVendorName. The value CsPlatform_CsPlatformName therefore contains CsPlatform
    /// twice.
    /// </summary>
    public static readonly string CsPlatform_Id = "CsPlatform_Id";
    public static readonly string CsPlatform_Code = "CsPlatform_Code";
    public static readonly string CsPlatform_IntegrationCode = "CsPlatform_IntegrationCode";
    public static readonly string CsPlatform_CsConceptId = "CsPlatform_CsConceptId";
    public static readonly string CsPlatform_CsPlatformTypeId = "CsPlatform_CsPlatformTypeId";
    public static readonly string CsPlatform_PersistenceCsDatabaseEnum = "CsPlatform_PersistenceCsDatabaseEnum";
    public static readonly string CsPlatform_CsPlatformImageFolder = "CsPlatform_CsPlatformImageFolder";
    public static readonly string CsPlatform_CsPlatformName = "CsPlatform_CsPlatformName";
    public static readonly string CsPlatform_CsPlatformVendorName = "CsPlatform_CsPlatformVendorName";
    public static readonly string CsPlatform_IsActive = "CsPlatform_IsActive";
    public static readonly string CsPlatform_CreationDateTimeUTC = "CsPlatform_CreationDateTimeUTC";
    public static readonly string CsPlatform_LastModifiedDateTimeUTC = "CsPlatform_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsPlatformType group has fourteen codes. After a name and IsActive it carries five Is…
    /// flags in alphabetical order: IsDesktop, IsMDIEnabled, IsMobile, IsServer and IsWebBrowser.
    /// </summary>
    public static readonly string CsPlatformType_Id = "CsPlatformType_Id";
    public static readonly string CsPlatformType_Code = "CsPlatformType_Code";
    public static readonly string CsPlatformType_IntegrationCode = "CsPlatformType_IntegrationCode";
    public static readonly string CsPlatformType_CsConceptId = "CsPlatformType_CsConceptId";
    public static readonly string CsPlatformType_PersistenceCsDatabaseEnum = "CsPlatformType_PersistenceCsDatabaseEnum";
    public static readonly string CsPlatformType_PlatformTypeName = "CsPlatformType_PlatformTypeName";
    public static readonly string CsPlatformType_IsActive = "CsPlatformType_IsActive";
    public static readonly string CsPlatformType_IsDesktop = "CsPlatformType_IsDesktop";
    public static readonly string CsPlatformType_IsMDIEnabled = "CsPlatformType_IsMDIEnabled";
    public static readonly string CsPlatformType_IsMobile = "CsPlatformType_IsMobile";
    public static readonly string CsPlatformType_IsServer = "CsPlatformType_IsServer";
    public static readonly string CsPlatformType_IsWebBrowser = "CsPlatformType_IsWebBrowser";
    public static readonly string CsPlatformType_CreationDateTimeUTC = "CsPlatformType_CreationDateTimeUTC";
    public static readonly string CsPlatformType_LastModifiedDateTimeUTC = "CsPlatformType_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsRole group has twelve codes. It links to CsWorkspace, to CsRoleType and to a parent
    /// role through ParentCsRoleId, and adds RoleName and IsActive.
    /// </summary>
    public static readonly string CsRole_Id = "CsRole_Id";
    public static readonly string CsRole_Code = "CsRole_Code";
    public static readonly string CsRole_IntegrationCode = "CsRole_IntegrationCode";
    public static readonly string CsRole_CsConceptId = "CsRole_CsConceptId";
    public static readonly string CsRole_PersistenceCsDatabaseEnum = "CsRole_PersistenceCsDatabaseEnum";
    public static readonly string CsRole_CsWorkspaceId = "CsRole_CsWorkspaceId";
    public static readonly string CsRole_CsRoleTypeId = "CsRole_CsRoleTypeId";
    public static readonly string CsRole_ParentCsRoleId = "CsRole_ParentCsRoleId";
    public static readonly string CsRole_RoleName = "CsRole_RoleName";
    public static readonly string CsRole_IsActive = "CsRole_IsActive";
    public static readonly string CsRole_CreationDateTimeUTC = "CsRole_CreationDateTimeUTC";
    public static readonly string CsRole_LastModifiedDateTimeUTC = "CsRole_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsRoleCsConceptCsAction group has thirteen codes. Its four Control… codes name a concept
    /// id, an aspect id, an action id and an action name, and it ends with IsAccessGranted. The
    /// same IsAccessGranted property part appears under CsRoleMember with a different prefix.
    /// </summary>
    public static readonly string CsRoleCsConceptCsAction_Id = "CsRoleCsConceptCsAction_Id";
    public static readonly string CsRoleCsConceptCsAction_Code = "CsRoleCsConceptCsAction_Code";
    public static readonly string CsRoleCsConceptCsAction_IntegrationCode = "CsRoleCsConceptCsAction_IntegrationCode";
    public static readonly string CsRoleCsConceptCsAction_CsConceptId = "CsRoleCsConceptCsAction_CsConceptId";
    public static readonly string CsRoleCsConceptCsAction_PersistenceCsDatabaseEnum = "CsRoleCsConceptCsAction_PersistenceCsDatabaseEnum";
    public static readonly string CsRoleCsConceptCsAction_CsRoleId = "CsRoleCsConceptCsAction_CsRoleId";
    public static readonly string CsRoleCsConceptCsAction_ControlCsConceptId = "CsRoleCsConceptCsAction_ControlCsConceptId";
    public static readonly string CsRoleCsConceptCsAction_ControlCsConceptAspectId = "CsRoleCsConceptCsAction_ControlCsConceptAspectId";
    public static readonly string CsRoleCsConceptCsAction_ControlCsActionId = "CsRoleCsConceptCsAction_ControlCsActionId";
    /// <summary>
    /// The property part is spelled Overrided. CsViewSectionCsAction_OverridedCsActionName uses the
    /// same spelling, so any lookup has to match it letter for letter.
    /// </summary>
    public static readonly string CsRoleCsConceptCsAction_ControlOverridedCsActionName = "CsRoleCsConceptCsAction_ControlOverridedCsActionName";
    public static readonly string CsRoleCsConceptCsAction_IsAccessGranted = "CsRoleCsConceptCsAction_IsAccessGranted";
    public static readonly string CsRoleCsConceptCsAction_CreationDateTimeUTC = "CsRoleCsConceptCsAction_CreationDateTimeUTC";
    public static readonly string CsRoleCsConceptCsAction_LastModifiedDateTimeUTC = "CsRoleCsConceptCsAction_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsRoleMember group has ten codes. It links to its role through CsRoleId and to a user
    /// through MemberCsUserId, and adds IsAccessGranted.
    /// </summary>
    public static readonly string CsRoleMember_Id = "CsRoleMember_Id";
    public static readonly string CsRoleMember_Code = "CsRoleMember_Code";
    public static readonly string CsRoleMember_IntegrationCode = "CsRoleMember_IntegrationCode";
    public static readonly string CsRoleMember_CsConceptId = "CsRoleMember_CsConceptId";
    public static readonly string CsRoleMember_CsRoleId = "CsRoleMember_CsRoleId";
    public static readonly string CsRoleMember_PersistenceCsDatabaseEnum = "CsRoleMember_PersistenceCsDatabaseEnum";
    public static readonly string CsRoleMember_MemberCsUserId = "CsRoleMember_MemberCsUserId";
    public static readonly string CsRoleMember_IsAccessGranted = "CsRoleMember_IsAccessGranted";
    public static readonly string CsRoleMember_CreationDateTimeUTC = "CsRoleMember_CreationDateTimeUTC";
    public static readonly string CsRoleMember_LastModifiedDateTimeUTC = "CsRoleMember_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsRoleType group has fourteen codes. It carries five Is…Role flags, Admin, Guest,
    /// Regular, SuperAdmin and Supervisor, plus IsUISelectable. An EndsWith test on AdminRole
    /// matches both IsAdminRole and IsSuperAdminRole.
    /// </summary>
    public static readonly string CsRoleType_Id = "CsRoleType_Id";
    public static readonly string CsRoleType_Code = "CsRoleType_Code";
    public static readonly string CsRoleType_IntegrationCode = "CsRoleType_IntegrationCode";
    public static readonly string CsRoleType_CsConceptId = "CsRoleType_CsConceptId";
    public static readonly string CsRoleType_PersistenceCsDatabaseEnum = "CsRoleType_PersistenceCsDatabaseEnum";
    public static readonly string CsRoleType_RoleTypeName = "CsRoleType_RoleTypeName";
    public static readonly string CsRoleType_IsAdminRole = "CsRoleType_IsAdminRole";
    public static readonly string CsRoleType_IsGuestRole = "CsRoleType_IsGuestRole";
    public static readonly string CsRoleType_IsRegularRole = "CsRoleType_IsRegularRole";
    public static readonly string CsRoleType_IsSuperAdminRole = "CsRoleType_IsSuperAdminRole";
    public static readonly string CsRoleType_IsSupervisorRole = "CsRoleType_IsSupervisorRole";
    public static readonly string CsRoleType_IsUISelectable = "CsRoleType_IsUISelectable";
    public static readonly string CsRoleType_CreationDateTimeUTC = "CsRoleType_CreationDateTimeUTC";
    public static readonly string CsRoleType_LastModifiedDateTimeUTC = "CsRoleType_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUser group has twenty codes. It links to CsUserType, to a primary device, to a
    /// registration response and to a language, and holds name, email and password codes. It also
    /// holds IsActive, IsVerified, IncorrectUserLoginCount, IsLockedOut and IsBlocked.
    /// </summary>
    public static readonly string CsUser_Id = "CsUser_Id";
    public static readonly string CsUser_Code = "CsUser_Code";
    public static readonly string CsUser_IntegrationCode = "CsUser_IntegrationCode";
    public static readonly string CsUser_CsConceptId = "CsUser_CsConceptId";
    public static readonly string CsUser_CsUserTypeId = "CsUser_CsUserTypeId";
    public static readonly string CsUser_PersistenceCsDatabaseEnum = "CsUser_PersistenceCsDatabaseEnum";
    public static readonly string CsUser_PrimaryCsDeviceId = "CsUser_PrimaryCsDeviceId";
    public static readonly string CsUser_CsUserRegistrationResponseId = "CsUser_CsUserRegistrationResponseId";
    public static readonly string CsUser_FirstName = "CsUser_FirstName";
    public static readonly string CsUser_LastName = "CsUser_LastName";
    public static readonly string CsUser_EmailAddress = "CsUser_EmailAddress";
    public static readonly string CsUser_CsLanguageId = "CsUser_CsLanguageId";
    public static readonly string CsUser_Password = "CsUser_Password";
    public static readonly string CsUser_IsActive = "CsUser_IsActive";
    public static readonly string CsUser_IsVerified = "CsUser_IsVerified";
    public static readonly string CsUser_IncorrectUserLoginCount = "CsUser_IncorrectUserLoginCount";
    public static readonly string CsUser_IsLockedOut = "CsUser_IsLockedOut";
    public static readonly string CsUser_IsBlocked = "CsUser_IsBlocked";
    public static readonly string CsUser_CreationDateTimeUTC = "CsUser_CreationDateTimeUTC";
    public static readonly string CsUser_LastModifiedDateTimeUTC = "CsUser_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserDevice group has twelve codes. It pairs a CsUserId with a CsDeviceId and repeats
    /// the three blocking codes of the CsDevice group, here in the order BlockedReason, IsBlocked,
    /// BlockedByCsUserId.
    /// </summary>
    public static readonly string CsUserDevice_Id = "CsUserDevice_Id";
    public static readonly string CsUserDevice_Code = "CsUserDevice_Code";
    public static readonly string CsUserDevice_IntegrationCode = "CsUserDevice_IntegrationCode";
    public static readonly string CsUserDevice_CsConceptId = "CsUserDevice_CsConceptId";
    public static readonly string CsUserDevice_PersistenceCsDatabaseEnum = "CsUserDevice_PersistenceCsDatabaseEnum";
    public static readonly string CsUserDevice_CsUserId = "CsUserDevice_CsUserId";
    public static readonly string CsUserDevice_CsDeviceId = "CsUserDevice_CsDeviceId";
    public static readonly string CsUserDevice_BlockedReason = "CsUserDevice_BlockedReason";
    public static readonly string CsUserDevice_IsBlocked = "CsUserDevice_IsBlocked";
    public static readonly string CsUserDevice_BlockedByCsUserId = "CsUserDevice_BlockedByCsUserId";
    public static readonly string CsUserDevice_CreationDateTimeUTC = "CsUserDevice_CreationDateTimeUTC";
    public static readonly string CsUserDevice_LastModifiedDateTimeUTC = "CsUserDevice_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserLoginRequest group has thirteen codes. It carries CsDataRegionId, EmailAddress,
    /// Password and MfaCsUserLoginRequestId, whose property part embeds this group's own concept
    /// name. It also carries IsResponseRemembered and IsPartOfCs.
    /// </summary>
    public static readonly string CsUserLoginRequest_Id = "CsUserLoginRequest_Id";
    public static readonly string CsUserLoginRequest_Code = "CsUserLoginRequest_Code";
    public static readonly string CsUserLoginRequest_IntegrationCode = "CsUserLoginRequest_IntegrationCode";
    public static readonly string CsUserLoginRequest_CsConceptId = "CsUserLoginRequest_CsConceptId";
    public static readonly string CsUserLoginRequest_PersistenceCsDatabaseEnum = "CsUserLoginRequest_PersistenceCsDatabaseEnum";
    public static readonly string CsUserLoginRequest_CsDataRegionId = "CsUserLoginRequest_CsDataRegionId";
    public static readonly string CsUserLoginRequest_EmailAddress = "CsUserLoginRequest_EmailAddress";
    public static readonly string CsUserLoginRequest_Password = "CsUserLoginRequest_Password";
    public static readonly string CsUserLoginRequest_MfaCsUserLoginRequestId = "CsUserLoginRequest_MfaCsUserLoginRequestId";
    public static readonly string CsUserLoginRequest_IsResponseRemembered = "CsUserLoginRequest_IsResponseRemembered";
    public static readonly string CsUserLoginRequest_IsPartOfCs = "CsUserLoginRequest_IsPartOfCs";
    public static readonly string CsUserLoginRequest_CreationDateTimeUTC = "CsUserLoginRequest_CreationDateTimeUTC";
    public static readonly string CsUserLoginRequest_LastModifiedDateTimeUTC = "CsUserLoginRequest_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserLoginResponse group has twelve codes. It links back to its request through
    /// CsUserLoginRequestId and carries CsDataRegionId, CsUserId, IsUserLoginSuccessful and
    /// LoginMessage.
    /// </summary>
    public static readonly string CsUserLoginResponse_Id = "CsUserLoginResponse_Id";
    public static readonly string CsUserLoginResponse_Code = "CsUserLoginResponse_Code";
    public static readonly string CsUserLoginResponse_IntegrationCode = "CsUserLoginResponse_IntegrationCode";
    public static readonly string CsUserLoginResponse_CsConceptId = "CsUserLoginResponse_CsConceptId";
    public static readonly string CsUserLoginResponse_CsUserLoginRequestId = "CsUserLoginResponse_CsUserLoginRequestId";
    public static readonly string CsUserLoginResponse_PersistenceCsDatabaseEnum = "CsUserLoginResponse_PersistenceCsDatabaseEnum";
    public static readonly string CsUserLoginResponse_CsDataRegionId = "CsUserLoginResponse_CsDataRegionId";
    public static readonly string CsUserLoginResponse_CsUserId = "CsUserLoginResponse_CsUserId";
    public static readonly string CsUserLoginResponse_IsUserLoginSuccessful = "CsUserLoginResponse_IsUserLoginSuccessful";
    public static readonly string CsUserLoginResponse_LoginMessage = "CsUserLoginResponse_LoginMessage";
    public static readonly string CsUserLoginResponse_CreationDateTimeUTC = "CsUserLoginResponse_CreationDateTimeUTC";
    public static readonly string CsUserLoginResponse_LastModifiedDateTimeUTC = "CsUserLoginResponse_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserRegistrationRequest group has fifteen codes. Alongside the data region and
    /// language ids it carries WorkspaceName, FirstName, LastName, EmailAddress, Password and
    /// PasswordConfirm. The last two differ only by the Confirm suffix.
    /// </summary>
    public static readonly string CsUserRegistrationRequest_Id = "CsUserRegistrationRequest_Id";
    public static readonly string CsUserRegistrationRequest_Code = "CsUserRegistrationRequest_Code";
    public static readonly string CsUserRegistrationRequest_IntegrationCode = "CsUserRegistrationRequest_IntegrationCode";
    public static readonly string CsUserRegistrationRequest_CsConceptId = "CsUserRegistrationRequest_CsConceptId";
    public static readonly string CsUserRegistrationRequest_PersistenceCsDatabaseEnum = "CsUserRegistrationRequest_PersistenceCsDatabaseEnum";
    public static readonly string CsUserRegistrationRequest_CsDataRegionId = "CsUserRegistrationRequest_CsDataRegionId";
    public static readonly string CsUserRegistrationRequest_WorkspaceName = "CsUserRegistrationRequest_WorkspaceName";
    public static readonly string CsUserRegistrationRequest_FirstName = "CsUserRegistrationRequest_FirstName";
    public static readonly string CsUserRegistrationRequest_LastName = "CsUserRegistrationRequest_LastName";
    public static readonly string CsUserRegistrationRequest_EmailAddress = "CsUserRegistrationRequest_EmailAddress";
    public static readonly string CsUserRegistrationRequest_Password = "CsUserRegistrationRequest_Password";
    public static readonly string CsUserRegistrationRequest_PasswordConfirm = "CsUserRegistrationRequest_PasswordConfirm";
    public static readonly string CsUserRegistrationRequest_CsLanguageId = "CsUserRegistrationRequest_CsLanguageId";
    public static readonly string CsUserRegistrationRequest_CreationDateTimeUTC = "CsUserRegistrationRequest_CreationDateTimeUTC";
    public static readonly string CsUserRegistrationRequest_LastModifiedDateTimeUTC = "CsUserRegistrationRequest_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserRegistrationResponse group has twelve codes. It links back to its request and
    /// carries CsDeviceCsValidationResultId, RegistrationCsUserId, IsRegistrationSuccessful and
    /// RegistrationMessage. CsUser_CsUserRegistrationResponseId embeds this concept name from the
    /// user side.
    /// </summary>
    public static readonly string CsUserRegistrationResponse_Id = "CsUserRegistrationResponse_Id";
    public static readonly string CsUserRegistrationResponse_Code = "CsUserRegistrationResponse_Code";
    public static readonly string CsUserRegistrationResponse_IntegrationCode = "CsUserRegistrationResponse_IntegrationCode";
    public static readonly string CsUserRegistrationResponse_CsConceptId = "CsUserRegistrationResponse_CsConceptId";
    public static readonly string CsUserRegistrationResponse_CsUserRegistrationRequestId = "CsUserRegistrationResponse_CsUserRegistrationRequestId";
    public static readonly string CsUserRegistrationResponse_PersistenceCsDatabaseEnum = "CsUserRegistrationResponse_PersistenceCsDatabaseEnum";
    public static readonly string CsUserRegistrationResponse_CsDeviceCsValidationResultId = "CsUserRegistrationResponse_CsDeviceCsValidationResultId";
    public static readonly string CsUserRegistrationResponse_RegistrationCsUserId = "CsUserRegistrationResponse_RegistrationCsUserId";
    public static readonly string CsUserRegistrationResponse_IsRegistrationSuccessful = "CsUserRegistrationResponse_IsRegistrationSuccessful";
    public static readonly string CsUserRegistrationResponse_RegistrationMessage = "CsUserRegistrationResponse_RegistrationMessage";
    public static readonly string CsUserRegistrationResponse_CreationDateTimeUTC = "CsUserRegistrationResponse_CreationDateTimeUTC";
    public static readonly string CsUserRegistrationResponse_LastModifiedDateTimeUTC = "CsUserRegistrationResponse_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsUserType group has ten codes and adds UserTypeName, IsSuperAdmin and IsUserSelectable.
    /// The last is spelled differently from IsUISelectable in the CsRoleType group.
    /// </summary>
    public static readonly string CsUserType_Id = "CsUserType_Id";
    public static readonly string CsUserType_Code = "CsUserType_Code";
    public static readonly string CsUserType_IntegrationCode = "CsUserType_IntegrationCode";
    public static readonly string CsUserType_CsConceptId = "CsUserType_CsConceptId";
    public static readonly string CsUserType_PersistenceCsDatabaseEnum = "CsUserType_PersistenceCsDatabaseEnum";
    public static readonly string CsUserType_UserTypeName = "CsUserType_UserTypeName";
    public static readonly string CsUserType_IsSuperAdmin = "CsUserType_IsSuperAdmin";
    public static readonly string CsUserType_IsUserSelectable = "CsUserType_IsUserSelectable";
    public static readonly string CsUserType_CreationDateTimeUTC = "CsUserType_CreationDateTimeUTC";
    public static readonly string CsUserType_LastModifiedDateTimeUTC = "CsUserType_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsValidationResult group has twelve codes. It carries ValidatingCsConceptId and
    /// ValidatingId, which are not adjacent, and IsCompleted, ResultIsSuccessful and ResultMessage.
    /// </summary>
    public static readonly string CsValidationResult_Id = "CsValidationResult_Id";
    public static readonly string CsValidationResult_Code = "CsValidationResult_Code";
    public static readonly string CsValidationResult_IntegrationCode = "CsValidationResult_IntegrationCode";
    public static readonly string CsValidationResult_CsConceptId = "CsValidationResult_CsConceptId";
    public static readonly string CsValidationResult_PersistenceCsDatabaseEnum = "CsValidationResult_PersistenceCsDatabaseEnum";
    public static readonly string CsValidationResult_ValidatingCsConceptId = "CsValidationResult_ValidatingCsConceptId";
    public static readonly string CsValidationResult_IsCompleted = "CsValidationResult_IsCompleted";
    public static readonly string CsValidationResult_ResultIsSuccessful = "CsValidationResult_ResultIsSuccessful";
    public static readonly string CsValidationResult_ResultMessage = "CsValidationResult_ResultMessage";
    public static readonly string CsValidationResult_ValidatingId = "CsValidationResult_ValidatingId";
    public static readonly string CsValidationResult_CreationDateTimeUTC = "CsValidationResult_CreationDateTimeUTC";
    public static readonly string CsValidationResult_LastModifiedDateTimeUTC = "CsValidationResult_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsVersionMigration group has ten codes. Besides the shared codes it has
    /// TargetCsDatabaseEnum, CsSystemCode and Version.
    /// </summary>
    public static readonly string CsVersionMigration_Id = "CsVersionMigration_Id";
    public static readonly string CsVersionMigration_Code = "CsVersionMigration_Code";
    public static readonly string CsVersionMigration_IntegrationCode = "CsVersionMigration_IntegrationCode";
    public static readonly string CsVersionMigration_CsConceptId = "CsVersionMigration_CsConceptId";
    public static readonly string CsVersionMigration_PersistenceCsDatabaseEnum = "CsVersionMigration_PersistenceCsDatabaseEnum";
    public static readonly string CsVersionMigration_TargetCsDatabaseEnum = "CsVersionMigration_TargetCsDatabaseEnum";
    public static readonly string CsVersionMigration_CsSystemCode = "CsVersionMigration_CsSystemCode";
    public static readonly string CsVersionMigration_Version = "CsVersionMigration_Version";
    public static readonly string CsVersionMigration_CreationDateTimeUTC = "CsVersionMigration_CreationDateTimeUTC";
    public static readonly string CsVersionMigration_LastModifiedDateTimeUTC = "CsVersionMigration_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsView group has twelve codes. It links to a concept through PrimaryCsConceptId and
    /// carries AppNavigationName, AppViewName, AppMultipleViewName and IsInitialView. AppViewName
    /// is a prefix of none of the others, so exact and prefix matches on it agree.
    /// </summary>
    public static readonly string CsView_Id = "CsView_Id";
    public static readonly string CsView_Code = "CsView_Code";
    public static readonly string CsView_IntegrationCode = "CsView_IntegrationCode";    
    public static readonly string CsView_CsConceptId = "CsView_CsConceptId";
    public static readonly string CsView_PersistenceCsDatabaseEnum = "CsView_PersistenceCsDatabaseEnum";
    public static readonly string CsView_PrimaryCsConceptId = "CsView_PrimaryCsConceptId";
    public static readonly string CsView_AppNavigationName = "CsView_AppNavigationName";
    public static readonly string CsView_AppViewName = "CsView_AppViewName";
    public static readonly string CsView_AppMultipleViewName = "CsView_AppMultipleViewName";
    public static readonly string CsView_IsInitialView = "CsView_IsInitialView";
    public static readonly string CsView_CreationDateTimeUTC = "CsView_CreationDateTimeUTC";
    public static readonly string CsView_LastModifiedDateTimeUTC = "CsView_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsViewSection group has twelve codes. It links to its view through CsViewId and carries
    /// CsViewSectionTypeEnum, AppViewSectionCsConceptId, FilterAppViewSectionCsConceptAspect and
    /// AppViewSectionName. The filter code has no Id suffix, unlike the other link codes.
    /// </summary>
    public static readonly string CsViewSection_Id = "CsViewSection_Id";
    public static readonly string CsViewSection_Code = "CsViewSection_Code";
    public static readonly string CsViewSection_IntegrationCode = "CsViewSection_IntegrationCode";    
    public static readonly string CsViewSection_CsConceptId = "CsViewSection_CsConceptId";
    public static readonly string CsViewSection_CsViewId = "CsViewSection_CsViewId";
    public static readonly string CsViewSection_PersistenceCsDatabaseEnum = "CsViewSection_PersistenceCsDatabaseEnum";
    public static readonly string CsViewSection_CsViewSectionTypeEnum = "CsViewSection_CsViewSectionTypeEnum";
    public static readonly string CsViewSection_AppViewSectionCsConceptId = "CsViewSection_AppViewSectionCsConceptId";
    public static readonly string CsViewSection_FilterAppViewSectionCsConceptAspect = "CsViewSection_FilterAppViewSectionCsConceptAspect";    
    public static readonly string CsViewSection_AppViewSectionName = "CsViewSection_AppViewSectionName";
    public static readonly string CsViewSection_CreationDateTimeUTC = "CsViewSection_CreationDateTimeUTC";
    public static readonly string CsViewSection_LastModifiedDateTimeUTC = "CsViewSection_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsViewSectionAspect group has ten codes. It links to its section through CsViewSectionId
    /// and carries AppViewSectionCsConceptAspectId and AppViewSectionAspectOrder.
    /// </summary>
    public static readonly string CsViewSectionAspect_Id = "CsViewSectionAspect_Id";
    public static readonly string CsViewSectionAspect_Code = "CsViewSectionAspect_Code";
    public static readonly string CsViewSectionAspect_IntegrationCode = "CsViewSectionAspect_IntegrationCode";    
    public static readonly string CsViewSectionAspect_CsConceptId = "CsViewSectionAspect_CsConceptId";
    public static readonly string CsViewSectionAspect_CsViewSectionId = "CsViewSectionAspect_CsViewSectionId";
    public static readonly string CsViewSectionAspect_PersistenceCsDatabaseEnum = "CsViewSectionAspect_PersistenceCsDatabaseEnum";
    public static readonly string CsViewSectionAspect_AppViewSectionCsConceptAspectId = "CsViewSectionAspect_AppViewSectionCsConceptAspectId";
    public static readonly string CsViewSectionAspect_AppViewSectionAspectOrder = "CsViewSectionAspect_AppViewSectionAspectOrder";
    public static readonly string CsViewSectionAspect_CreationDateTimeUTC = "CsViewSectionAspect_CreationDateTimeUTC";
    public static readonly string CsViewSectionAspect_LastModifiedDateTimeUTC = "CsViewSectionAspect_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsViewSectionCsAction group has thirteen codes. Its link and ordering codes are
    /// CsActionHorizontalPositionEnum, CsViewSectionId, CsActionId, RestrictForCsActionId and
    /// AppViewSectionCsActionOrder. It is one of two groups where a code, here
    /// OverridedCsActionName, sits between CreationDateTimeUTC and LastModifiedDateTimeUTC.
    /// </summary>
    public static readonly string CsViewSectionCsAction_Id = "CsViewSectionCsAction_Id";
    public static readonly string CsViewSectionCsAction_Code = "CsViewSectionCsAction_Code";
    public static readonly string CsViewSectionCsAction_IntegrationCode = "CsViewSectionCsAction_IntegrationCode";    
    public static readonly string CsViewSectionCsAction_CsActionHorizontalPositionEnum = "CsViewSectionCsAction_CsActionHorizontalPositionEnum";
    public static readonly string CsViewSectionCsAction_CsConceptId = "CsViewSectionCsAction_CsConceptId";
    public static readonly string CsViewSectionCsAction_CsViewSectionId = "CsViewSectionCsAction_CsViewSectionId";
    public static readonly string CsViewSectionCsAction_PersistenceCsDatabaseEnum = "CsViewSectionCsAction_PersistenceCsDatabaseEnum";
    public static readonly string CsViewSectionCsAction_CsActionId = "CsViewSectionCsAction_CsActionId";
    public static readonly string CsViewSectionCsAction_RestrictForCsActionId = "CsViewSectionCsAction_RestrictForCsActionId";
    public static readonly string CsViewSectionCsAction_AppViewSectionCsActionOrder = "CsViewSectionCsAction_AppViewSectionCsActionOrder";
    public static readonly string CsViewSectionCsAction_CreationDateTimeUTC = "CsViewSectionCsAction_CreationDateTimeUTC";
    public static readonly string CsViewSectionCsAction_OverridedCsActionName = "CsViewSectionCsAction_OverridedCsActionName";
    public static readonly string CsViewSectionCsAction_LastModifiedDateTimeUTC = "CsViewSectionCsAction_LastModifiedDateTimeUTC";
    /// <summary>
    /// Same seven-code shape as CsHome and CsLanding, under the CsWarmer prefix.
    /// </summary>
    public static readonly string CsWarmer_Id = "CsWarmer_Id";
    public static readonly string CsWarmer_Code = "CsWarmer_Code";
    public static readonly string CsWarmer_IntegrationCode = "CsWarmer_IntegrationCode";
    public static readonly string CsWarmer_CsConceptId = "CsWarmer_CsConceptId";
    public static readonly string CsWarmer_PersistenceCsDatabaseEnum = "CsWarmer_PersistenceCsDatabaseEnum";
    public static readonly string CsWarmer_CreationDateTimeUTC = "CsWarmer_CreationDateTimeUTC";
    public static readonly string CsWarmer_LastModifiedDateTimeUTC = "CsWarmer_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsWorkspace group has twenty codes. It links to CsDataRegion and to an admin user
    /// through WorkspaceAdminCsUserId, and holds contact codes, two address codes and a name. Its
    /// flags are IsPartOfCs, IsDefaultForDataRegion and IsActive.
    /// </summary>
    public static readonly string CsWorkspace_Id = "CsWorkspace_Id";
    public static readonly string CsWorkspace_Code = "CsWorkspace_Code";
    public static readonly string CsWorkspace_IntegrationCode = "CsWorkspace_IntegrationCode";
    public static readonly string CsWorkspace_CsConceptId = "CsWorkspace_CsConceptId";
    public static readonly string CsWorkspace_PersistenceCsDatabaseEnum = "CsWorkspace_PersistenceCsDatabaseEnum";
    public static readonly string CsWorkspace_CsDataRegionId = "CsWorkspace_CsDataRegionId";
    public static readonly string CsWorkspace_CompanyRegistrationNumber = "CsWorkspace_CompanyRegistrationNumber";
    public static readonly string CsWorkspace_EmailAddress = "CsWorkspace_EmailAddress";
    public static readonly string CsWorkspace_FaxNumber = "CsWorkspace_FaxNumber";
    public static readonly string CsWorkspace_MobileNumber = "CsWorkspace_MobileNumber";
    public static readonly string CsWorkspace_PhoneNumber = "CsWorkspace_PhoneNumber";
    public static readonly string CsWorkspace_PhysicalAddress = "CsWorkspace_PhysicalAddress";
    public static readonly string CsWorkspace_PostalAddress = "CsWorkspace_PostalAddress";
    public static readonly string CsWorkspace_WorkspaceName = "CsWorkspace_WorkspaceName";
    public static readonly string CsWorkspace_IsPartOfCs = "CsWorkspace_IsPartOfCs";
    public static readonly string CsWorkspace_WorkspaceAdminCsUserId = "CsWorkspace_WorkspaceAdminCsUserId";
    public static readonly string CsWorkspace_IsDefaultForDataRegion = "CsWorkspace_IsDefaultForDataRegion";
    public static readonly string CsWorkspace_IsActive = "CsWorkspace_IsActive";
    public static readonly string CsWorkspace_CreationDateTimeUTC = "CsWorkspace_CreationDateTimeUTC";
    public static readonly string CsWorkspace_LastModifiedDateTimeUTC = "CsWorkspace_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsWorkspaceCsUser group has fifteen codes. It joins a user, a workspace and a licence,
    /// and carries approval and mode flags. It is the other group where a code sits between
    /// CreationDateTimeUTC and LastModifiedDateTimeUTC.
    /// </summary>
    public static readonly string CsWorkspaceCsUser_Id = "CsWorkspaceCsUser_Id";
    public static readonly string CsWorkspaceCsUser_Code = "CsWorkspaceCsUser_Code";
    public static readonly string CsWorkspaceCsUser_IntegrationCode = "CsWorkspaceCsUser_IntegrationCode";    
    public static readonly string CsWorkspaceCsUser_CsConceptId = "CsWorkspaceCsUser_CsConceptId";
    public static readonly string CsWorkspaceCsUser_PersistenceCsDatabaseEnum = "CsWorkspaceCsUser_PersistenceCsDatabaseEnum";
    public static readonly string CsWorkspaceCsUser_CsUserId = "CsWorkspaceCsUser_CsUserId";
    public static readonly string CsWorkspaceCsUser_CsWorkspaceId = "CsWorkspaceCsUser_CsWorkspaceId";
    public static readonly string CsWorkspaceCsUser_CsLicenceId = "CsWorkspaceCsUser_CsLicenceId";
    public static readonly string CsWorkspaceCsUser_IsApprovedByCsUserId = "CsWorkspaceCsUser_IsApprovedByCsUserId";
    public static readonly string CsWorkspaceCsUser_IsAppOfflineModeAllowed = "CsWorkspaceCsUser_IsAppOfflineModeAllowed";
    public static readonly string CsWorkspaceCsUser_IsActive = "CsWorkspaceCsUser_IsActive";
    public static readonly string CsWorkspaceCsUser_IsApproved = "CsWorkspaceCsUser_IsApproved";
    public static readonly string CsWorkspaceCsUser_CreationDateTimeUTC = "CsWorkspaceCsUser_CreationDateTimeUTC";
    /// <summary>
    /// The only date-time code here that does not end in UTC, so a check on the UTC suffix to find
    /// date-time codes would pass over it.
    /// </summary>
    public static readonly string CsWorkspaceCsUser_IsApprovedDateTime = "CsWorkspaceCsUser_IsApprovedDateTime";
    public static readonly string CsWorkspaceCsUser_LastModifiedDateTimeUTC = "CsWorkspaceCsUser_LastModifiedDateTimeUTC";
    /// <summary>
    /// The CsWorkspaceCsUserContext group has nine codes. It carries a CsWorkspaceId and a
    /// CsWorkspaceCsUserId; the second embeds the CsWorkspaceCsUser concept name after the
    /// underscore.
    /// </summary>
    public static readonly string CsWorkspaceCsUserContext_Id = "CsWorkspaceCsUserContext_Id";
    public static readonly string CsWorkspaceCsUserContext_Code = "CsWorkspaceCsUserContext_Code";
    public static readonly string CsWorkspaceCsUserContext_IntegrationCode = "CsWorkspaceCsUserContext_IntegrationCode";    
    public static readonly string CsWorkspaceCsUserContext_CsConceptId = "CsWorkspaceCsUserContext_CsConceptId";
    public static readonly string CsWorkspaceCsUserContext_PersistenceCsDatabaseEnum = "CsWorkspaceCsUserContext_PersistenceCsDatabaseEnum";
    public static readonly string CsWorkspaceCsUserContext_CsWorkspaceId = "CsWorkspaceCsUserContext_CsWorkspaceId";
    public static readonly string CsWorkspaceCsUserContext_CsWorkspaceCsUserId = "CsWorkspaceCsUserContext_CsWorkspaceCsUserId";
    public static readonly string CsWorkspaceCsUserContext_CreationDateTimeUTC = "CsWorkspaceCsUserContext_CreationDateTimeUTC";
    public static readonly string CsWorkspaceCsUserContext_LastModifiedDateTimeUTC = "CsWorkspaceCsUserContext_LastModifiedDateTimeUTC";
    
    /// <summary>
    /// Two short lowercase values with no concept prefix and no underscore. Because comparison is
    /// ordinal, they only match text in the same lowercase form.
    /// </summary>
    public static readonly string eng = "eng";
    public static readonly string local = "local";
    
    /// <summary>
    /// Seventeen single-word action names follow, from Add to CustomPopup, each capitalised and
    /// without an underscore. Custom is a prefix of CustomPopup, so a StartsWith check on Custom
    /// matches both.
    /// </summary>
    public static readonly string Add = "Add";
    public static readonly string Delete = "Delete";
    public static readonly string Back = "Back";
    public static readonly string View = "View";
    public static readonly string Edit = "Edit";
    public static readonly string Save = "Save";
    public static readonly string Print = "Print";
    public static readonly string Share = "Share";
    public static readonly string Refresh = "Refresh";
    public static readonly string Sync = "Sync";
    public static readonly string Next = "Next";
    public static readonly string Cancel = "Cancel";
    public static readonly string Search = "Search";
    public static readonly string Select = "Select";
    public static readonly string Message = "Message";
    public static readonly string Custom = "Custom";
    /// <summary>
    /// The only action value made of two words.
    /// </summary>
    public static readonly string CustomPopup = "CustomPopup";

    /// <summary>
    /// Four type codes built on the CsDataSourceProviderType prefix, matching by suffix the four
    /// Is…Based flags in that concept's property group. Split at the underscore, they yield the
    /// concept name and File, REST, SOAP or UI. Grouping by prefix alone would place them with that
    /// group's property codes.
    /// </summary>
    public static readonly string CsDataSourceProviderType_File = "CsDataSourceProviderType_File";
    public static readonly string CsDataSourceProviderType_REST = "CsDataSourceProviderType_REST";
    public static readonly string CsDataSourceProviderType_SOAP = "CsDataSourceProviderType_SOAP";
    public static readonly string CsDataSourceProviderType_UI = "CsDataSourceProviderType_UI";
    /// <summary>
    /// Two user type codes with no underscore. Each ends in CsUser, so an EndsWith test on CsUser
    /// matches both, as well as the CsUser concept name and codes such as CsWorkspaceCsUser.
    /// </summary>
    public static readonly string SuperAdminCsUser = "SuperAdminCsUser";
    public static readonly string NormalCsUser = "NormalCsUser";
}
