/*
 * Holds a user registration request (data region, workspace name, first and last name, email,
 * password with its confirmation, and language) and fills it from an import row or from loose
 * strings. Both fill paths work the same way: parse every value into locals, turn the concept,
 * data-region and language codes into ids through their data managers, assign all properties, then
 * report one modification. The related data-region and language objects are cached in private
 * fields. The async Selected_ methods refresh that cache, and the plain properties of the same
 * name only read it. Saving is refused, and every other action is left to the base class.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The class passes itself as the type argument of CsModelBaseT, so members the base declares
    /// in terms of that parameter are typed as CsUserRegistrationRequest.
    /// </summary>
    public class CsUserRegistrationRequest : CsModelBaseT<CsUserRegistrationRequest>, ICsUserRegistrationRequest
    {
        #region Fields

        /// <summary>
        /// Backing fields for the properties below; writes normally go through the properties,
        /// since writing a field directly skips the SetProperty call the setter makes.
        /// </summary>
        private Guid _CsDataRegionId;
        private string _WorkspaceName;
        private string _FirstName;
        private string _LastName;
        private string _EmailAddress;
        private string _Password;
        private string _PasswordConfirm;
        private Guid _CsLanguageId;
        /// <summary>
        /// Cache of the data-region object matching CsDataRegionId; nothing in this class clears it
        /// when CsDataRegionId changes, so it only follows the id after
        /// Selected_CsDataRegionId_CsDataRegionAsync runs.
        /// </summary>
        private ICsDataRegion _Selected_CsDataRegionId_CsDataRegion;
        /// <summary>
        /// The cached object is kept out of Newtonsoft JSON output, while the public CsDataRegionId
        /// is not excluded here; the two Attributes markers exclude it from the persistence they
        /// govern.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDataRegion Selected_CsDataRegionId_CsDataRegion { get => _Selected_CsDataRegionId_CsDataRegion as CsDataRegion; set => _Selected_CsDataRegionId_CsDataRegion = value; }
        /// <summary>
        /// Language cache with the same rules as the data-region cache: read by the property below,
        /// refreshed only by Selected_CsLanguageId_CsLanguageAsync.
        /// </summary>
        private ICsLanguage _Selected_CsLanguageId_CsLanguage;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsLanguage Selected_CsLanguageId_CsLanguage { get => _Selected_CsLanguageId_CsLanguage as CsLanguage; set => _Selected_CsLanguageId_CsLanguage = value; }

        #endregion

        /// <summary>
        /// Lists the request by its Code alone; there is no await, so the task completes at once,
        /// and a null Code gives a null name.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        /// <summary>
        /// Save is refused unconditionally for this model; any other action, including one given by
        /// overridedCsActionName, gets whatever the base class decides.
        /// </summary>
        public override async Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsEnums.CsActionEnum csActionEnum, string overridedCsActionName, ICsConceptAspect csConceptAspect)
        {
            // The false start value is replaced on both branches below.
            bool csActionAllowedAsBool = false;

            if (csActionEnum == CsEnums.CsActionEnum.Save)
            {
                csActionAllowedAsBool = false;
            }
            else
            {
                // The parameters are handed to the base unchanged, so its rules for non-save
                // actions apply here as they are.
                csActionAllowedAsBool = await base.IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csActionEnum, overridedCsActionName, csConceptAspect);
            }

            return csActionAllowedAsBool;
        }

        #region Non-CodeGenerated

        /// <summary>
        /// Gives the default database without an instance, which is how other code can name the
        /// target for this type; the Selected_ methods below use the same pattern with CsDataRegion
        /// and CsLanguage.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get { return CsDatabaseEnum.App; }
        }

        #endregion

        #region Properties

        public Guid CsDataRegionId
        {
            get => _CsDataRegionId;
            // Setting the id leaves the cached Selected_ object as it was; call the async
            // Selected_ method to bring the cache in line.
            set => this.SetProperty(ref _CsDataRegionId, value);
        }

        public string WorkspaceName
        {
            get => _WorkspaceName;
            set => this.SetProperty(ref _WorkspaceName, value);
        }

        public string FirstName
        {
            get => _FirstName;
            set => this.SetProperty(ref _FirstName, value);
        }

        public string LastName
        {
            get => _LastName;
            set => this.SetProperty(ref _LastName, value);
        }

        public string EmailAddress
        {
            get => _EmailAddress;
            set => this.SetProperty(ref _EmailAddress, value);
        }

        public string Password
        {
            get => _Password;
            set => this.SetProperty(ref _Password, value);
        }

        public string PasswordConfirm
        {
            get => _PasswordConfirm;
            set => this.SetProperty(ref _PasswordConfirm, value);
        }

        public Guid CsLanguageId
        {
            get => _CsLanguageId;
            set => this.SetProperty(ref _CsLanguageId, value);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Fields keep their type defaults: the Guids are Guid.Empty and the strings are null,
        /// whereas both populate methods start from string.Empty.
        /// </summary>
        public CsUserRegistrationRequest()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// An instance that also implements ICsDeviceDataSyncRecord routes to that record's
        /// TargetCsDatabaseEnum; any other instance falls back to the static App value.
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The check runs on the runtime type, so a subclass that adds the interface changes
            // the result without overriding this method.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            }
            else
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <summary>
        /// Call this rather than the plain property when the related data region must match the
        /// current CsDataRegionId.
        /// </summary>
        public async Task<ICsDataRegion> Selected_CsDataRegionId_CsDataRegionAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The helper receives both the current cache and the id and returns the object to
            // keep. The cast needs that result to be null or an ICsDataRegion, or it throws
            // InvalidCastException. The result is written back, so later reads of the plain
            // property return this same object.
            _Selected_CsDataRegionId_CsDataRegion = (ICsDataRegion)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDataRegion>(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer,
                _Selected_CsDataRegionId_CsDataRegion, CsDataRegionId);

            return _Selected_CsDataRegionId_CsDataRegion;
        }

        /// <summary>
        /// Same refresh pattern as the data-region method, keyed on CsLanguageId and using
        /// CsLanguage's static default database.
        /// </summary>
        public async Task<ICsLanguage> Selected_CsLanguageId_CsLanguageAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The result replaces the language cache even when the helper returns the cached
            // object unchanged.
            _Selected_CsLanguageId_CsLanguage = (ICsLanguage)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsLanguage>(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer,
                _Selected_CsLanguageId_CsLanguage, CsLanguageId);

            return _Selected_CsLanguageId_CsLanguage;
        }

        /// <summary>
        /// Fills every property from one import row, and CsDataRegion and CsLanguage arrive as
        /// codes that are resolved to ids. The object is changed only after all parsing and lookups
        /// succeed.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            #region Prepare
            CsDataImportTableRowField localCsDataImportTableRowField;
            #endregion

            #region Local Temporary Property Declaration
            // A field missing from the row leaves its default here: Guid.Empty, string.Empty,
            // CsDatabaseEnum.Empty or DateTime.MinValue. That default then overwrites whatever the
            // record held before, so a partial row clears the other values.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDataRegionCode = string.Empty;
            string localWorkspaceName = string.Empty;
            string localFirstName = string.Empty;
            string localLastName = string.Empty;
            string localEmailAddress = string.Empty;
            string localPassword = string.Empty;
            string localPasswordConfirm = string.Empty;
            string localCsLanguageCode = string.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
            #endregion

            #region Populate

            // The field count is read once into c before the loop. When a name appears twice in
            // the row, the later field wins: Code "A" and then Code "B" leaves localCode "B".
            for (int c = csDataImportTableRow.Fields.Length, i = 0; i < c; ++i)
            {
                localCsDataImportTableRowField = csDataImportTableRow.Fields[i];

                // Matching is on the exact field name string, so a row field must be spelled like
                // the property; a different casing falls to default and is ignored.
                switch (localCsDataImportTableRowField.FieldNameAsString)
                {
                    // Each cast unboxes what GetValueTyped returns: a null throws
                    // NullReferenceException for Guid, DateTime and the enum, and any other type
                    // throws InvalidCastException.
                    case nameof(Id):
                        localId = (Guid)localCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(Guid));
                        break;
                    case nameof(Code):
                        localCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IntegrationCode):
                        localIntegrationCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // Concept, data region and language come in as codes under literal names,
                    // because the model stores only their ids, and the codes are resolved after
                    // the loop.
                    case "CsConceptCode":
                        localCsConceptCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)localCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsDatabaseEnum));
                        break;
                    case "CsDataRegionCode":
                        localCsDataRegionCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(WorkspaceName):
                        localWorkspaceName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(FirstName):
                        localFirstName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(LastName):
                        localLastName = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(EmailAddress):
                        localEmailAddress = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(Password):
                        localPassword = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PasswordConfirm):
                        localPasswordConfirm = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsLanguageCode":
                        localCsLanguageCode = (string)localCsDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)localCsDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    // Unknown fields are skipped silently, so extra columns in the import do no
                    // harm.
                    default:
                        break;
                }
            }

            #endregion

            #region CsConcept, CsDataRegion and CsLanguage

            // Codes are turned into ids only after the whole row has been read, so the order of
            // fields in the row does not matter. A code that was absent from the row stays
            // string.Empty and gives Guid.Empty without a lookup.
            Guid localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            // The lookup result is dereferenced for its Id without a check, so each non-empty code
            // must resolve to a model.
            Guid localCsDataRegionId = !string.IsNullOrEmpty(localCsDataRegionCode) ? (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id : Guid.Empty;
            Guid localCsLanguageId = !string.IsNullOrEmpty(localCsLanguageCode) ? (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsLanguageCode)).Id : Guid.Empty;

            #endregion

            #region Used Properties

            // Assignment waits until every parse and lookup has finished, so an exception in those
            // steps leaves the existing values untouched.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsDataRegionId = localCsDataRegionId;
            this.WorkspaceName = localWorkspaceName;
            this.FirstName = localFirstName;
            this.LastName = localLastName;
            this.EmailAddress = localEmailAddress;
            this.Password = localPassword;
            this.PasswordConfirm = localPasswordConfirm;
            this.CsLanguageId = localCsLanguageId;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion

            #region Mark as Modified

            // Reported once, after every property holds its new value, so the helper sees the
            // finished state of the object.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

            #endregion

            return;
        }

        /// <summary>
        /// Unlike the row path, every argument is parsed here even when left at its default "", so
        /// an omitted value becomes whatever GetValueTyped returns for an empty string, not the
        /// start values set just below.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "",
            string IntegrationCodeAsString = "", string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "", string CsDataRegionCodeAsString = "",
            string WorkspaceNameAsString = "", string FirstNameAsString = "", string LastNameAsString = "",
            string EmailAddressAsString = "", string PasswordAsString = "",
            string PasswordConfirmAsString = "", string CsLanguageCodeAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = "")
        {
            #region Local Temporary Property Declaration

            // These start values are overwritten by the parsing block right after, and serve only
            // as declarations.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsDataRegionCode = string.Empty;
            string localWorkspaceName = string.Empty;
            string localFirstName = string.Empty;
            string localLastName = string.Empty;
            string localEmailAddress = string.Empty;
            string localPassword = string.Empty;
            string localPasswordConfirm = string.Empty;
            string localCsLanguageCode = string.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion

            #region Locally Parsing the values

            // First the data will be mapped here, after parsing:
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            // The same type-name strings as the row path are used here, so one value parses the
            // same way whether it comes from a row or from an argument.
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum text is turned into CsDatabaseEnum by GetValueTyped, and the cast needs a
            // boxed CsDatabaseEnum back.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);
            localCsDataRegionCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDataRegionCodeAsString);
            localWorkspaceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", WorkspaceNameAsString);
            localFirstName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FirstNameAsString);
            localLastName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", LastNameAsString);
            localEmailAddress = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", EmailAddressAsString);
            localPassword = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordAsString);
            localPasswordConfirm = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", PasswordConfirmAsString);
            localCsLanguageCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsLanguageCodeAsString);
            // Both timestamps are taken from the arguments as given and are never filled in from
            // utcNow.
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUTCAsString);

            #endregion

            #region CsConcept, CsDataRegion and CsLanguage

            // string.IsNullOrEmpty also covers a null parse result, so a null or empty code gives
            // Guid.Empty without a lookup; a non-empty code must resolve, because .Id is read
            // directly.
            Guid localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id : Guid.Empty;
            Guid localCsDataRegionId = !string.IsNullOrEmpty(localCsDataRegionCode) ? (await csContext.CsModelHelper.CsDataRegionDataManager.GetModelByCodeAsync(csContext, CsDataRegion.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDataRegionCode)).Id : Guid.Empty;
            Guid localCsLanguageId = !string.IsNullOrEmpty(localCsLanguageCode) ? (await csContext.CsModelHelper.CsLanguageDataManager.GetModelByCodeAsync(csContext, CsLanguage.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsLanguageCode)).Id : Guid.Empty;

            #endregion

            #region Used Properties

            // As in the row path, nothing is assigned until all parsing and lookups have
            // succeeded.
            this.Id = localId;
            this.Code = localCode;
            this.IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.CsDataRegionId = localCsDataRegionId;
            this.WorkspaceName = localWorkspaceName;
            this.FirstName = localFirstName;
            this.LastName = localLastName;
            this.EmailAddress = localEmailAddress;
            this.Password = localPassword;
            this.PasswordConfirm = localPasswordConfirm;
            this.CsLanguageId = localCsLanguageId;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion

            #region Mark as Modified

            // One modification notice covers the whole batch of assignments above.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);

            #endregion

            return;
        }
        #endregion
    }
}
