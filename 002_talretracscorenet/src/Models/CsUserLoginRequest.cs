/*
 * Holds one login request: a data region Id, an email address, a password, an Id for an MFA login
 * request and a remembered-response flag, each stored through the base class's SetProperty. Values
 * arrive by two populate paths, an import table row or a set of named strings. Both parse into
 * locals, resolve the concept and data region codes to Ids through their data managers, assign
 * every property in one block, and then report the change through IndicateModificationAsync.
 * ApplyCustomDefaultsAsync fills the data region from the context, and a private field caches the
 * selected data region object. The authenticated MFA user is kept as JSON text and deserialized
 * only when asked for.
 */
using Newtonsoft.Json;
using System.Threading.Tasks;

using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Validator;

namespace talretra.cs.core.net.Models
{
    public class CsUserLoginRequest : CsModelBaseT<CsUserLoginRequest>, ICsUserLoginRequest
    {
        /// <summary>
        /// Backing fields for the public properties below; outside the constructor they change only
        /// through SetProperty in those setters.
        /// </summary>
        private System.Guid _CsDataRegionId;
        private string _EmailAddress;
        private string _Password;
        private System.Guid _MfaCsUserLoginRequestId;
        private bool _IsResponseRemembered;

        /// <summary>
        /// Holds the user as JSON text rather than as an object, so bad JSON only fails when
        /// GetAuthenticatedMfaCsUser reads it.
        /// </summary>
        public string AuthenticatedMfaCsUser { get;set;}

        /// <summary>
        /// Returns null when the JSON text is null; otherwise it deserializes the text again on
        /// each call, so each call returns a new MfaCsUser instance.
        /// </summary>
        public MfaCsUser GetAuthenticatedMfaCsUser()
        {
            if(AuthenticatedMfaCsUser != null)
            {
                return JsonConvert.DeserializeObject<MfaCsUser>(AuthenticatedMfaCsUser, CsJsonSerializerSettings.SharedInstance);
            }

            return null;
        }

        /// <summary>
        /// Base defaults run first, so the data region Id set here is applied on top of them rather
        /// than being overwritten by them.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // The context's region enum is turned into a code with ToString, which yields the
            // member's name, and the region is looked up by that code in the data region's own
            // default database.
            var csDataRegion = await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csContext.CsDataRegionCodeEnum.ToString());
            // When no region is found or its Id is empty, CsDataRegionId keeps whatever value it
            // had before.
            if (csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csDataRegion))
            {
                CsDataRegionId = csDataRegion.Id;
            }
        }

        /// <summary>
        /// No lookup is done: the list name is the Code as it stands, so it may be null or empty.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }


        /// <summary>
        /// App is the database returned by GetDefaultTargetPersistenceCsDatabaseEnum unless the
        /// instance is also a device sync record.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.App;
        /// <summary>
        /// Set by ApplyCustomDefaultsAsync and by both populate paths; changing it does not clear
        /// the cached selected region, which is only refreshed by
        /// Selected_CsDataRegionId_CsDataRegionAsync.
        /// </summary>
        public  System.Guid CsDataRegionId
        {
            get { return _CsDataRegionId; }
            set
            {
                SetProperty(ref _CsDataRegionId, value);
            }
        }
 
        public  string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                SetProperty(ref _EmailAddress, value);
            }
        }
 
        /// <summary>
        /// Both populate paths assign the supplied text here exactly as it was converted, with no
        /// transformation.
        /// </summary>
        public  string Password
        {
            get { return _Password; }
            set
            {
                SetProperty(ref _Password, value);
            }
        }
 
        /// <summary>
        /// Both populate paths leave this as Guid.Empty when no value is supplied.
        /// </summary>
        public  System.Guid MfaCsUserLoginRequestId
        {
            get { return _MfaCsUserLoginRequestId; }
            set
            {
                SetProperty(ref _MfaCsUserLoginRequestId, value);
            }
        }
 
        public  bool IsResponseRemembered
        {
            get { return _IsResponseRemembered; }
            set
            {
                SetProperty(ref _IsResponseRemembered, value);
            }
        }
        /// <summary>
        /// The validators are excluded from JSON and from server and client persistence, and one
        /// instance is created per model.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUserLoginRequestCsValidators CsUserLoginRequestCsValidators { get; } = new CsUserLoginRequestCsValidators();

        public CsUserLoginRequest() : base()
        {

        }
        
        /// <summary>
        /// If this instance also implements ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum
        /// wins; otherwise the static App default is returned.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            if(this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// The cache is typed as the interface, but the public property reads it with an "as" cast,
        /// so a cached ICsDataRegion that is not a CsDataRegion reads back as null.
        /// </summary>
        private ICsDataRegion _Selected_CsDataRegionId_CsDataRegion;
        /// <summary>
        /// Excluded from JSON and persistence so that the cached object does not travel with the
        /// model.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDataRegion Selected_CsDataRegionId_CsDataRegion { get => _Selected_CsDataRegionId_CsDataRegion as CsDataRegion; set => _Selected_CsDataRegionId_CsDataRegion = value; }

        /// <summary>
        /// Passes the current cache and CsDataRegionId to UpdateSelectedPropertyAsync and stores
        /// the result. Once this returns, the property getter reflects the refreshed object.
        /// </summary>
        public async Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {

            _Selected_CsDataRegionId_CsDataRegion = (ICsDataRegion) await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer,  _Selected_CsDataRegionId_CsDataRegion, CsDataRegionId);

            return _Selected_CsDataRegionId_CsDataRegion;
        }

        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        { 
            // Every local starts at a neutral value (empty Guid, empty string, false,
            // DateTime.MinValue, CsDatabaseEnum.Empty), so a column missing from the row resets
            // that property instead of keeping its old value. Column names not listed in the
            // switch are ignored.
            var localId = System.Guid.Empty;             var localCode = string.Empty;             var localIntegrationCode = string.Empty;             string localCsConceptCode = string.Empty;             CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;             string localCsDataRegionCode = string.Empty;             var localEmailAddress = string.Empty;             var localPassword = string.Empty;             var localMfaCsUserLoginRequestId = System.Guid.Empty;             var localIsResponseRemembered = false;             var localIsPartOfCs = false;             var localCreationDateTimeUTC = System.DateTime.MinValue;             var localLastModifiedDateTimeUTC = System.DateTime.MinValue;             for(int i = 0, ilen = csDataImportTableRow.Fields.Length; i < ilen; i++)             {                 CsDataImportTableRowField csDataImportTableRowField = csDataImportTableRow.Fields[i];                 switch(csDataImportTableRowField.FieldNameAsString)                 {                     case "Id":                         localId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");                         break;                     case "Code":                         localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");                         break;                     case "IntegrationCode":                         localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");                         break;                     case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // The enum is parsed by the field under the type name "CsDatabaseEnum"; a
                    // column that is absent leaves it at CsDatabaseEnum.Empty.
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "CsDataRegionCode":
                        localCsDataRegionCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "EmailAddress":
                        localEmailAddress = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // The password column is copied in as plain text, just like the other string
                    // columns.
                    case "Password":
                        localPassword = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "MfaCsUserLoginRequestId":
                        localMfaCsUserLoginRequestId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "IsResponseRemembered":
                        localIsResponseRemembered = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsPartOfCs":
                        localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    // The fields are read in row order, so if a column name appears twice, the
                    // later field overwrites the earlier one.
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    }             } 
                        // Each referenced code is resolved to an Id only after the loop, so
                        // columns may arrive in any order. A null or empty code leaves the Id
                        // empty; any other code is looked up, and the lookup result is
                        // dereferenced without a null check.
                        var localCsConceptId = string.IsNullOrEmpty(localCsConceptCode)? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;                         var localCsDataRegionId = string.IsNullOrEmpty(localCsDataRegionCode)? System.Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id;             Id = localId;             Code = localCode;             IntegrationCode = localIntegrationCode;             CsConceptId = localCsConceptId;             PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;             CsDataRegionId = localCsDataRegionId;             EmailAddress = localEmailAddress;             Password = localPassword;             MfaCsUserLoginRequestId = localMfaCsUserLoginRequestId;             IsResponseRemembered = localIsResponseRemembered;             IsPartOfCs = localIsPartOfCs;             CreationDateTimeUTC = localCreationDateTimeUTC;             LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification is reported only after every property has been assigned, so
            // IndicateModificationAsync sees the complete new state rather than a partly filled
            // one.
            await csContext.CsModelHelper.IndicateModificationAsync<CsUserLoginRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, this);         }

        /// <summary>
        /// Unlike the row import, this path converts each named parameter directly instead of
        /// matching names. Each field parameter defaults to an empty string, so an omitted argument
        /// is still passed to GetValueTyped, and every property is overwritten.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "", string EmailAddressAsString = "", string PasswordAsString = "", string MfaCsUserLoginRequestIdAsString = "", string IsResponseRememberedAsString = "", string IsPartOfCsAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        { 
            var localId = System.Guid.Empty;             var localCode = string.Empty;             var localIntegrationCode = string.Empty;             string localCsConceptCode= string.Empty;             CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;             string localCsDataRegionCode= string.Empty;             var localEmailAddress = string.Empty;             var localPassword = string.Empty;             var localMfaCsUserLoginRequestId = System.Guid.Empty;             var localIsResponseRemembered = false;             var localIsPartOfCs = false;             var localCreationDateTimeUTC = System.DateTime.MinValue;             var localLastModifiedDateTimeUTC = System.DateTime.MinValue; 
            // Each string is converted by the helper under a fixed type name, with
            // throwErrorOnMissingType set to true, just as in the table import. The result is then
            // cast straight to the property's type.
            localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            // The enum is converted from its string form under the type name "CsDatabaseEnum", the
            // same name the row import uses.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsDataRegionCodeAsString);
            localEmailAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: EmailAddressAsString);
            localPassword = (string)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: PasswordAsString);
            localMfaCsUserLoginRequestId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: MfaCsUserLoginRequestIdAsString);
            localIsResponseRemembered = (bool)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsResponseRememberedAsString);
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsPartOfCsAsString);
            localCreationDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            // Both timestamps are taken from the supplied strings, so creation and modification
            // times are whatever the caller passes.
            localLastModifiedDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);
            // Same resolution as the table import: a null or empty code gives an empty Id, any
            // other code is looked up by code in the concept or data region store, and its Id is
            // taken without a null check.
            var localCsConceptId = string.IsNullOrEmpty(localCsConceptCode)? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;             var localCsDataRegionId = string.IsNullOrEmpty(localCsDataRegionCode)? System.Guid.Empty : (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id;             Id = localId;             Code = localCode;             IntegrationCode = localIntegrationCode;             CsConceptId = localCsConceptId;             PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;             CsDataRegionId = localCsDataRegionId;             EmailAddress = localEmailAddress;             Password = localPassword;             MfaCsUserLoginRequestId = localMfaCsUserLoginRequestId;             IsResponseRemembered = localIsResponseRemembered;             IsPartOfCs = localIsPartOfCs;             CreationDateTimeUTC = localCreationDateTimeUTC;             LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // As in the row import, the change is reported once, after all assignments and both
            // code lookups have finished.
            await csContext.CsModelHelper.IndicateModificationAsync<CsUserLoginRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, this);         } 
    }
}
