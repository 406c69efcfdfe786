/*
 * Defines a user record model that holds names, email, password, status flags and Guid links to a
 * user type, device, registration response, language, time zone and registration request. Related
 * records are loaded on demand: each Selected_...Async method passes its cached object and the
 * stored Id to CsModelHelper.UpdateSelectedPropertyAsync, then keeps the result in a private field
 * that the matching synchronous property reads. Two import paths, one from a data-import table row
 * and one from separate string arguments, follow the same order. Each converts raw values into
 * locals, resolves code strings to Ids through the data managers, copies every local onto the
 * instance, then reports the change through IndicateModificationAsync. The model also appends an
 * ascending EmailAddress index to its base indexes and gives new users active, verified and
 * unlocked defaults.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Derives from CsModelBaseT parameterised with itself. Every data property setter goes through
    /// the base SetProperty instead of writing its field directly, so whatever the base does on a
    /// change also runs for each property here.
    /// </summary>
    public class CsUser : CsModelBaseT<CsUser>, ICsUser
    {
        /// <summary>
        /// Builds the display name by joining FirstName and LastName with one space. C#
        /// interpolation turns null into an empty string, so FirstName "Ada" with LastName null
        /// gives "Ada ", and two nulls give a single space.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return $"{FirstName} {LastName}";
        }

        #region *** Procedural Methods ***

        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // The base defaults run first, so the four assignments below have the last word on
            // these properties within this method.
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // A fresh user starts active, verified, not locked out and with zero failed logins;
            // IsBlocked is not set here and keeps whatever value it already holds.
            IsActive = true;
            IsVerified = true;
            IsLockedOut = false;
            IncorrectUserLoginCount = 0;
        }

        /// <summary>
        /// Extends rather than replaces the index list from the base class, so any base indexes
        /// come first and this model's email index is appended after them.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            List<CsModelIndex> csModelIndexes = await base.GetCsModelIndexsAsync();

            List<CsConceptAspectIndex> csEmailAddressIndexes = new List<CsConceptAspectIndex>();
            // nameof ties the aspect name to the EmailAddress property, so renaming the property
            // also renames the indexed aspect; one ascending aspect makes this a single-column
            // index.
            csEmailAddressIndexes.Add(new CsConceptAspectIndex { AspectName = nameof(CsUser.EmailAddress), IsAscending = true });

            // Every call passes the same Guid literal for this index. The remaining positional
            // arguments, including "ix", are interpreted by CsModelIndexHelper.GetCsModelIndex.
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("7C6DA383-B1E9-43AA-BC76-1AC0C2705B95"), true, csEmailAddressIndexes, false, null, null, "ix"));

            return csModelIndexes;
        }

        #endregion

        #region *** Data Properties ***

        /// <summary>
        /// Backing fields for the public properties below. They are written only through
        /// SetProperty in the setters, and both import methods also assign through those setters
        /// rather than these fields.
        /// </summary>
        private Guid _CsUserTypeId;
        private Guid _PrimaryCsDeviceId;
        private Guid _CsUserRegistrationResponseId;
        private String _FirstName;
        private String _LastName;
        private String _EmailAddress;
        private Guid _CsLanguageId;
        private String _Password;
        private Boolean _IsActive;
        private Boolean _IsVerified;
        private Int32 _IncorrectUserLoginCount;
        private Boolean _IsLockedOut;
        private Boolean _IsBlocked;
        private Guid _CsTimeZoneId;
        private Guid _CsUserRegistrationRequestId;

        /// <summary>
        /// Cache for the loaded user type, typed as the interface. The public property below casts
        /// with as, so if the cache holds an ICsUserType that is not a CsUserType, the getter
        /// returns null instead of throwing.
        /// </summary>
        private ICsUserType _Selected_CsUserTypeId_CsUserType;
        /// <summary>
        /// JsonIgnore keeps this loaded object out of Newtonsoft.Json serialization, while
        /// CsUserTypeId, which links to it, carries no such attribute.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUserType Selected_CsUserTypeId_CsUserType { get => _Selected_CsUserTypeId_CsUserType as CsUserType; set => _Selected_CsUserTypeId_CsUserType = value; }
        /// <summary>
        /// The device and registration response caches have no synchronous property; their only
        /// reader is the matching Selected_...Async method, which refreshes and returns them.
        /// </summary>
        private ICsDevice _Selected_PrimaryCsDeviceId_CsDevice;
        private ICsUserRegistrationResponse _Selected_CsUserRegistrationResponseId_CsUserRegistrationResponse;
        /// <summary>
        /// Language cache, exposed below through the same as-cast pattern used for the user type.
        /// </summary>
        private ICsLanguage _Selected_CsLanguageId_CsLanguage;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsLanguage Selected_CsLanguageId_CsLanguage { get => _Selected_CsLanguageId_CsLanguage as CsLanguage; set => _Selected_CsLanguageId_CsLanguage = value; }

        #endregion

        #region *** Extended Properties ***

        /// <summary>
        /// Because it is static, it can be read without an instance, the same way this class reads
        /// CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum and the others in its lookups.
        /// It always returns CsDatabaseEnum.App.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }

        public Guid CsUserTypeId
        {
            get { return _CsUserTypeId; }
            set { SetProperty(ref _CsUserTypeId, value); }
        }

        public Guid PrimaryCsDeviceId
        {
            get { return _PrimaryCsDeviceId; }
            set { SetProperty(ref _PrimaryCsDeviceId, value); }
        }

        public Guid CsUserRegistrationResponseId
        {
            get { return _CsUserRegistrationResponseId; }
            set { SetProperty(ref _CsUserRegistrationResponseId, value); }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { SetProperty(ref _FirstName, value); }
        }

        public string LastName
        {
            get { return _LastName; }
            set { SetProperty(ref _LastName, value); }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { SetProperty(ref _EmailAddress, value); }
        }

        public Guid CsLanguageId
        {
            get { return _CsLanguageId; }
            set { SetProperty(ref _CsLanguageId, value); }
        }

        /// <summary>
        /// Holds whatever string was assigned; both import paths copy the converted Password value
        /// straight in, and this class applies no transformation to it.
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set { SetProperty(ref _Password, value); }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { SetProperty(ref _IsActive, value); }
        }

        public bool IsVerified
        {
            get { return _IsVerified; }
            set { SetProperty(ref _IsVerified, value); }
        }

        /// <summary>
        /// No range check is applied here. ApplyCustomDefaultsAsync resets the count to 0, and both
        /// imports overwrite it with the converted int.
        /// </summary>
        public int IncorrectUserLoginCount
        {
            get { return _IncorrectUserLoginCount; }
            set { SetProperty(ref _IncorrectUserLoginCount, value); }
        }

        public bool IsLockedOut
        {
            get { return _IsLockedOut; }
            set { SetProperty(ref _IsLockedOut, value); }
        }

        public bool IsBlocked
        {
            get { return _IsBlocked; }
            set { SetProperty(ref _IsBlocked, value); }
        }

        /// <summary>
        /// Neither import method touches CsTimeZoneId or CsUserRegistrationRequestId, so an import
        /// keeps their previous values while every other imported property is overwritten.
        /// </summary>
        public Guid CsTimeZoneId
        {
            get { return _CsTimeZoneId; }
            set { SetProperty(ref _CsTimeZoneId, value); }
        }

        public Guid CsUserRegistrationRequestId
        {
            get { return _CsUserRegistrationRequestId; }
            set { SetProperty(ref _CsUserRegistrationRequestId, value); }
        }

        /// <summary>
        /// Unlike the cached loaders above, these two are plain auto-properties with no async
        /// loader in this class, so they hold a value only when some caller assigns one.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence] public CsTimeZone Selected_CsTimeZoneId_CsTimeZone { get; set; }
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence] public CsUserRegistrationRequest Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest { get; set; }

        #endregion

        /// <summary>
        /// Parameterless constructor. Until something such as ApplyCustomDefaultsAsync or an import
        /// sets them, the fields keep their type defaults: Guid.Empty, null, false and 0.
        /// </summary>
        public CsUser()
        {
        }

        /// <summary>
        /// Returns the sync record's TargetCsDatabaseEnum when this instance also implements
        /// ICsDeviceDataSyncRecord, otherwise App. The as-check runs against the runtime type, so a
        /// derived type that adds that interface changes the answer without overriding this method.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            ICsDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            if (csDeviceDataSyncRecord != null)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }

            return StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        #region *** Property Behavior ***

        /// <summary>
        /// Hands the current cache and CsUserTypeId to UpdateSelectedPropertyAsync, using
        /// CsUserType's static database rather than this user's, and stores the result as the new
        /// cache. The synchronous Selected_CsUserTypeId_CsUserType property only reads that cache,
        /// so it stays null until this method or its setter has run.
        /// </summary>
        public async Task<ICsUserType> Selected_CsUserTypeId_CsUserTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The interface cast throws if the helper returns an object of another type; a null
            // result passes the cast and clears the cache.
            _Selected_CsUserTypeId_CsUserType = (ICsUserType)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUserType>(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsUserTypeId_CsUserType, this.CsUserTypeId);

            return _Selected_CsUserTypeId_CsUserType;
        }

        /// <summary>
        /// Same pattern for the primary device, keyed by PrimaryCsDeviceId. There is no synchronous
        /// property, so this method is the only way to read that cache.
        /// </summary>
        public async Task<ICsDevice> Selected_PrimaryCsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_PrimaryCsDeviceId_CsDevice = (ICsDevice)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_PrimaryCsDeviceId_CsDevice, this.PrimaryCsDeviceId);

            return _Selected_PrimaryCsDeviceId_CsDevice;
        }

        /// <summary>
        /// Same pattern for the registration response, keyed by CsUserRegistrationResponseId and
        /// looked up in CsUserRegistrationResponse's database.
        /// </summary>
        public async Task<ICsUserRegistrationResponse> Selected_CsUserRegistrationResponseId_CsUserRegistrationResponseAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_CsUserRegistrationResponseId_CsUserRegistrationResponse = (ICsUserRegistrationResponse)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUserRegistrationResponse>(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsUserRegistrationResponseId_CsUserRegistrationResponse, this.CsUserRegistrationResponseId);

            return _Selected_CsUserRegistrationResponseId_CsUserRegistrationResponse;
        }

        /// <summary>
        /// Same pattern for the language; the stored result also feeds the synchronous
        /// Selected_CsLanguageId_CsLanguage property through the shared cache field.
        /// </summary>
        public async Task<ICsLanguage> Selected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_CsLanguageId_CsLanguage = (ICsLanguage)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLanguage>(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsLanguageId_CsLanguage, this.CsLanguageId);

            return _Selected_CsLanguageId_CsLanguage;
        }

        #endregion

        /// <summary>
        /// Fills this user from one import row in three steps: read named fields into locals, turn
        /// code columns into Ids, then assign every local to the instance and report the change.
        /// Every assigned property is overwritten whether or not its column was present, so a row
        /// with no IsActive column sets IsActive to false even if ApplyCustomDefaultsAsync had set
        /// it true.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            #region Declare local property variables and initialize

            // Locals hold the row's values so that nothing on the instance changes until all
            // conversions and lookups have finished. The Id locals for related records start
            // unassigned because the lookup step assigns each of them unconditionally.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            // IntegrationCode is the only string declared nullable, matching its String? cast; the
            // other string casts also accept null, since a cast does not check nullability.
            String? localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId;
            String localCsUserTypeCode = String.Empty;
            Guid localCsUserTypeId;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            String localPrimaryDeviceCode = String.Empty;
            Guid localPrimaryCsDeviceId;
            String localCsUserRegistrationResponseCode = String.Empty;
            Guid localCsUserRegistrationResponseId;
            String localFirstName = String.Empty;
            String localLastName = String.Empty;
            String localEmailAddress = String.Empty;
            String localCsLanguageCode = String.Empty;
            Guid localCsLanguageId;
            String localPassword = String.Empty;
            Boolean localIsActive = false;
            Boolean localIsVerified = false;
            Int32 localIncorrectUserLoginCount = 0;
            Boolean localIsLockedOut = false;
            Boolean localIsBlocked = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion

            #region Assign values to local variables, which store non-default values from the csDataImportTableRow

            // Fields are matched by name, and unknown names fall through to default and are
            // ignored. A column missing from the row leaves its local at the declared default:
            // Guid.Empty, String.Empty, false, 0, CsDatabaseEnum.Empty or DateTime.MinValue. If a
            // field name appears twice, the last one read wins.
            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // A switch on a string compares ordinally and is case-sensitive, so a column named
                // "firstname" falls to default. Labels built with nameof follow property renames,
                // but code columns such as "CsUserTypeCode" and "PrimaryDeviceCode" are literals
                // and must match the row's field names exactly.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // Each GetValueTyped call names the target type as a string, and the
                        // result is unboxed with a cast. If the returned object is not of the
                        // cast's type, for example an int unboxed as a Guid, the cast throws
                        // InvalidCastException at run time.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case nameof(Code):
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IntegrationCode):
                        localIntegrationCode = (String?)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsUserTypeCode":
                        localCsUserTypeCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "PrimaryDeviceCode":
                        localPrimaryDeviceCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsUserRegistrationResponseCode":
                        localCsUserRegistrationResponseCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(FirstName):
                        localFirstName = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(LastName):
                        localLastName = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(EmailAddress):
                        localEmailAddress = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsLanguageCode":
                        localCsLanguageCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(Password):
                        localPassword = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IsActive):
                        localIsActive = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IsVerified):
                        localIsVerified = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IncorrectUserLoginCount):
                        localIncorrectUserLoginCount = (Int32)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case nameof(IsLockedOut):
                        localIsLockedOut = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IsBlocked):
                        localIsBlocked = (Boolean)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    // Timestamps are taken from the row as given; nothing here stamps them with
                    // the current time.
                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    default:
                        break;
                }
            }

            #endregion

            #region Convert Codes to SDIDs, where appropriate, to be able not only to assign the properties, but also dependencies to separate tables

            // Each code is resolved through its data manager and only the resolved Id is stored.
            // Codes left as String.Empty skip the lookup and give Guid.Empty; an unmatched code
            // still reaches the lookup result. Any change to how a missing code behaves belongs
            // here or in the data manager.
            localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // Each lookup uses the target type's own static database, so the user type is resolved
            // wherever CsUserType's default points, not where this user is stored.
            localCsUserTypeId = !String.IsNullOrEmpty(localCsUserTypeCode) ? (await csContext.CsModelHelper.CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserTypeCode)).Id : Guid.Empty;
            localPrimaryCsDeviceId = !String.IsNullOrEmpty(localPrimaryDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localPrimaryDeviceCode)).Id : Guid.Empty;
            localCsUserRegistrationResponseId = !String.IsNullOrEmpty(localCsUserRegistrationResponseCode) ? (await csContext.CsModelHelper.CsUserRegistrationResponseDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationResponseCode)).Id : Guid.Empty;
            localCsLanguageId = !String.IsNullOrEmpty(localCsLanguageCode) ? (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsLanguageCode)).Id : Guid.Empty;

            #endregion

            #region Assign the local variables to this instance's properties

            // All assignments follow the awaits above, so if a lookup throws, this instance keeps
            // its earlier values instead of being half updated. Id and Code are overwritten too,
            // so a row without an Id column sets Id to Guid.Empty.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            // CsConceptId is not declared in this class and is inherited; on import, the row's
            // CsConceptCode is the only source for it.
            this.CsConceptId = localCsConceptId;
            this.CsUserTypeId = localCsUserTypeId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.PrimaryCsDeviceId = localPrimaryCsDeviceId;
            this.CsUserRegistrationResponseId = localCsUserRegistrationResponseId;
            this.FirstName = localFirstName;
            this.LastName = localLastName;
            this.EmailAddress = localEmailAddress;
            this.CsLanguageId = localCsLanguageId;
            this.Password = localPassword;
            this.IsActive = localIsActive;
            this.IsVerified = localIsVerified;
            this.IncorrectUserLoginCount = localIncorrectUserLoginCount;
            this.IsLockedOut = localIsLockedOut;
            this.IsBlocked = localIsBlocked;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion

            // The change is reported only after every property holds its final value, so
            // IndicateModificationAsync sees the complete imported state.
            await csContext.CsModelHelper.IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Builds a user from one string per property, each optional and defaulting to the empty
        /// string, so a caller can pass just the named values it has. It follows the same convert,
        /// resolve, assign and report order as the import-row method, but every argument is
        /// converted whether it was supplied or not.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, String IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String CsUserTypeCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String PrimaryDeviceCodeAsString = "", String CsUserRegistrationResponseCodeAsString = "", String FirstNameAsString = "", String LastNameAsString = "", String EmailAddressAsString = "", String CsLanguageCodeAsString = "", String PasswordAsString = "", String IsActiveAsString = "", String IsVerifiedAsString = "", String IncorrectUserLoginCountAsString = "", String IsLockedOutAsString = "", String IsBlockedAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = "")
        {
            #region Declare local property variables and initialize

            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String? localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId;
            String localCsUserTypeCode = String.Empty;
            Guid localCsUserTypeId;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            String localPrimaryDeviceCode = String.Empty;
            Guid localPrimaryCsDeviceId;
            String localCsUserRegistrationResponseCode = String.Empty;
            Guid localCsUserRegistrationResponseId;
            String localFirstName = String.Empty;
            String localLastName = String.Empty;
            String localEmailAddress = String.Empty;
            String localCsLanguageCode = String.Empty;
            Guid localCsLanguageId;
            String localPassword = String.Empty;
            Boolean localIsActive = false;
            Boolean localIsVerified = false;
            Int32 localIncorrectUserLoginCount = 0;
            Boolean localIsLockedOut = false;
            Boolean localIsBlocked = false;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion

            #region Assign values to local variables, which store non-default values

            // The row method leaves absent columns at the declared defaults, but here every string
            // goes through CsModelHelper.GetValueTyped. What an omitted argument becomes, for
            // example IsActiveAsString left as "", is therefore decided by that converter and not
            // by the locals' initial values.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (String?)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsUserTypeCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserTypeCodeAsString);
            // The enum is converted from its text by the same helper using the "CsDatabaseEnum"
            // type name, and the cast unboxes the result.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localPrimaryDeviceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PrimaryDeviceCodeAsString);
            localCsUserRegistrationResponseCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserRegistrationResponseCodeAsString);
            localFirstName = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FirstNameAsString);
            localLastName = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastNameAsString);
            localEmailAddress = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", EmailAddressAsString);
            localCsLanguageCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsLanguageCodeAsString);
            localPassword = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordAsString);
            localIsActive = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsVerified = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsVerifiedAsString);
            // The count is parsed through the "int" type name; nothing here checks its range, so
            // any out-of-range text is left to the converter.
            localIncorrectUserLoginCount = (Int32)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", IncorrectUserLoginCountAsString);
            localIsLockedOut = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsLockedOutAsString);
            localIsBlocked = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsBlockedAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            #endregion

            // The code-to-Id lookups run after every string has been converted, so each lookup
            // sees the final converted code. As in the import path, an empty code gives
            // Guid.Empty and an unmatched code goes to the data manager.
            localCsConceptId = !String.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // The user type lookup goes to CsUserType's database, matching
            // Selected_CsUserTypeId_CsUserTypeAsync, so both paths read user types from the same
            // place.
            localCsUserTypeId = !String.IsNullOrEmpty(localCsUserTypeCode) ? (await csContext.CsModelHelper.CsUserTypeDataManager.GetModelByCodeAsync(csContext, CsUserType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserTypeCode)).Id : Guid.Empty;
            localPrimaryCsDeviceId = !String.IsNullOrEmpty(localPrimaryDeviceCode) ? (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localPrimaryDeviceCode)).Id : Guid.Empty;
            localCsUserRegistrationResponseId = !String.IsNullOrEmpty(localCsUserRegistrationResponseCode) ? (await csContext.CsModelHelper.CsUserRegistrationResponseDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationResponseCode)).Id : Guid.Empty;
            localCsLanguageId = !String.IsNullOrEmpty(localCsLanguageCode) ? (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsLanguageCode)).Id : Guid.Empty;

            #region Assign the local variables to this instance's properties

            // Assignment again waits until every lookup has completed. It overwrites the same
            // properties as the row method and leaves CsTimeZoneId and CsUserRegistrationRequestId
            // untouched.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsUserTypeId = localCsUserTypeId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.PrimaryCsDeviceId = localPrimaryCsDeviceId;
            this.CsUserRegistrationResponseId = localCsUserRegistrationResponseId;
            this.FirstName = localFirstName;
            this.LastName = localLastName;
            this.EmailAddress = localEmailAddress;
            this.CsLanguageId = localCsLanguageId;
            this.Password = localPassword;
            this.IsActive = localIsActive;
            this.IsVerified = localIsVerified;
            this.IncorrectUserLoginCount = localIncorrectUserLoginCount;
            this.IsLockedOut = localIsLockedOut;
            this.IsBlocked = localIsBlocked;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion

            // Reports the finished user once, after all properties are set, in the same way as the
            // row import.
            await csContext.CsModelHelper.IndicateModificationAsync<CsUser>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
