/*
 * Holds a flat table of shared string keys as public static readonly fields on CSCodes, with no
 * methods and no state beyond those fields. Except for NULL, each field's value spells its own
 * field name, so code that reads CSCodes.X and code that writes the literal "X" get equal strings
 * under ordinary string equality. The fields fall into runs: bare entity names first, then one run
 * of EntityName_PropertyName keys per entity, then action words and a few single values. Static
 * initializers run once, in textual order, when the type is first used, and no field reads
 * another, so that order carries no dependency.
 */
namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The class is not declared static, so it can be instantiated, but an instance adds nothing
    /// because every member below is static and is reached through the type name. The fields are
    /// readonly rather than const, so each value is read from this type at run time. Callers
    /// compiled against it see a changed value without being recompiled, but none of these fields
    /// can be used as a switch case label or an attribute argument, because both require
    /// compile-time constants.
    /// </summary>
    public  class CSCodes
    {
        /// <summary>
        /// The empty public constructor sets no state because the class has no instance fields. The
        /// static fields are set by the type's static initialization, not here, so creating an
        /// instance or never creating one has no effect on their values.
        /// </summary>
        public CSCodes()
        {

        }

        /// <summary>
        /// This is the only field whose value is a null reference rather than text. Passing
        /// CSCodes.NULL where a string is expected passes null, so any receiver that calls Length
        /// or Trim on it throws NullReferenceException, and x == CSCodes.NULL is the same test as x
        /// == null. It is not the empty string: "" is a different value and compares unequal to it.
        /// </summary>
        public static readonly string NULL = null;
        /// <summary>
        /// The bare entity names run from here to CSRoleCSConceptCSAction, 44 in all, and each one
        /// has a matching run of EntityName_Property keys further down. None of these names
        /// contains an underscore. That keeps the keys unambiguous, because the first underscore in
        /// a key always marks where the entity name ends. Giving a new entity name an underscore
        /// would make its keys split in the wrong place.
        /// </summary>
        public static readonly string CSConcept = "CSConcept";
        public static readonly string CSAction = "CSAction";
        public static readonly string CSConceptAspectType = "CSConceptAspectType";
        public static readonly string CSPlatformType = "CSPlatformType";
        public static readonly string CSDataRegion = "CSDataRegion";
        public static readonly string CSVersionMigration = "CSVersionMigration";
        public static readonly string CSPlatform = "CSPlatform";
        /// <summary>
        /// The value "CSConceptAspect" begins with the whole text of "CSConcept", and
        /// "CSConceptAspectType" begins with both. A test such as StartsWith("CSConcept") therefore
        /// matches three entity names, so any code that picks an entity from these strings must
        /// compare whole values with equality.
        /// </summary>
        public static readonly string CSConceptAspect = "CSConceptAspect";
        public static readonly string CSLocationSource = "CSLocationSource";
        public static readonly string CSDevice = "CSDevice";
        public static readonly string CSValidationResult = "CSValidationResult";
        public static readonly string CSLanguage = "CSLanguage";
        public static readonly string CSUserType = "CSUserType";
        public static readonly string CSUser = "CSUser";
        public static readonly string CSUserDevice = "CSUserDevice";
        public static readonly string CSApp = "CSApp";
        public static readonly string CSUserLoginRequest = "CSUserLoginRequest";
        public static readonly string CSUserRegistrationRequest = "CSUserRegistrationRequest";
        public static readonly string CSAppStyleProvider = "CSAppStyleProvider";
        public static readonly string CSUserLoginResponse = "CSUserLoginResponse";
        public static readonly string CSUserRegistrationResponse = "CSUserRegistrationResponse";
        public static readonly string CSView = "CSView";
        public static readonly string CSViewSection = "CSViewSection";
        /// <summary>
        /// This name is two names from this list joined with no separator: CSViewSection followed
        /// by CSAction. Its text alone cannot show that it is a join. Only comparing it against the
        /// list reveals that, so code should treat it as one opaque value like the others.
        /// </summary>
        public static readonly string CSViewSectionCSAction = "CSViewSectionCSAction";
        public static readonly string CSViewSectionAspect = "CSViewSectionAspect";
        public static readonly string CSWorkspace = "CSWorkspace";
        /// <summary>
        /// "CSWorkspaceCSUser" is the leading text of "CSWorkspaceCSUserContext" on the next line.
        /// A prefix or Contains check for the shorter value also accepts the longer one, so these
        /// two need exact comparison to stay distinct.
        /// </summary>
        public static readonly string CSWorkspaceCSUser = "CSWorkspaceCSUser";
        public static readonly string CSWorkspaceCSUserContext = "CSWorkspaceCSUserContext";
        /// <summary>
        /// The seven CSDeviceData names share one leading text, and two pairs nest inside each
        /// other: CSDeviceDataChange is the start of CSDeviceDataChangeAspect, and
        /// CSDeviceDataSyncResponse is the start of CSDeviceDataSyncResponseItem. As with the
        /// workspace names above, only whole-string equality tells them apart.
        /// </summary>
        public static readonly string CSDeviceDataAdd = "CSDeviceDataAdd";
        public static readonly string CSDeviceDataChange = "CSDeviceDataChange";
        public static readonly string CSDeviceDataChangeAspect = "CSDeviceDataChangeAspect";
        public static readonly string CSDeviceDataDelete = "CSDeviceDataDelete";
        public static readonly string CSDeviceDataSyncRequest = "CSDeviceDataSyncRequest";
        public static readonly string CSDeviceDataSyncResponse = "CSDeviceDataSyncResponse";
        public static readonly string CSDeviceDataSyncResponseItem = "CSDeviceDataSyncResponseItem";
        public static readonly string CSHome = "CSHome";
        /// <summary>
        /// The value is spelled "CSLicence", and the keys that refer to it, the CSLicence_ run and
        /// CSWorkspaceCSUser_CSLicenceId, use the same spelling. String == compares ordinally,
        /// character by character, so a lookup built from any other spelling of the word finds
        /// nothing.
        /// </summary>
        public static readonly string CSLicence = "CSLicence";
        public static readonly string CSWarmer = "CSWarmer";
        public static readonly string CSDataSourceProviderType = "CSDataSourceProviderType";
        public static readonly string CSDataSourceProvider = "CSDataSourceProvider";
        public static readonly string CSRoleType = "CSRoleType";
        public static readonly string CSRole = "CSRole";
        public static readonly string CSRoleMember = "CSRoleMember";
        /// <summary>
        /// This is the last entity name. Its text joins three names from this list, CSRole,
        /// CSConcept and CSAction. Its key run is near the end of the key section, after
        /// CSRoleMember.
        /// </summary>
        public static readonly string CSRoleCSConceptCSAction = "CSRoleCSConceptCSAction";


        /// <summary>
        /// The property keys start here. Each one is the entity name, one underscore, then the
        /// property name. For example, "CSConcept" + "_" + "Code" gives "CSConcept_Code", and
        /// splitting that at the first underscore gives back "CSConcept" and "Code". Every run
        /// opens with _Id, _Code and _IntegrationCode, ends with _CreationDateTimeUTC then
        /// _LastModifiedDateTimeUTC, and contains a _PersistenceCSDatabaseEnum key somewhere
        /// between. Most runs add other keys around that one.
        /// </summary>
        public static readonly string CSConcept_Id = "CSConcept_Id";
        public static readonly string CSConcept_Code = "CSConcept_Code";
        public static readonly string CSConcept_IntegrationCode = "CSConcept_IntegrationCode";
        public static readonly string CSConcept_PersistenceCSDatabaseEnum = "CSConcept_PersistenceCSDatabaseEnum";
        /// <summary>
        /// After the underscore, the property part here contains an entity name, CSConcept,
        /// followed by Id. The same shape recurs in many runs, such as CSPlatform_CSPlatformTypeId
        /// and CSUser_CSLanguageId. A search for a bare entity name across all keys therefore finds
        /// these references as well as that entity's own run. Matching on the prefix plus
        /// underscore, such as "CSConcept_", finds only the run itself.
        /// </summary>
        public static readonly string CSConcept_ParentCSConceptId = "CSConcept_ParentCSConceptId";
        public static readonly string CSConcept_ConceptName = "CSConcept_ConceptName";
        public static readonly string CSConcept_ConceptMultipleName = "CSConcept_ConceptMultipleName";
        public static readonly string CSConcept_UIIconText = "CSConcept_UIIconText";
        public static readonly string CSConcept_IsUIPersistable = "CSConcept_IsUIPersistable";
        public static readonly string CSConcept_IsSyncClientToServerEnabled = "CSConcept_IsSyncClientToServerEnabled";
        public static readonly string CSConcept_IsSyncServerToClientEnabled = "CSConcept_IsSyncServerToClientEnabled";
        public static readonly string CSConcept_IsSyncServerToClientScopedToWorkspace = "CSConcept_IsSyncServerToClientScopedToWorkspace";
        public static readonly string CSConcept_IsAllowedOnUI = "CSConcept_IsAllowedOnUI";
        /// <summary>
        /// The text spells Dependancy with an a, both here and in CSConceptAspect_DependancyOrder.
        /// A key built from the spelling Dependency does not equal either value.
        /// </summary>
        public static readonly string CSConcept_DependancyOrder = "CSConcept_DependancyOrder";
        public static readonly string CSConcept_CreationDateTimeUTC = "CSConcept_CreationDateTimeUTC";
        public static readonly string CSConcept_LastModifiedDateTimeUTC = "CSConcept_LastModifiedDateTimeUTC";
        /// <summary>
        /// IsPartOfCS keys exist for only six entities: CSConcept, CSConceptAspectType,
        /// CSConceptAspect, CSUserLoginRequest, CSWorkspace and CSDataSourceProvider. Building
        /// "EntityName_IsPartOfCS" for any other entity yields a string that no field here holds.
        /// </summary>
        public static readonly string CSConcept_IsPartOfCS = "CSConcept_IsPartOfCS";

        /// <summary>
        /// Property names repeat across runs. IsActive occurs under many prefixes, and IsUIReadonly
        /// occurs here and under CSConceptAspectType. The full prefixed string, not the property
        /// part alone, is what identifies a key, and two runs never share a full value because
        /// their prefixes differ.
        /// </summary>
        public static readonly string CSAction_Id = "CSAction_Id";
        public static readonly string CSAction_Code = "CSAction_Code";
        public static readonly string CSAction_IntegrationCode = "CSAction_IntegrationCode";
        public static readonly string CSAction_ActionName = "CSAction_ActionName";
        public static readonly string CSAction_PersistenceCSDatabaseEnum = "CSAction_PersistenceCSDatabaseEnum";
        public static readonly string CSAction_ActionIconName = "CSAction_ActionIconName";
        public static readonly string CSAction_IsUIReadonly = "CSAction_IsUIReadonly";
        public static readonly string CSAction_IsPopupRequired = "CSAction_IsPopupRequired";
        public static readonly string CSAction_IsActive = "CSAction_IsActive";
        public static readonly string CSAction_CreationDateTimeUTC = "CSAction_CreationDateTimeUTC";
        public static readonly string CSAction_LastModifiedDateTimeUTC = "CSAction_LastModifiedDateTimeUTC";

        public static readonly string CSConceptAspectType_Id = "CSConceptAspectType_Id";
        public static readonly string CSConceptAspectType_Code = "CSConceptAspectType_Code";
        public static readonly string CSConceptAspectType_IntegrationCode = "CSConceptAspectType_IntegrationCode";
        public static readonly string CSConceptAspectType_AspectTypeName = "CSConceptAspectType_AspectTypeName";
        public static readonly string CSConceptAspectType_PersistenceCSDatabaseEnum = "CSConceptAspectType_PersistenceCSDatabaseEnum";
        public static readonly string CSConceptAspectType_AspectTypeUIClassName = "CSConceptAspectType_AspectTypeUIClassName";
        public static readonly string CSConceptAspectType_DefaultValueMask = "CSConceptAspectType_DefaultValueMask";
        public static readonly string CSConceptAspectType_DefaultValuePrecision = "CSConceptAspectType_DefaultValuePrecision";
        /// <summary>
        /// From IsActive to IsUrlAspect, the Is keys in this run are declared in ordinal
        /// alphabetical order, with IsPartOfCS before IsPasswordAspect and IsUIReadonly before
        /// IsUrlAspect. Placing a new flag key by that order keeps a doubled or absent key visible.
        /// The compiler already rejects two fields with the same name, but it would not catch two
        /// names holding the same text.
        /// </summary>
        public static readonly string CSConceptAspectType_IsActive = "CSConceptAspectType_IsActive";
        public static readonly string CSConceptAspectType_IsAllowedOnUI = "CSConceptAspectType_IsAllowedOnUI";
        public static readonly string CSConceptAspectType_IsChoiceAspect = "CSConceptAspectType_IsChoiceAspect";
        public static readonly string CSConceptAspectType_IsContactNumberAspect = "CSConceptAspectType_IsContactNumberAspect";
        public static readonly string CSConceptAspectType_IsDateAspect = "CSConceptAspectType_IsDateAspect";
        public static readonly string CSConceptAspectType_IsDateTimeAspect = "CSConceptAspectType_IsDateTimeAspect";
        public static readonly string CSConceptAspectType_IsEmailAspect = "CSConceptAspectType_IsEmailAspect";
        public static readonly string CSConceptAspectType_IsForeignKeyAspect = "CSConceptAspectType_IsForeignKeyAspect";
        public static readonly string CSConceptAspectType_IsIntegrationCodeAspect = "CSConceptAspectType_IsIntegrationCodeAspect";
        public static readonly string CSConceptAspectType_IsNumericDecimalAspect = "CSConceptAspectType_IsNumericDecimalAspect";
        public static readonly string CSConceptAspectType_IsNumericWholeAspect = "CSConceptAspectType_IsNumericWholeAspect";
        public static readonly string CSConceptAspectType_IsPartOfCS = "CSConceptAspectType_IsPartOfCS";
        public static readonly string CSConceptAspectType_IsPasswordAspect = "CSConceptAspectType_IsPasswordAspect";
        public static readonly string CSConceptAspectType_IsPrimaryCodeAspect = "CSConceptAspectType_IsPrimaryCodeAspect";
        public static readonly string CSConceptAspectType_IsPrimaryKeyAspect = "CSConceptAspectType_IsPrimaryKeyAspect";
        public static readonly string CSConceptAspectType_IsRatingAspect = "CSConceptAspectType_IsRatingAspect";
        public static readonly string CSConceptAspectType_IsStatusAspect = "CSConceptAspectType_IsStatusAspect";
        public static readonly string CSConceptAspectType_IsSummaryAspect = "CSConceptAspectType_IsSummaryAspect";
        public static readonly string CSConceptAspectType_IsTextAspect = "CSConceptAspectType_IsTextAspect";
        public static readonly string CSConceptAspectType_IsTextMultiLineAspect = "CSConceptAspectType_IsTextMultiLineAspect";
        public static readonly string CSConceptAspectType_IsTimeAspect = "CSConceptAspectType_IsTimeAspect";
        public static readonly string CSConceptAspectType_IsUIReadonly = "CSConceptAspectType_IsUIReadonly";
        public static readonly string CSConceptAspectType_IsUrlAspect = "CSConceptAspectType_IsUrlAspect";
        public static readonly string CSConceptAspectType_CreationDateTimeUTC = "CSConceptAspectType_CreationDateTimeUTC";
        public static readonly string CSConceptAspectType_LastModifiedDateTimeUTC = "CSConceptAspectType_LastModifiedDateTimeUTC";

        /// <summary>
        /// The five platform flag keys, IsDesktop, IsMDIEnabled, IsMobile, IsServer and
        /// IsWebBrowser, are separate strings with no link to one another. The CSPlatform run below
        /// refers to this entity through the key CSPlatform_CSPlatformTypeId.
        /// </summary>
        public static readonly string CSPlatformType_Id = "CSPlatformType_Id";
        public static readonly string CSPlatformType_Code = "CSPlatformType_Code";
        public static readonly string CSPlatformType_IntegrationCode = "CSPlatformType_IntegrationCode";
        public static readonly string CSPlatformType_PersistenceCSDatabaseEnum = "CSPlatformType_PersistenceCSDatabaseEnum";
        public static readonly string CSPlatformType_PlatformTypeName = "CSPlatformType_PlatformTypeName";
        public static readonly string CSPlatformType_IsActive = "CSPlatformType_IsActive";
        public static readonly string CSPlatformType_IsDesktop = "CSPlatformType_IsDesktop";
        public static readonly string CSPlatformType_IsMDIEnabled = "CSPlatformType_IsMDIEnabled";
        public static readonly string CSPlatformType_IsMobile = "CSPlatformType_IsMobile";
        public static readonly string CSPlatformType_IsServer = "CSPlatformType_IsServer";
        public static readonly string CSPlatformType_IsWebBrowser = "CSPlatformType_IsWebBrowser";
        public static readonly string CSPlatformType_CreationDateTimeUTC = "CSPlatformType_CreationDateTimeUTC";
        public static readonly string CSPlatformType_LastModifiedDateTimeUTC = "CSPlatformType_LastModifiedDateTimeUTC";

        /// <summary>
        /// The CSDataRegionId property part is reused by four other runs: CSUserLoginRequest,
        /// CSUserRegistrationRequest, CSUserLoginResponse and CSWorkspace. Those keys differ only
        /// in prefix, for example "CSWorkspace_CSDataRegionId" versus
        /// "CSUserLoginRequest_CSDataRegionId".
        /// </summary>
        public static readonly string CSDataRegion_Id = "CSDataRegion_Id";
        public static readonly string CSDataRegion_Code = "CSDataRegion_Code";
        public static readonly string CSDataRegion_IntegrationCode = "CSDataRegion_IntegrationCode";
        public static readonly string CSDataRegion_DataRegionName = "CSDataRegion_DataRegionName";
        public static readonly string CSDataRegion_PersistenceCSDatabaseEnum = "CSDataRegion_PersistenceCSDatabaseEnum";
        public static readonly string CSDataRegion_DataRegionBaseUrl = "CSDataRegion_DataRegionBaseUrl";
        public static readonly string CSDataRegion_IsActive = "CSDataRegion_IsActive";
        public static readonly string CSDataRegion_IsOnlyForDebug = "CSDataRegion_IsOnlyForDebug";
        public static readonly string CSDataRegion_CreationDateTimeUTC = "CSDataRegion_CreationDateTimeUTC";
        public static readonly string CSDataRegion_LastModifiedDateTimeUTC = "CSDataRegion_LastModifiedDateTimeUTC";

        /// <summary>
        /// This run and the seven CSDeviceData runs are the only ones with a TargetCSDatabaseEnum
        /// key beside their PersistenceCSDatabaseEnum key. Each of those runs has both, as two
        /// distinct strings.
        /// </summary>
        public static readonly string CSVersionMigration_Id = "CSVersionMigration_Id";
        public static readonly string CSVersionMigration_Code = "CSVersionMigration_Code";
        public static readonly string CSVersionMigration_IntegrationCode = "CSVersionMigration_IntegrationCode";
        public static readonly string CSVersionMigration_PersistenceCSDatabaseEnum = "CSVersionMigration_PersistenceCSDatabaseEnum";
        public static readonly string CSVersionMigration_TargetCSDatabaseEnum = "CSVersionMigration_TargetCSDatabaseEnum";
        /// <summary>
        /// The property part here is CSSystemCode, which starts with CS but is not one of the 44
        /// entity names. Starting with CS is therefore not enough to mark text as an entity name
        /// inside a key.
        /// </summary>
        public static readonly string CSVersionMigration_CSSystemCode = "CSVersionMigration_CSSystemCode";
        public static readonly string CSVersionMigration_Version = "CSVersionMigration_Version";
        public static readonly string CSVersionMigration_CreationDateTimeUTC = "CSVersionMigration_CreationDateTimeUTC";
        public static readonly string CSVersionMigration_LastModifiedDateTimeUTC = "CSVersionMigration_LastModifiedDateTimeUTC";

        /// <summary>
        /// Three property parts in this run begin with the entity's own name, so the full text
        /// repeats it, as in "CSPlatform_CSPlatformName". Code that forms keys by joining entity
        /// and property must pass CSPlatformName, not PlatformName, to produce this value. The
        /// CSDevice run refers to this entity through CSDevice_CSPlatformId.
        /// </summary>
        public static readonly string CSPlatform_Id = "CSPlatform_Id";
        public static readonly string CSPlatform_Code = "CSPlatform_Code";
        public static readonly string CSPlatform_IntegrationCode = "CSPlatform_IntegrationCode";
        public static readonly string CSPlatform_CSPlatformTypeId = "CSPlatform_CSPlatformTypeId";
        public static readonly string CSPlatform_PersistenceCSDatabaseEnum = "CSPlatform_PersistenceCSDatabaseEnum";
        public static readonly string CSPlatform_CSPlatformImageFolder = "CSPlatform_CSPlatformImageFolder";
        public static readonly string CSPlatform_CSPlatformName = "CSPlatform_CSPlatformName";
        public static readonly string CSPlatform_CSPlatformVendorName = "CSPlatform_CSPlatformVendorName";
        public static readonly string CSPlatform_IsActive = "CSPlatform_IsActive";
        public static readonly string CSPlatform_CreationDateTimeUTC = "CSPlatform_CreationDateTimeUTC";
        public static readonly string CSPlatform_LastModifiedDateTimeUTC = "CSPlatform_LastModifiedDateTimeUTC";

        /// <summary>
        /// This is the longest run, with 31 keys. The prefix plus underscore keeps runs apart even
        /// where names nest. StartsWith("CSConcept_") matches only the CSConcept run, because
        /// "CSConceptAspect_Id" has 'A' where the underscore would be. StartsWith("CSConcept")
        /// matches this run, the CSConcept run and the CSConceptAspectType run together.
        /// </summary>
        public static readonly string CSConceptAspect_Id = "CSConceptAspect_Id";
        public static readonly string CSConceptAspect_Code = "CSConceptAspect_Code";
        public static readonly string CSConceptAspect_IntegrationCode = "CSConceptAspect_IntegrationCode";
        public static readonly string CSConceptAspect_PersistenceCSDatabaseEnum = "CSConceptAspect_PersistenceCSDatabaseEnum";
        /// <summary>
        /// The property part matches CSConcept_ParentCSConceptId, but the full strings
        /// "CSConceptAspect_ParentCSConceptId" and "CSConcept_ParentCSConceptId" differ, so the two
        /// never collide in a dictionary or a switch over values.
        /// </summary>
        public static readonly string CSConceptAspect_ParentCSConceptId = "CSConceptAspect_ParentCSConceptId";
        public static readonly string CSConceptAspect_CSConceptAspectTypeId = "CSConceptAspect_CSConceptAspectTypeId";
        public static readonly string CSConceptAspect_AspectName = "CSConceptAspect_AspectName";
        public static readonly string CSConceptAspect_AspectDisplayName = "CSConceptAspect_AspectDisplayName";
        public static readonly string CSConceptAspect_AspectParameterDataType = "CSConceptAspect_AspectParameterDataType";
        public static readonly string CSConceptAspect_AspectParameterName = "CSConceptAspect_AspectParameterName";
        public static readonly string CSConceptAspect_AspectUIOrder = "CSConceptAspect_AspectUIOrder";
        public static readonly string CSConceptAspect_IsInherited = "CSConceptAspect_IsInherited";
        /// <summary>
        /// Two related-item keys sit in this run: RelatedCSConceptAspectId here and
        /// RelatedCSConceptId three lines below. Their texts share the start
        /// "CSConceptAspect_RelatedCSConcept", so only a whole-string match separates them.
        /// </summary>
        public static readonly string CSConceptAspect_RelatedCSConceptAspectId = "CSConceptAspect_RelatedCSConceptAspectId";
        public static readonly string CSConceptAspect_DefaultValue = "CSConceptAspect_DefaultValue";
        public static readonly string CSConceptAspect_ValueMask = "CSConceptAspect_ValueMask";
        public static readonly string CSConceptAspect_RelatedCSConceptId = "CSConceptAspect_RelatedCSConceptId";
        public static readonly string CSConceptAspect_IsAspectFilteredByParentId = "CSConceptAspect_IsAspectFilteredByParentId";
        public static readonly string CSConceptAspect_IsAspectFilteredByOwnerId = "CSConceptAspect_IsAspectFilteredByOwnerId";
        /// <summary>
        /// MinValueLength and MaxValueLength are separate keys. Nothing in this type ties them
        /// together or says how their values relate, and the strings are all the fields hold.
        /// </summary>
        public static readonly string CSConceptAspect_MinValueLength = "CSConceptAspect_MinValueLength";
        public static readonly string CSConceptAspect_MaxValueLength = "CSConceptAspect_MaxValueLength";
        public static readonly string CSConceptAspect_IsAspectInstructionsShownByDefault = "CSConceptAspect_IsAspectInstructionsShownByDefault";
        public static readonly string CSConceptAspect_AspectHelpText = "CSConceptAspect_AspectHelpText";
        public static readonly string CSConceptAspect_AspectInstructions = "CSConceptAspect_AspectInstructions";
        public static readonly string CSConceptAspect_IsAspectActive = "CSConceptAspect_IsAspectActive";
        public static readonly string CSConceptAspect_IsAspectRequired = "CSConceptAspect_IsAspectRequired";
        public static readonly string CSConceptAspect_AspectCodeDataType = "CSConceptAspect_AspectCodeDataType";
        public static readonly string CSConceptAspect_IsAspectUIVisible = "CSConceptAspect_IsAspectUIVisible";
        public static readonly string CSConceptAspect_IsPartOfCS = "CSConceptAspect_IsPartOfCS";
        public static readonly string CSConceptAspect_DependancyOrder = "CSConceptAspect_DependancyOrder";
        public static readonly string CSConceptAspect_CreationDateTimeUTC = "CSConceptAspect_CreationDateTimeUTC";
        public static readonly string CSConceptAspect_LastModifiedDateTimeUTC = "CSConceptAspect_LastModifiedDateTimeUTC";

        /// <summary>
        /// The three location flag keys, IsLocationConnectionDerived, IsLocationConnectionMocked
        /// and IsLocationHardwareDerived, are independent strings. The first two share the text up
        /// to "Connection", so a prefix test on that text matches both.
        /// </summary>
        public static readonly string CSLocationSource_Id = "CSLocationSource_Id";
        public static readonly string CSLocationSource_Code = "CSLocationSource_Code";
        public static readonly string CSLocationSource_IntegrationCode = "CSLocationSource_IntegrationCode";
        public static readonly string CSLocationSource_PersistenceCSDatabaseEnum = "CSLocationSource_PersistenceCSDatabaseEnum";
        public static readonly string CSLocationSource_SourceName = "CSLocationSource_SourceName";
        public static readonly string CSLocationSource_IsLocationConnectionDerived = "CSLocationSource_IsLocationConnectionDerived";
        public static readonly string CSLocationSource_IsLocationConnectionMocked = "CSLocationSource_IsLocationConnectionMocked";
        public static readonly string CSLocationSource_IsLocationHardwareDerived = "CSLocationSource_IsLocationHardwareDerived";
        public static readonly string CSLocationSource_CreationDateTimeUTC = "CSLocationSource_CreationDateTimeUTC";
        public static readonly string CSLocationSource_LastModifiedDateTimeUTC = "CSLocationSource_LastModifiedDateTimeUTC";

        /// <summary>
        /// The BlockedByCSUserId, IsBlocked and BlockedReason keys also occur in the CSUserDevice
        /// run, declared there in a different order. Declaration order affects neither lookup nor
        /// value, because each field is read by name. CSDeviceId property parts refer to this
        /// entity from CSUserDevice and from each CSDeviceData run, and CSUser_PrimaryCSDeviceId
        /// does the same.
        /// </summary>
        public static readonly string CSDevice_Id = "CSDevice_Id";
        public static readonly string CSDevice_Code = "CSDevice_Code";
        public static readonly string CSDevice_IntegrationCode = "CSDevice_IntegrationCode";
        public static readonly string CSDevice_CSPlatformId = "CSDevice_CSPlatformId";
        public static readonly string CSDevice_PersistenceCSDatabaseEnum = "CSDevice_PersistenceCSDatabaseEnum";
        public static readonly string CSDevice_DeviceName = "CSDevice_DeviceName";
        public static readonly string CSDevice_OperatingSystemName = "CSDevice_OperatingSystemName";
        public static readonly string CSDevice_OperatingSystemVersionNo = "CSDevice_OperatingSystemVersionNo";
        public static readonly string CSDevice_DeviceSignature = "CSDevice_DeviceSignature";
        public static readonly string CSDevice_BlockedByCSUserId = "CSDevice_BlockedByCSUserId";
        public static readonly string CSDevice_IsBlocked = "CSDevice_IsBlocked";
        public static readonly string CSDevice_BlockedReason = "CSDevice_BlockedReason";
        public static readonly string CSDevice_CreationDateTimeUTC = "CSDevice_CreationDateTimeUTC";
        public static readonly string CSDevice_LastModifiedDateTimeUTC = "CSDevice_LastModifiedDateTimeUTC";

        /// <summary>
        /// ValidatingCSConceptId and ValidatingId are two distinct keys. The first names an entity
        /// in its text and the second does not, so a search for "CSConcept" inside keys finds only
        /// the first.
        /// </summary>
        public static readonly string CSValidationResult_Id = "CSValidationResult_Id";
        public static readonly string CSValidationResult_Code = "CSValidationResult_Code";
        public static readonly string CSValidationResult_IntegrationCode = "CSValidationResult_IntegrationCode";
        public static readonly string CSValidationResult_PersistenceCSDatabaseEnum = "CSValidationResult_PersistenceCSDatabaseEnum";
        public static readonly string CSValidationResult_ValidatingCSConceptId = "CSValidationResult_ValidatingCSConceptId";
        public static readonly string CSValidationResult_IsCompleted = "CSValidationResult_IsCompleted";
        public static readonly string CSValidationResult_ResultIsSuccessful = "CSValidationResult_ResultIsSuccessful";
        public static readonly string CSValidationResult_ResultMessage = "CSValidationResult_ResultMessage";
        public static readonly string CSValidationResult_ValidatingId = "CSValidationResult_ValidatingId";
        public static readonly string CSValidationResult_CreationDateTimeUTC = "CSValidationResult_CreationDateTimeUTC";
        public static readonly string CSValidationResult_LastModifiedDateTimeUTC = "CSValidationResult_LastModifiedDateTimeUTC";

        /// <summary>
        /// The CSLanguageId property part is reused under CSUser and CSUserRegistrationRequest.
        /// CSApp uses BaseCSLanguageId instead, so a search for the exact part "CSLanguageId" after
        /// the underscore finds two keys, while a Contains search finds three.
        /// </summary>
        public static readonly string CSLanguage_Id = "CSLanguage_Id";
        public static readonly string CSLanguage_Code = "CSLanguage_Code";
        public static readonly string CSLanguage_IntegrationCode = "CSLanguage_IntegrationCode";
        public static readonly string CSLanguage_LanguageName = "CSLanguage_LanguageName";
        public static readonly string CSLanguage_PersistenceCSDatabaseEnum = "CSLanguage_PersistenceCSDatabaseEnum";
        public static readonly string CSLanguage_IsDefaultLanguage = "CSLanguage_IsDefaultLanguage";
        public static readonly string CSLanguage_IsRightToLeftLanguage = "CSLanguage_IsRightToLeftLanguage";
        public static readonly string CSLanguage_IsActive = "CSLanguage_IsActive";
        public static readonly string CSLanguage_CreationDateTimeUTC = "CSLanguage_CreationDateTimeUTC";
        public static readonly string CSLanguage_LastModifiedDateTimeUTC = "CSLanguage_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSUserType_IsSuperAdmin is distinct from CSRoleType_IsSuperAdminRole further down and
        /// from the SuperAdminCSUser value near the end. The three share wording but have three
        /// different texts, and none equals another.
        /// </summary>
        public static readonly string CSUserType_Id = "CSUserType_Id";
        public static readonly string CSUserType_Code = "CSUserType_Code";
        public static readonly string CSUserType_IntegrationCode = "CSUserType_IntegrationCode";
        public static readonly string CSUserType_PersistenceCSDatabaseEnum = "CSUserType_PersistenceCSDatabaseEnum";
        public static readonly string CSUserType_UserTypeName = "CSUserType_UserTypeName";
        public static readonly string CSUserType_IsSuperAdmin = "CSUserType_IsSuperAdmin";
        public static readonly string CSUserType_IsUserSelectable = "CSUserType_IsUserSelectable";
        public static readonly string CSUserType_CreationDateTimeUTC = "CSUserType_CreationDateTimeUTC";
        public static readonly string CSUserType_LastModifiedDateTimeUTC = "CSUserType_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSUser_CSUserTypeId links this run to the CSUserType run above. The property part
        /// CSUserRegistrationResponseId contains the name of an entity whose own run comes later.
        /// Declaration order has no effect here because every field is a self-contained literal.
        /// </summary>
        public static readonly string CSUser_Id = "CSUser_Id";
        public static readonly string CSUser_Code = "CSUser_Code";
        public static readonly string CSUser_IntegrationCode = "CSUser_IntegrationCode";
        public static readonly string CSUser_CSUserTypeId = "CSUser_CSUserTypeId";
        public static readonly string CSUser_PersistenceCSDatabaseEnum = "CSUser_PersistenceCSDatabaseEnum";
        public static readonly string CSUser_PrimaryCSDeviceId = "CSUser_PrimaryCSDeviceId";
        public static readonly string CSUser_CSUserRegistrationResponseId = "CSUser_CSUserRegistrationResponseId";
        public static readonly string CSUser_FirstName = "CSUser_FirstName";
        public static readonly string CSUser_LastName = "CSUser_LastName";
        public static readonly string CSUser_EmailAddress = "CSUser_EmailAddress";
        public static readonly string CSUser_CSLanguageId = "CSUser_CSLanguageId";
        /// <summary>
        /// This field holds only the key text "CSUser_Password", not a password. The same holds for
        /// the Password keys in the login and registration request runs below.
        /// </summary>
        public static readonly string CSUser_Password = "CSUser_Password";
        public static readonly string CSUser_IsActive = "CSUser_IsActive";
        public static readonly string CSUser_IsVerified = "CSUser_IsVerified";
        /// <summary>
        /// IncorrectUserLoginCount, IsLockedOut, IsBlocked and IsActive are four independent keys.
        /// This type defines only their names, and any count limit or link between them is kept
        /// elsewhere.
        /// </summary>
        public static readonly string CSUser_IncorrectUserLoginCount = "CSUser_IncorrectUserLoginCount";
        public static readonly string CSUser_IsLockedOut = "CSUser_IsLockedOut";
        public static readonly string CSUser_IsBlocked = "CSUser_IsBlocked";
        public static readonly string CSUser_CreationDateTimeUTC = "CSUser_CreationDateTimeUTC";
        public static readonly string CSUser_LastModifiedDateTimeUTC = "CSUser_LastModifiedDateTimeUTC";

        /// <summary>
        /// This run holds two reference keys, CSUserId and CSDeviceId, whose property parts are two
        /// entity names each followed by Id.
        /// </summary>
        public static readonly string CSUserDevice_Id = "CSUserDevice_Id";
        public static readonly string CSUserDevice_Code = "CSUserDevice_Code";
        public static readonly string CSUserDevice_IntegrationCode = "CSUserDevice_IntegrationCode";
        public static readonly string CSUserDevice_PersistenceCSDatabaseEnum = "CSUserDevice_PersistenceCSDatabaseEnum";
        public static readonly string CSUserDevice_CSUserId = "CSUserDevice_CSUserId";
        public static readonly string CSUserDevice_CSDeviceId = "CSUserDevice_CSDeviceId";
        public static readonly string CSUserDevice_BlockedReason = "CSUserDevice_BlockedReason";
        public static readonly string CSUserDevice_IsBlocked = "CSUserDevice_IsBlocked";
        public static readonly string CSUserDevice_BlockedByCSUserId = "CSUserDevice_BlockedByCSUserId";
        public static readonly string CSUserDevice_CreationDateTimeUTC = "CSUserDevice_CreationDateTimeUTC";
        public static readonly string CSUserDevice_LastModifiedDateTimeUTC = "CSUserDevice_LastModifiedDateTimeUTC";

        /// <summary>
        /// IsAppOfflineModeAllowed occurs under three prefixes: CSApp here, CSWorkspaceCSUser and
        /// CSDataSourceProvider. The three full strings differ, so each must be looked up with its
        /// own prefix.
        /// </summary>
        public static readonly string CSApp_Id = "CSApp_Id";
        public static readonly string CSApp_Code = "CSApp_Code";
        public static readonly string CSApp_IntegrationCode = "CSApp_IntegrationCode";
        public static readonly string CSApp_AppName = "CSApp_AppName";
        public static readonly string CSApp_PersistenceCSDatabaseEnum = "CSApp_PersistenceCSDatabaseEnum";
        public static readonly string CSApp_BaseCSLanguageId = "CSApp_BaseCSLanguageId";
        public static readonly string CSApp_VersionName = "CSApp_VersionName";
        public static readonly string CSApp_VersionNumber = "CSApp_VersionNumber";
        public static readonly string CSApp_IsAppOfflineModeAllowed = "CSApp_IsAppOfflineModeAllowed";
        public static readonly string CSApp_IsAppActive = "CSApp_IsAppActive";
        public static readonly string CSApp_CreationDateTimeUTC = "CSApp_CreationDateTimeUTC";
        public static readonly string CSApp_LastModifiedDateTimeUTC = "CSApp_LastModifiedDateTimeUTC";

        /// <summary>
        /// The request runs carry keys that mirror the response runs below. CSUserLoginResponse
        /// holds CSUserLoginResponse_CSUserLoginRequestId, and CSUserRegistrationResponse holds
        /// CSUserRegistrationResponse_CSUserRegistrationRequestId, each naming its request entity
        /// in the property part.
        /// </summary>
        public static readonly string CSUserLoginRequest_Id = "CSUserLoginRequest_Id";
        public static readonly string CSUserLoginRequest_Code = "CSUserLoginRequest_Code";
        public static readonly string CSUserLoginRequest_IntegrationCode = "CSUserLoginRequest_IntegrationCode";
        public static readonly string CSUserLoginRequest_PersistenceCSDatabaseEnum = "CSUserLoginRequest_PersistenceCSDatabaseEnum";
        public static readonly string CSUserLoginRequest_CSDataRegionId = "CSUserLoginRequest_CSDataRegionId";
        public static readonly string CSUserLoginRequest_EmailAddress = "CSUserLoginRequest_EmailAddress";
        public static readonly string CSUserLoginRequest_Password = "CSUserLoginRequest_Password";
        /// <summary>
        /// The property part ends with this run's own entity name plus Id, so the full text
        /// contains "CSUserLoginRequest" twice. The key still has exactly one underscore, so
        /// splitting at the first one gives "CSUserLoginRequest" and "MFACSUserLoginRequestId".
        /// </summary>
        public static readonly string CSUserLoginRequest_MFACSUserLoginRequestId = "CSUserLoginRequest_MFACSUserLoginRequestId";
        public static readonly string CSUserLoginRequest_IsResponseRemembered = "CSUserLoginRequest_IsResponseRemembered";
        public static readonly string CSUserLoginRequest_IsPartOfCS = "CSUserLoginRequest_IsPartOfCS";
        public static readonly string CSUserLoginRequest_CreationDateTimeUTC = "CSUserLoginRequest_CreationDateTimeUTC";
        public static readonly string CSUserLoginRequest_LastModifiedDateTimeUTC = "CSUserLoginRequest_LastModifiedDateTimeUTC";

        public static readonly string CSUserRegistrationRequest_Id = "CSUserRegistrationRequest_Id";
        public static readonly string CSUserRegistrationRequest_Code = "CSUserRegistrationRequest_Code";
        public static readonly string CSUserRegistrationRequest_IntegrationCode = "CSUserRegistrationRequest_IntegrationCode";
        public static readonly string CSUserRegistrationRequest_PersistenceCSDatabaseEnum = "CSUserRegistrationRequest_PersistenceCSDatabaseEnum";
        public static readonly string CSUserRegistrationRequest_CSDataRegionId = "CSUserRegistrationRequest_CSDataRegionId";
        public static readonly string CSUserRegistrationRequest_WorkspaceName = "CSUserRegistrationRequest_WorkspaceName";
        public static readonly string CSUserRegistrationRequest_FirstName = "CSUserRegistrationRequest_FirstName";
        public static readonly string CSUserRegistrationRequest_LastName = "CSUserRegistrationRequest_LastName";
        public static readonly string CSUserRegistrationRequest_EmailAddress = "CSUserRegistrationRequest_EmailAddress";
        /// <summary>
        /// Password and PasswordConfirm are two separate keys whose texts differ only by the
        /// "Confirm" ending. A StartsWith check on the first matches both, so they need
        /// whole-string comparison.
        /// </summary>
        public static readonly string CSUserRegistrationRequest_Password = "CSUserRegistrationRequest_Password";
        public static readonly string CSUserRegistrationRequest_PasswordConfirm = "CSUserRegistrationRequest_PasswordConfirm";
        public static readonly string CSUserRegistrationRequest_CSLanguageId = "CSUserRegistrationRequest_CSLanguageId";
        public static readonly string CSUserRegistrationRequest_CreationDateTimeUTC = "CSUserRegistrationRequest_CreationDateTimeUTC";
        public static readonly string CSUserRegistrationRequest_LastModifiedDateTimeUTC = "CSUserRegistrationRequest_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSAppStyleProvider_IsDefault and CSDataSourceProvider_IsDefault share a property part
        /// but not a prefix, so they are separate values. AppStyleProviderClassName and
        /// AppStyleProviderName differ only by "Class" in the middle of the text.
        /// </summary>
        public static readonly string CSAppStyleProvider_Id = "CSAppStyleProvider_Id";
        public static readonly string CSAppStyleProvider_Code = "CSAppStyleProvider_Code";
        public static readonly string CSAppStyleProvider_IntegrationCode = "CSAppStyleProvider_IntegrationCode";
        public static readonly string CSAppStyleProvider_PersistenceCSDatabaseEnum = "CSAppStyleProvider_PersistenceCSDatabaseEnum";
        public static readonly string CSAppStyleProvider_AppStyleProviderClassName = "CSAppStyleProvider_AppStyleProviderClassName";
        public static readonly string CSAppStyleProvider_AppStyleProviderName = "CSAppStyleProvider_AppStyleProviderName";
        public static readonly string CSAppStyleProvider_IsActive = "CSAppStyleProvider_IsActive";
        public static readonly string CSAppStyleProvider_IsDefault = "CSAppStyleProvider_IsDefault";
        public static readonly string CSAppStyleProvider_CreationDateTimeUTC = "CSAppStyleProvider_CreationDateTimeUTC";
        public static readonly string CSAppStyleProvider_LastModifiedDateTimeUTC = "CSAppStyleProvider_LastModifiedDateTimeUTC";

        public static readonly string CSUserLoginResponse_Id = "CSUserLoginResponse_Id";
        public static readonly string CSUserLoginResponse_Code = "CSUserLoginResponse_Code";
        public static readonly string CSUserLoginResponse_IntegrationCode = "CSUserLoginResponse_IntegrationCode";
        public static readonly string CSUserLoginResponse_CSUserLoginRequestId = "CSUserLoginResponse_CSUserLoginRequestId";
        public static readonly string CSUserLoginResponse_PersistenceCSDatabaseEnum = "CSUserLoginResponse_PersistenceCSDatabaseEnum";
        public static readonly string CSUserLoginResponse_CSDataRegionId = "CSUserLoginResponse_CSDataRegionId";
        public static readonly string CSUserLoginResponse_CSUserId = "CSUserLoginResponse_CSUserId";
        public static readonly string CSUserLoginResponse_IsUserLoginSuccessful = "CSUserLoginResponse_IsUserLoginSuccessful";
        public static readonly string CSUserLoginResponse_LoginMessage = "CSUserLoginResponse_LoginMessage";
        public static readonly string CSUserLoginResponse_CreationDateTimeUTC = "CSUserLoginResponse_CreationDateTimeUTC";
        public static readonly string CSUserLoginResponse_LastModifiedDateTimeUTC = "CSUserLoginResponse_LastModifiedDateTimeUTC";

        /// <summary>
        /// The property part CSDeviceCSValidationResultId joins two entity names, CSDevice and
        /// CSValidationResult, then Id, with no separator. Only comparison against the entity list
        /// shows where one name ends and the next begins.
        /// </summary>
        public static readonly string CSUserRegistrationResponse_Id = "CSUserRegistrationResponse_Id";
        public static readonly string CSUserRegistrationResponse_Code = "CSUserRegistrationResponse_Code";
        public static readonly string CSUserRegistrationResponse_IntegrationCode = "CSUserRegistrationResponse_IntegrationCode";
        public static readonly string CSUserRegistrationResponse_CSUserRegistrationRequestId = "CSUserRegistrationResponse_CSUserRegistrationRequestId";
        public static readonly string CSUserRegistrationResponse_PersistenceCSDatabaseEnum = "CSUserRegistrationResponse_PersistenceCSDatabaseEnum";
        public static readonly string CSUserRegistrationResponse_CSDeviceCSValidationResultId = "CSUserRegistrationResponse_CSDeviceCSValidationResultId";
        public static readonly string CSUserRegistrationResponse_RegistrationCSUserId = "CSUserRegistrationResponse_RegistrationCSUserId";
        public static readonly string CSUserRegistrationResponse_IsRegistrationSuccessful = "CSUserRegistrationResponse_IsRegistrationSuccessful";
        public static readonly string CSUserRegistrationResponse_RegistrationMessage = "CSUserRegistrationResponse_RegistrationMessage";
        public static readonly string CSUserRegistrationResponse_CreationDateTimeUTC = "CSUserRegistrationResponse_CreationDateTimeUTC";
        public static readonly string CSUserRegistrationResponse_LastModifiedDateTimeUTC = "CSUserRegistrationResponse_LastModifiedDateTimeUTC";

        /// <summary>
        /// AppViewName and AppMultipleViewName are two keys that mirror CSConcept_ConceptName and
        /// CSConcept_ConceptMultipleName under a different prefix and wording.
        /// CSView_PrimaryCSConceptId names the CSConcept entity in its property part.
        /// </summary>
        public static readonly string CSView_Id = "CSView_Id";
        public static readonly string CSView_Code = "CSView_Code";
        public static readonly string CSView_IntegrationCode = "CSView_IntegrationCode";
        public static readonly string CSView_PersistenceCSDatabaseEnum = "CSView_PersistenceCSDatabaseEnum";
        public static readonly string CSView_PrimaryCSConceptId = "CSView_PrimaryCSConceptId";
        public static readonly string CSView_AppViewName = "CSView_AppViewName";
        public static readonly string CSView_AppMultipleViewName = "CSView_AppMultipleViewName";
        public static readonly string CSView_IsInitialView = "CSView_IsInitialView";
        public static readonly string CSView_CreationDateTimeUTC = "CSView_CreationDateTimeUTC";
        public static readonly string CSView_LastModifiedDateTimeUTC = "CSView_LastModifiedDateTimeUTC";

        /// <summary>
        /// The keys for this entity are split across two places: this run, and
        /// CSWorkspace_IsPartOfCS declared alone after the CSViewSectionCSAction run. Grouping is
        /// only visual, so moving that line here would change nothing at run time.
        /// </summary>
        public static readonly string CSWorkspace_Id = "CSWorkspace_Id";
        public static readonly string CSWorkspace_Code = "CSWorkspace_Code";
        public static readonly string CSWorkspace_IntegrationCode = "CSWorkspace_IntegrationCode";
        public static readonly string CSWorkspace_PersistenceCSDatabaseEnum = "CSWorkspace_PersistenceCSDatabaseEnum";
        public static readonly string CSWorkspace_CSDataRegionId = "CSWorkspace_CSDataRegionId";
        public static readonly string CSWorkspace_WorkspaceName = "CSWorkspace_WorkspaceName";
        public static readonly string CSWorkspace_WorkspaceAdminCSUserId = "CSWorkspace_WorkspaceAdminCSUserId";
        public static readonly string CSWorkspace_IsDefaultForDataRegion = "CSWorkspace_IsDefaultForDataRegion";
        public static readonly string CSWorkspace_IsActive = "CSWorkspace_IsActive";
        public static readonly string CSWorkspace_CreationDateTimeUTC = "CSWorkspace_CreationDateTimeUTC";
        public static readonly string CSWorkspace_LastModifiedDateTimeUTC = "CSWorkspace_LastModifiedDateTimeUTC";

        /// <summary>
        /// The CSViewSection run is declared after CSWorkspace, although the entity list above
        /// places CSViewSection earlier. No lookup depends on where a run sits in the file.
        /// </summary>
        public static readonly string CSViewSection_Id = "CSViewSection_Id";
        public static readonly string CSViewSection_Code = "CSViewSection_Code";
        public static readonly string CSViewSection_IntegrationCode = "CSViewSection_IntegrationCode";
        public static readonly string CSViewSection_CSViewId = "CSViewSection_CSViewId";
        public static readonly string CSViewSection_PersistenceCSDatabaseEnum = "CSViewSection_PersistenceCSDatabaseEnum";
        /// <summary>
        /// The property part begins with the entity's own name and ends in TypeEnum. Like
        /// PersistenceCSDatabaseEnum, the field is still only a string key, and what the Enum
        /// suffix means is defined outside this type.
        /// </summary>
        public static readonly string CSViewSection_CSViewSectionTypeEnum = "CSViewSection_CSViewSectionTypeEnum";
        public static readonly string CSViewSection_AppViewSectionCSConceptId = "CSViewSection_AppViewSectionCSConceptId";
        public static readonly string CSViewSection_FilterAppViewSectionCSConceptAspect = "CSViewSection_FilterAppViewSectionCSConceptAspect";
        public static readonly string CSViewSection_AppViewSectionName = "CSViewSection_AppViewSectionName";
        public static readonly string CSViewSection_CreationDateTimeUTC = "CSViewSection_CreationDateTimeUTC";
        public static readonly string CSViewSection_LastModifiedDateTimeUTC = "CSViewSection_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSViewSectionAspect_ and CSViewSectionCSAction_ both start with "CSViewSection", and
        /// both runs hold a CSViewSectionId key. A prefix test on "CSViewSection" matches three
        /// runs, while "CSViewSection_" matches only the section's own run.
        /// </summary>
        public static readonly string CSViewSectionAspect_Id = "CSViewSectionAspect_Id";
        public static readonly string CSViewSectionAspect_Code = "CSViewSectionAspect_Code";
        public static readonly string CSViewSectionAspect_IntegrationCode = "CSViewSectionAspect_IntegrationCode";
        public static readonly string CSViewSectionAspect_CSViewSectionId = "CSViewSectionAspect_CSViewSectionId";
        public static readonly string CSViewSectionAspect_PersistenceCSDatabaseEnum = "CSViewSectionAspect_PersistenceCSDatabaseEnum";
        public static readonly string CSViewSectionAspect_AppViewSectionCSConceptAspectId = "CSViewSectionAspect_AppViewSectionCSConceptAspectId";
        public static readonly string CSViewSectionAspect_AppViewSectionAspectOrder = "CSViewSectionAspect_AppViewSectionAspectOrder";
        public static readonly string CSViewSectionAspect_CreationDateTimeUTC = "CSViewSectionAspect_CreationDateTimeUTC";
        public static readonly string CSViewSectionAspect_LastModifiedDateTimeUTC = "CSViewSectionAspect_LastModifiedDateTimeUTC";

        public static readonly string CSViewSectionCSAction_Id = "CSViewSectionCSAction_Id";
        public static readonly string CSViewSectionCSAction_Code = "CSViewSectionCSAction_Code";
        public static readonly string CSViewSectionCSAction_IntegrationCode = "CSViewSectionCSAction_IntegrationCode";
        public static readonly string CSViewSectionCSAction_CSViewSectionId = "CSViewSectionCSAction_CSViewSectionId";
        public static readonly string CSViewSectionCSAction_PersistenceCSDatabaseEnum = "CSViewSectionCSAction_PersistenceCSDatabaseEnum";
        public static readonly string CSViewSectionCSAction_CSActionHorizontalPositionEnum = "CSViewSectionCSAction_CSActionHorizontalPositionEnum";
        public static readonly string CSViewSectionCSAction_CSActionId = "CSViewSectionCSAction_CSActionId";
        public static readonly string CSViewSectionCSAction_RestrictForCSActionId = "CSViewSectionCSAction_RestrictForCSActionId";
        /// <summary>
        /// The text spells Overrided, both here and in
        /// CSRoleCSConceptCSAction_ControlOverridedCSActionName. A key built from any other
        /// spelling will not equal either value.
        /// </summary>
        public static readonly string CSViewSectionCSAction_OverridedCSActionName = "CSViewSectionCSAction_OverridedCSActionName";
        public static readonly string CSViewSectionCSAction_AppViewSectionCSActionOrder = "CSViewSectionCSAction_AppViewSectionCSActionOrder";
        public static readonly string CSViewSectionCSAction_CreationDateTimeUTC = "CSViewSectionCSAction_CreationDateTimeUTC";
        public static readonly string CSViewSectionCSAction_LastModifiedDateTimeUTC = "CSViewSectionCSAction_LastModifiedDateTimeUTC";

        /// <summary>
        /// This key belongs with the CSWorkspace run above by its prefix. It is one of the six
        /// IsPartOfCS keys.
        /// </summary>
        public static readonly string CSWorkspace_IsPartOfCS = "CSWorkspace_IsPartOfCS";

        /// <summary>
        /// The CSWorkspaceCSUserContext run is declared before CSWorkspaceCSUser. Its key
        /// "CSWorkspaceCSUserContext_CSWorkspaceCSUserId" starts with the text "CSWorkspaceCSUser"
        /// but not with "CSWorkspaceCSUser_", so including the underscore in a prefix test keeps
        /// the two runs apart.
        /// </summary>
        public static readonly string CSWorkspaceCSUserContext_Id = "CSWorkspaceCSUserContext_Id";
        public static readonly string CSWorkspaceCSUserContext_Code = "CSWorkspaceCSUserContext_Code";
        public static readonly string CSWorkspaceCSUserContext_IntegrationCode = "CSWorkspaceCSUserContext_IntegrationCode";
        public static readonly string CSWorkspaceCSUserContext_PersistenceCSDatabaseEnum = "CSWorkspaceCSUserContext_PersistenceCSDatabaseEnum";
        public static readonly string CSWorkspaceCSUserContext_CSWorkspaceId = "CSWorkspaceCSUserContext_CSWorkspaceId";
        public static readonly string CSWorkspaceCSUserContext_CSWorkspaceCSUserId = "CSWorkspaceCSUserContext_CSWorkspaceCSUserId";
        public static readonly string CSWorkspaceCSUserContext_CreationDateTimeUTC = "CSWorkspaceCSUserContext_CreationDateTimeUTC";
        public static readonly string CSWorkspaceCSUserContext_LastModifiedDateTimeUTC = "CSWorkspaceCSUserContext_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSWorkspaceCSUser_CSLicenceId is the only key whose property part names CSLicence.
        /// </summary>
        public static readonly string CSWorkspaceCSUser_Id = "CSWorkspaceCSUser_Id";
        public static readonly string CSWorkspaceCSUser_Code = "CSWorkspaceCSUser_Code";
        public static readonly string CSWorkspaceCSUser_IntegrationCode = "CSWorkspaceCSUser_IntegrationCode";
        public static readonly string CSWorkspaceCSUser_PersistenceCSDatabaseEnum = "CSWorkspaceCSUser_PersistenceCSDatabaseEnum";
        public static readonly string CSWorkspaceCSUser_CSUserId = "CSWorkspaceCSUser_CSUserId";
        public static readonly string CSWorkspaceCSUser_CSLicenceId = "CSWorkspaceCSUser_CSLicenceId";
        public static readonly string CSWorkspaceCSUser_IsAppOfflineModeAllowed = "CSWorkspaceCSUser_IsAppOfflineModeAllowed";
        public static readonly string CSWorkspaceCSUser_IsActive = "CSWorkspaceCSUser_IsActive";
        public static readonly string CSWorkspaceCSUser_CreationDateTimeUTC = "CSWorkspaceCSUser_CreationDateTimeUTC";
        public static readonly string CSWorkspaceCSUser_LastModifiedDateTimeUTC = "CSWorkspaceCSUser_LastModifiedDateTimeUTC";

        /// <summary>
        /// The Add, Change and Delete runs share one shape: TargetCSDatabaseEnum, CSDeviceId,
        /// FilterCSWorkspaceId, FilterCSUserId, three keys with Added, Changed or Deleted before
        /// Id, CSConceptId and JSON, and then IsSyncApplied. For example, the Added, Changed and
        /// Deleted forms of the Id key are "CSDeviceDataAdd_AddedId",
        /// "CSDeviceDataChange_ChangedId" and "CSDeviceDataDelete_DeletedId".
        /// </summary>
        public static readonly string CSDeviceDataAdd_Id = "CSDeviceDataAdd_Id";
        public static readonly string CSDeviceDataAdd_Code = "CSDeviceDataAdd_Code";
        public static readonly string CSDeviceDataAdd_IntegrationCode = "CSDeviceDataAdd_IntegrationCode";
        public static readonly string CSDeviceDataAdd_PersistenceCSDatabaseEnum = "CSDeviceDataAdd_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataAdd_TargetCSDatabaseEnum = "CSDeviceDataAdd_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataAdd_CSDeviceId = "CSDeviceDataAdd_CSDeviceId";
        public static readonly string CSDeviceDataAdd_FilterCSWorkspaceId = "CSDeviceDataAdd_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataAdd_FilterCSUserId = "CSDeviceDataAdd_FilterCSUserId";
        public static readonly string CSDeviceDataAdd_AddedId = "CSDeviceDataAdd_AddedId";
        public static readonly string CSDeviceDataAdd_AddedCSConceptId = "CSDeviceDataAdd_AddedCSConceptId";
        public static readonly string CSDeviceDataAdd_AddedJSON = "CSDeviceDataAdd_AddedJSON";
        public static readonly string CSDeviceDataAdd_IsSyncApplied = "CSDeviceDataAdd_IsSyncApplied";
        public static readonly string CSDeviceDataAdd_CreationDateTimeUTC = "CSDeviceDataAdd_CreationDateTimeUTC";
        public static readonly string CSDeviceDataAdd_LastModifiedDateTimeUTC = "CSDeviceDataAdd_LastModifiedDateTimeUTC";

        /// <summary>
        /// This run has one ChangedJSON key. The aspect-level run below splits that into
        /// ChangedOldJSON and ChangedNewJSON, so code that reads both runs must use the matching
        /// key for each.
        /// </summary>
        public static readonly string CSDeviceDataChange_Id = "CSDeviceDataChange_Id";
        public static readonly string CSDeviceDataChange_Code = "CSDeviceDataChange_Code";
        public static readonly string CSDeviceDataChange_IntegrationCode = "CSDeviceDataChange_IntegrationCode";
        public static readonly string CSDeviceDataChange_PersistenceCSDatabaseEnum = "CSDeviceDataChange_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataChange_TargetCSDatabaseEnum = "CSDeviceDataChange_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataChange_CSDeviceId = "CSDeviceDataChange_CSDeviceId";
        public static readonly string CSDeviceDataChange_FilterCSWorkspaceId = "CSDeviceDataChange_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataChange_FilterCSUserId = "CSDeviceDataChange_FilterCSUserId";
        public static readonly string CSDeviceDataChange_ChangedId = "CSDeviceDataChange_ChangedId";
        public static readonly string CSDeviceDataChange_ChangedCSConceptId = "CSDeviceDataChange_ChangedCSConceptId";
        public static readonly string CSDeviceDataChange_ChangedJSON = "CSDeviceDataChange_ChangedJSON";
        public static readonly string CSDeviceDataChange_IsSyncApplied = "CSDeviceDataChange_IsSyncApplied";
        public static readonly string CSDeviceDataChange_CreationDateTimeUTC = "CSDeviceDataChange_CreationDateTimeUTC";
        public static readonly string CSDeviceDataChange_LastModifiedDateTimeUTC = "CSDeviceDataChange_LastModifiedDateTimeUTC";

        /// <summary>
        /// This run repeats the shape of the change run and adds a CSDeviceDataChangeId key, a
        /// ChangedAspectId key, an old and new JSON pair, and LastCSDeviceDataChangeId. The two
        /// change-id keys differ only by the "Last" after the underscore, so a Contains search for
        /// "CSDeviceDataChangeId" matches both.
        /// </summary>
        public static readonly string CSDeviceDataChangeAspect_Id = "CSDeviceDataChangeAspect_Id";
        public static readonly string CSDeviceDataChangeAspect_Code = "CSDeviceDataChangeAspect_Code";
        public static readonly string CSDeviceDataChangeAspect_IntegrationCode = "CSDeviceDataChangeAspect_IntegrationCode";
        public static readonly string CSDeviceDataChangeAspect_PersistenceCSDatabaseEnum = "CSDeviceDataChangeAspect_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataChangeAspect_TargetCSDatabaseEnum = "CSDeviceDataChangeAspect_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataChangeAspect_CSDeviceId = "CSDeviceDataChangeAspect_CSDeviceId";
        public static readonly string CSDeviceDataChangeAspect_FilterCSWorkspaceId = "CSDeviceDataChangeAspect_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataChangeAspect_FilterCSUserId = "CSDeviceDataChangeAspect_FilterCSUserId";
        public static readonly string CSDeviceDataChangeAspect_CSDeviceDataChangeId = "CSDeviceDataChangeAspect_CSDeviceDataChangeId";
        public static readonly string CSDeviceDataChangeAspect_ChangedId = "CSDeviceDataChangeAspect_ChangedId";
        public static readonly string CSDeviceDataChangeAspect_ChangedCSConceptId = "CSDeviceDataChangeAspect_ChangedCSConceptId";
        public static readonly string CSDeviceDataChangeAspect_ChangedAspectId = "CSDeviceDataChangeAspect_ChangedAspectId";
        public static readonly string CSDeviceDataChangeAspect_ChangedOldJSON = "CSDeviceDataChangeAspect_ChangedOldJSON";
        public static readonly string CSDeviceDataChangeAspect_ChangedNewJSON = "CSDeviceDataChangeAspect_ChangedNewJSON";
        /// <summary>
        /// This key and CSDeviceDataChangeAspect_CSDeviceDataChangeId six lines up are distinct
        /// strings, although both name the same entity in their property parts.
        /// </summary>
        public static readonly string CSDeviceDataChangeAspect_LastCSDeviceDataChangeId = "CSDeviceDataChangeAspect_LastCSDeviceDataChangeId";
        public static readonly string CSDeviceDataChangeAspect_IsSyncApplied = "CSDeviceDataChangeAspect_IsSyncApplied";
        public static readonly string CSDeviceDataChangeAspect_CreationDateTimeUTC = "CSDeviceDataChangeAspect_CreationDateTimeUTC";
        public static readonly string CSDeviceDataChangeAspect_LastModifiedDateTimeUTC = "CSDeviceDataChangeAspect_LastModifiedDateTimeUTC";

        public static readonly string CSDeviceDataDelete_Id = "CSDeviceDataDelete_Id";
        public static readonly string CSDeviceDataDelete_Code = "CSDeviceDataDelete_Code";
        public static readonly string CSDeviceDataDelete_IntegrationCode = "CSDeviceDataDelete_IntegrationCode";
        public static readonly string CSDeviceDataDelete_PersistenceCSDatabaseEnum = "CSDeviceDataDelete_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataDelete_TargetCSDatabaseEnum = "CSDeviceDataDelete_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataDelete_CSDeviceId = "CSDeviceDataDelete_CSDeviceId";
        public static readonly string CSDeviceDataDelete_FilterCSWorkspaceId = "CSDeviceDataDelete_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataDelete_FilterCSUserId = "CSDeviceDataDelete_FilterCSUserId";
        public static readonly string CSDeviceDataDelete_DeletedId = "CSDeviceDataDelete_DeletedId";
        public static readonly string CSDeviceDataDelete_DeletedCSConceptId = "CSDeviceDataDelete_DeletedCSConceptId";
        public static readonly string CSDeviceDataDelete_DeletedJSON = "CSDeviceDataDelete_DeletedJSON";
        /// <summary>
        /// IsDeletePermanent appears only in the delete run. The add and change runs have no
        /// matching key, so building "EntityName_IsDeletePermanent" for them gives text no field
        /// holds.
        /// </summary>
        public static readonly string CSDeviceDataDelete_IsDeletePermanent = "CSDeviceDataDelete_IsDeletePermanent";
        public static readonly string CSDeviceDataDelete_IsSyncApplied = "CSDeviceDataDelete_IsSyncApplied";
        public static readonly string CSDeviceDataDelete_CreationDateTimeUTC = "CSDeviceDataDelete_CreationDateTimeUTC";
        public static readonly string CSDeviceDataDelete_LastModifiedDateTimeUTC = "CSDeviceDataDelete_LastModifiedDateTimeUTC";

        /// <summary>
        /// The sync request, response and item runs declare FilterCSUserId before
        /// FilterCSWorkspaceId, the reverse of the add, change and delete runs. Nothing depends on
        /// that order, since each field stands alone. CSDeviceDataSyncDirectionEnum is a property
        /// part in all three sync runs.
        /// </summary>
        public static readonly string CSDeviceDataSyncRequest_Id = "CSDeviceDataSyncRequest_Id";
        public static readonly string CSDeviceDataSyncRequest_Code = "CSDeviceDataSyncRequest_Code";
        public static readonly string CSDeviceDataSyncRequest_IntegrationCode = "CSDeviceDataSyncRequest_IntegrationCode";
        public static readonly string CSDeviceDataSyncRequest_PersistenceCSDatabaseEnum = "CSDeviceDataSyncRequest_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncRequest_TargetCSDatabaseEnum = "CSDeviceDataSyncRequest_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncRequest_CSDeviceDataSyncDirectionEnum = "CSDeviceDataSyncRequest_CSDeviceDataSyncDirectionEnum";
        public static readonly string CSDeviceDataSyncRequest_CSDeviceDataSyncRequestCSConceptId = "CSDeviceDataSyncRequest_CSDeviceDataSyncRequestCSConceptId";
        public static readonly string CSDeviceDataSyncRequest_CSDeviceId = "CSDeviceDataSyncRequest_CSDeviceId";
        public static readonly string CSDeviceDataSyncRequest_FilterCSUserId = "CSDeviceDataSyncRequest_FilterCSUserId";
        public static readonly string CSDeviceDataSyncRequest_FilterCSWorkspaceId = "CSDeviceDataSyncRequest_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataSyncRequest_CreationDateTimeUTC = "CSDeviceDataSyncRequest_CreationDateTimeUTC";
        public static readonly string CSDeviceDataSyncRequest_LastModifiedDateTimeUTC = "CSDeviceDataSyncRequest_LastModifiedDateTimeUTC";

        /// <summary>
        /// NoOfCSDeviceDataSyncResponseItems is a property part under both CSDeviceDataSyncResponse
        /// and CSDeviceDataSyncResponseItem. The full strings differ by the "Item" in the prefix,
        /// for example "CSDeviceDataSyncResponse_NoOf..." versus
        /// "CSDeviceDataSyncResponseItem_NoOf...".
        /// </summary>
        public static readonly string CSDeviceDataSyncResponse_Id = "CSDeviceDataSyncResponse_Id";
        public static readonly string CSDeviceDataSyncResponse_Code = "CSDeviceDataSyncResponse_Code";
        public static readonly string CSDeviceDataSyncResponse_IntegrationCode = "CSDeviceDataSyncResponse_IntegrationCode";
        public static readonly string CSDeviceDataSyncResponse_IsSuccessful = "CSDeviceDataSyncResponse_IsSuccessful";
        public static readonly string CSDeviceDataSyncResponse_NoOfCSDeviceDataSyncResponseItems = "CSDeviceDataSyncResponse_NoOfCSDeviceDataSyncResponseItems";
        public static readonly string CSDeviceDataSyncResponse_PersistenceCSDatabaseEnum = "CSDeviceDataSyncResponse_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncResponse_TargetCSDatabaseEnum = "CSDeviceDataSyncResponse_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncResponse_CSDeviceDataSyncDirectionEnum = "CSDeviceDataSyncResponse_CSDeviceDataSyncDirectionEnum";
        public static readonly string CSDeviceDataSyncResponse_CSDeviceDataSyncRequestId = "CSDeviceDataSyncResponse_CSDeviceDataSyncRequestId";
        public static readonly string CSDeviceDataSyncResponse_CSDeviceId = "CSDeviceDataSyncResponse_CSDeviceId";
        public static readonly string CSDeviceDataSyncResponse_FilterCSUserId = "CSDeviceDataSyncResponse_FilterCSUserId";
        public static readonly string CSDeviceDataSyncResponse_FilterCSWorkspaceId = "CSDeviceDataSyncResponse_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataSyncResponse_CreationDateTimeUTC = "CSDeviceDataSyncResponse_CreationDateTimeUTC";
        public static readonly string CSDeviceDataSyncResponse_LastModifiedDateTimeUTC = "CSDeviceDataSyncResponse_LastModifiedDateTimeUTC";

        /// <summary>
        /// Every key in this run starts with the text "CSDeviceDataSyncResponse", so a prefix test
        /// without the underscore mixes it with the response run.
        /// CSDeviceDataSyncResponseItem_CSDeviceDataSyncResponseId is the key in this run whose
        /// property part names the response entity.
        /// </summary>
        public static readonly string CSDeviceDataSyncResponseItem_Id = "CSDeviceDataSyncResponseItem_Id";
        public static readonly string CSDeviceDataSyncResponseItem_Code = "CSDeviceDataSyncResponseItem_Code";
        public static readonly string CSDeviceDataSyncResponseItem_IntegrationCode = "CSDeviceDataSyncResponseItem_IntegrationCode";
        public static readonly string CSDeviceDataSyncResponseItem_IsDeliveredToClient = "CSDeviceDataSyncResponseItem_IsDeliveredToClient";
        public static readonly string CSDeviceDataSyncResponseItem_NoOfCSDeviceDataSyncResponseItems = "CSDeviceDataSyncResponseItem_NoOfCSDeviceDataSyncResponseItems";
        public static readonly string CSDeviceDataSyncResponseItem_PersistenceCSDatabaseEnum = "CSDeviceDataSyncResponseItem_PersistenceCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncResponseItem_TargetCSDatabaseEnum = "CSDeviceDataSyncResponseItem_TargetCSDatabaseEnum";
        public static readonly string CSDeviceDataSyncResponseItem_CSDeviceDataSyncDirectionEnum = "CSDeviceDataSyncResponseItem_CSDeviceDataSyncDirectionEnum";
        public static readonly string CSDeviceDataSyncResponseItem_CSDeviceDataSyncResponseId = "CSDeviceDataSyncResponseItem_CSDeviceDataSyncResponseId";
        public static readonly string CSDeviceDataSyncResponseItem_CSDeviceId = "CSDeviceDataSyncResponseItem_CSDeviceId";
        public static readonly string CSDeviceDataSyncResponseItem_FilterCSUserId = "CSDeviceDataSyncResponseItem_FilterCSUserId";
        public static readonly string CSDeviceDataSyncResponseItem_FilterCSWorkspaceId = "CSDeviceDataSyncResponseItem_FilterCSWorkspaceId";
        public static readonly string CSDeviceDataSyncResponseItem_ItemCSConceptId = "CSDeviceDataSyncResponseItem_ItemCSConceptId";
        public static readonly string CSDeviceDataSyncResponseItem_ItemId = "CSDeviceDataSyncResponseItem_ItemId";
        public static readonly string CSDeviceDataSyncResponseItem_CreationDateTimeUTC = "CSDeviceDataSyncResponseItem_CreationDateTimeUTC";
        public static readonly string CSDeviceDataSyncResponseItem_LastModifiedDateTimeUTC = "CSDeviceDataSyncResponseItem_LastModifiedDateTimeUTC";

        /// <summary>
        /// The CSHome run and the CSWarmer run below hold only the six keys that every run has,
        /// with no entity-specific keys.
        /// </summary>
        public static readonly string CSHome_Id = "CSHome_Id";
        public static readonly string CSHome_Code = "CSHome_Code";
        public static readonly string CSHome_IntegrationCode = "CSHome_IntegrationCode";
        public static readonly string CSHome_PersistenceCSDatabaseEnum = "CSHome_PersistenceCSDatabaseEnum";
        public static readonly string CSHome_CreationDateTimeUTC = "CSHome_CreationDateTimeUTC";
        public static readonly string CSHome_LastModifiedDateTimeUTC = "CSHome_LastModifiedDateTimeUTC";

        public static readonly string CSWarmer_Id = "CSWarmer_Id";
        public static readonly string CSWarmer_Code = "CSWarmer_Code";
        public static readonly string CSWarmer_IntegrationCode = "CSWarmer_IntegrationCode";
        public static readonly string CSWarmer_PersistenceCSDatabaseEnum = "CSWarmer_PersistenceCSDatabaseEnum";
        public static readonly string CSWarmer_CreationDateTimeUTC = "CSWarmer_CreationDateTimeUTC";
        public static readonly string CSWarmer_LastModifiedDateTimeUTC = "CSWarmer_LastModifiedDateTimeUTC";

        /// <summary>
        /// The four flag keys here, IsFileBased, IsRESTBased, IsSOAPBased and IsUIBased, are
        /// different strings from the four CSDataSourceProviderType_ values near the end. For
        /// example, "CSDataSourceProviderType_IsFileBased" is not equal to
        /// "CSDataSourceProviderType_File".
        /// </summary>
        public static readonly string CSDataSourceProviderType_Id = "CSDataSourceProviderType_Id";
        public static readonly string CSDataSourceProviderType_Code = "CSDataSourceProviderType_Code";
        public static readonly string CSDataSourceProviderType_IntegrationCode = "CSDataSourceProviderType_IntegrationCode";
        public static readonly string CSDataSourceProviderType_DataSourceProviderTypeName = "CSDataSourceProviderType_DataSourceProviderTypeName";
        public static readonly string CSDataSourceProviderType_PersistenceCSDatabaseEnum = "CSDataSourceProviderType_PersistenceCSDatabaseEnum";
        public static readonly string CSDataSourceProviderType_IsActive = "CSDataSourceProviderType_IsActive";
        public static readonly string CSDataSourceProviderType_IsFileBased = "CSDataSourceProviderType_IsFileBased";
        public static readonly string CSDataSourceProviderType_IsRESTBased = "CSDataSourceProviderType_IsRESTBased";
        public static readonly string CSDataSourceProviderType_IsSOAPBased = "CSDataSourceProviderType_IsSOAPBased";
        public static readonly string CSDataSourceProviderType_IsUIBased = "CSDataSourceProviderType_IsUIBased";
        public static readonly string CSDataSourceProviderType_CreationDateTimeUTC = "CSDataSourceProviderType_CreationDateTimeUTC";
        public static readonly string CSDataSourceProviderType_LastModifiedDateTimeUTC = "CSDataSourceProviderType_LastModifiedDateTimeUTC";

        /// <summary>
        /// CSDataSourceProvider_CSDataSourceProviderTypeId links this run to the type run above.
        /// "CSDataSourceProvider_" is not a prefix of "CSDataSourceProviderType_Id", because 'T'
        /// stands where the underscore would be, so a prefix test that includes the underscore
        /// keeps the two runs apart.
        /// </summary>
        public static readonly string CSDataSourceProvider_Id = "CSDataSourceProvider_Id";
        public static readonly string CSDataSourceProvider_Code = "CSDataSourceProvider_Code";
        public static readonly string CSDataSourceProvider_IntegrationCode = "CSDataSourceProvider_IntegrationCode";
        public static readonly string CSDataSourceProvider_CSDataSourceProviderTypeId = "CSDataSourceProvider_CSDataSourceProviderTypeId";
        public static readonly string CSDataSourceProvider_PersistenceCSDatabaseEnum = "CSDataSourceProvider_PersistenceCSDatabaseEnum";
        public static readonly string CSDataSourceProvider_ConfigurationFileName = "CSDataSourceProvider_ConfigurationFileName";
        public static readonly string CSDataSourceProvider_DataSourceProviderClassName = "CSDataSourceProvider_DataSourceProviderClassName";
        public static readonly string CSDataSourceProvider_DataSourceProviderName = "CSDataSourceProvider_DataSourceProviderName";
        public static readonly string CSDataSourceProvider_IsAppOfflineModeAllowed = "CSDataSourceProvider_IsAppOfflineModeAllowed";
        public static readonly string CSDataSourceProvider_IsDefault = "CSDataSourceProvider_IsDefault";
        public static readonly string CSDataSourceProvider_IsActive = "CSDataSourceProvider_IsActive";
        public static readonly string CSDataSourceProvider_IsPartOfCS = "CSDataSourceProvider_IsPartOfCS";
        public static readonly string CSDataSourceProvider_CreationDateTimeUTC = "CSDataSourceProvider_CreationDateTimeUTC";
        public static readonly string CSDataSourceProvider_LastModifiedDateTimeUTC = "CSDataSourceProvider_LastModifiedDateTimeUTC";

        /// <summary>
        /// The five role flag keys, IsAdminRole, IsGuestRole, IsRegularRole, IsSuperAdminRole and
        /// IsSupervisorRole, are independent strings. "CSRoleType_IsSuperAdminRole" and
        /// "CSRoleType_IsSupervisorRole" share text up to "IsSuper", so a prefix test on that text
        /// matches both.
        /// </summary>
        public static readonly string CSRoleType_Id = "CSRoleType_Id";
        public static readonly string CSRoleType_Code = "CSRoleType_Code";
        public static readonly string CSRoleType_IntegrationCode = "CSRoleType_IntegrationCode";
        public static readonly string CSRoleType_PersistenceCSDatabaseEnum = "CSRoleType_PersistenceCSDatabaseEnum";
        public static readonly string CSRoleType_RoleTypeName = "CSRoleType_RoleTypeName";
        public static readonly string CSRoleType_IsAdminRole = "CSRoleType_IsAdminRole";
        public static readonly string CSRoleType_IsGuestRole = "CSRoleType_IsGuestRole";
        public static readonly string CSRoleType_IsRegularRole = "CSRoleType_IsRegularRole";
        public static readonly string CSRoleType_IsSuperAdminRole = "CSRoleType_IsSuperAdminRole";
        public static readonly string CSRoleType_IsSupervisorRole = "CSRoleType_IsSupervisorRole";
        public static readonly string CSRoleType_IsUISelectable = "CSRoleType_IsUISelectable";
        public static readonly string CSRoleType_CreationDateTimeUTC = "CSRoleType_CreationDateTimeUTC";
        public static readonly string CSRoleType_LastModifiedDateTimeUTC = "CSRoleType_LastModifiedDateTimeUTC";

        /// <summary>
        /// The CSLicence run is declared after CSRoleType, unlike its place in the entity list. Of
        /// the keys here, only TrialLicenceNoOfDays carries "NoOf" in its name.
        /// </summary>
        public static readonly string CSLicence_Id = "CSLicence_Id";
        public static readonly string CSLicence_Code = "CSLicence_Code";
        public static readonly string CSLicence_IntegrationCode = "CSLicence_IntegrationCode";
        public static readonly string CSLicence_LicenceName = "CSLicence_LicenceName";
        public static readonly string CSLicence_PersistenceCSDatabaseEnum = "CSLicence_PersistenceCSDatabaseEnum";
        public static readonly string CSLicence_IsActive = "CSLicence_IsActive";
        public static readonly string CSLicence_IsDefaultLicence = "CSLicence_IsDefaultLicence";
        public static readonly string CSLicence_IsTrialLicence = "CSLicence_IsTrialLicence";
        public static readonly string CSLicence_TrialLicenceNoOfDays = "CSLicence_TrialLicenceNoOfDays";
        public static readonly string CSLicence_CreationDateTimeUTC = "CSLicence_CreationDateTimeUTC";
        public static readonly string CSLicence_LastModifiedDateTimeUTC = "CSLicence_LastModifiedDateTimeUTC";

        /// <summary>
        /// "CSRole_" starts the keys of this run only. "CSRoleType_", "CSRoleMember_" and
        /// "CSRoleCSConceptCSAction_" all continue with other letters after "CSRole", so they fail
        /// a test on "CSRole_" and pass one on "CSRole". CSRole_ParentCSRoleId names this run's own
        /// entity, as CSConcept_ParentCSConceptId does for CSConcept.
        /// </summary>
        public static readonly string CSRole_Id = "CSRole_Id";
        public static readonly string CSRole_Code = "CSRole_Code";
        public static readonly string CSRole_IntegrationCode = "CSRole_IntegrationCode";
        public static readonly string CSRole_PersistenceCSDatabaseEnum = "CSRole_PersistenceCSDatabaseEnum";
        public static readonly string CSRole_CSWorkspaceId = "CSRole_CSWorkspaceId";
        public static readonly string CSRole_CSRoleTypeId = "CSRole_CSRoleTypeId";
        public static readonly string CSRole_ParentCSRoleId = "CSRole_ParentCSRoleId";
        public static readonly string CSRole_RoleName = "CSRole_RoleName";
        public static readonly string CSRole_IsActive = "CSRole_IsActive";
        public static readonly string CSRole_CreationDateTimeUTC = "CSRole_CreationDateTimeUTC";
        public static readonly string CSRole_LastModifiedDateTimeUTC = "CSRole_LastModifiedDateTimeUTC";

        /// <summary>
        /// IsAccessGranted is a property part here and in the CSRoleCSConceptCSAction run. The
        /// prefixes keep the two full values distinct.
        /// </summary>
        public static readonly string CSRoleMember_Id = "CSRoleMember_Id";
        public static readonly string CSRoleMember_Code = "CSRoleMember_Code";
        public static readonly string CSRoleMember_IntegrationCode = "CSRoleMember_IntegrationCode";
        public static readonly string CSRoleMember_CSRoleId = "CSRoleMember_CSRoleId";
        public static readonly string CSRoleMember_PersistenceCSDatabaseEnum = "CSRoleMember_PersistenceCSDatabaseEnum";
        public static readonly string CSRoleMember_MemberCSUserId = "CSRoleMember_MemberCSUserId";
        public static readonly string CSRoleMember_IsAccessGranted = "CSRoleMember_IsAccessGranted";
        public static readonly string CSRoleMember_CreationDateTimeUTC = "CSRoleMember_CreationDateTimeUTC";
        public static readonly string CSRoleMember_LastModifiedDateTimeUTC = "CSRoleMember_LastModifiedDateTimeUTC";

        /// <summary>
        /// This run's Control keys each name a different entity, CSConcept, CSConceptAspect or
        /// CSAction, then Id. The ControlOverridedCSActionName key mirrors
        /// CSViewSectionCSAction_OverridedCSActionName with "Control" added to the property part.
        /// </summary>
        public static readonly string CSRoleCSConceptCSAction_Id = "CSRoleCSConceptCSAction_Id";
        public static readonly string CSRoleCSConceptCSAction_Code = "CSRoleCSConceptCSAction_Code";
        public static readonly string CSRoleCSConceptCSAction_IntegrationCode = "CSRoleCSConceptCSAction_IntegrationCode";
        public static readonly string CSRoleCSConceptCSAction_PersistenceCSDatabaseEnum = "CSRoleCSConceptCSAction_PersistenceCSDatabaseEnum";
        public static readonly string CSRoleCSConceptCSAction_CSRoleId = "CSRoleCSConceptCSAction_CSRoleId";
        public static readonly string CSRoleCSConceptCSAction_ControlCSConceptId = "CSRoleCSConceptCSAction_ControlCSConceptId";
        public static readonly string CSRoleCSConceptCSAction_ControlCSConceptAspectId = "CSRoleCSConceptCSAction_ControlCSConceptAspectId";
        public static readonly string CSRoleCSConceptCSAction_ControlCSActionId = "CSRoleCSConceptCSAction_ControlCSActionId";
        public static readonly string CSRoleCSConceptCSAction_ControlOverridedCSActionName = "CSRoleCSConceptCSAction_ControlOverridedCSActionName";
        public static readonly string CSRoleCSConceptCSAction_IsAccessGranted = "CSRoleCSConceptCSAction_IsAccessGranted";
        public static readonly string CSRoleCSConceptCSAction_CreationDateTimeUTC = "CSRoleCSConceptCSAction_CreationDateTimeUTC";
        public static readonly string CSRoleCSConceptCSAction_LastModifiedDateTimeUTC = "CSRoleCSConceptCSAction_LastModifiedDateTimeUTC";


        /// <summary>
        /// The action words run from Add to Custom, 16 values with no prefix and no underscore.
        /// None starts with "CS", so a "CS" prefix test tells them apart from entity names and
        /// keys. They are fixed literal words with nothing here to translate them. String == is
        /// case-sensitive, so "add" does not equal Add.
        /// </summary>
        public static readonly string Add= "Add";
        public static readonly string Delete= "Delete";
        public static readonly string Back= "Back";
        /// <summary>
        /// The value "View" is not "CSView", and "Add" is not "CSDeviceDataAdd". Action words and
        /// entity names never share a value, so one lookup table can hold both kinds of string
        /// without clashing.
        /// </summary>
        public static readonly string View= "View";
        public static readonly string Edit= "Edit";
        public static readonly string Save= "Save";
        public static readonly string Print= "Print";
        public static readonly string Share= "Share";
        public static readonly string Refresh= "Refresh";
        /// <summary>
        /// The value "Sync" is a plain word. It appears inside entity names such as
        /// CSDeviceDataSyncRequest only as a substring, so a Contains("Sync") test matches those
        /// names too, while equality does not.
        /// </summary>
        public static readonly string Sync= "Sync";
        public static readonly string Next= "Next";
        public static readonly string Cancel= "Cancel";
        public static readonly string Search= "Search";
        public static readonly string Select= "Select";
        public static readonly string Message= "Message";
        /// <summary>
        /// The value "Custom" is the first six characters of "CustomPopup" on the next field. A
        /// StartsWith("Custom") test accepts both, so code telling them apart needs equality.
        /// </summary>
        public static readonly string Custom= "Custom";

        public static readonly string CustomPopup = "CustomPopup";

        /// <summary>
        /// This value is lower case, unlike most fields here. Ordinal equality therefore rejects
        /// "ENG" or "Eng", and a case-insensitive comparison is needed for those to match.
        /// </summary>
        public static readonly string eng = "eng";

        /// <summary>
        /// These four values have the same one-underscore shape as the property keys, with the
        /// entity name CSDataSourceProviderType before the underscore. Splitting
        /// "CSDataSourceProviderType_File" at the first underscore gives "CSDataSourceProviderType"
        /// and "File", the same shape as a key. Only a whole-string match sets them apart from the
        /// _Id, _Code and other keys of that run.
        /// </summary>
        public static readonly string CSDataSourceProviderType_File = "CSDataSourceProviderType_File";
        public static readonly string CSDataSourceProviderType_REST = "CSDataSourceProviderType_REST";
        public static readonly string CSDataSourceProviderType_SOAP = "CSDataSourceProviderType_SOAP";
        public static readonly string CSDataSourceProviderType_UI = "CSDataSourceProviderType_UI";

        /// <summary>
        /// These two values end with "CSUser" instead of starting with "CS". A StartsWith("CS")
        /// test excludes them, while an EndsWith("CSUser") test matches both here and the entity
        /// name "CSWorkspaceCSUser".
        /// </summary>
        public static readonly string SuperAdminCSUser = "SuperAdminCSUser";
        public static readonly string NormalCSUser = "NormalCSUser";

        /// <summary>
        /// This is the last field and, like eng, is lower case, so ordinal equality accepts only
        /// the exact text "local". The string "Local" does not match.
        /// </summary>
        public static readonly string local = "local";

    }
}
