/*
 * Holds the outcome of a user registration and fills it from an imported row or from plain
 * strings. The outcome is a link by Id to the request, a link to a validation result, a link to
 * the user, a success flag and a message. Both fill methods follow the same path: they collect
 * typed local values, resolve each supplied code to its model's Id through the helper's data
 * managers, assign every property at once, then report the change with IndicateModificationAsync.
 * ApplyCustomDefaultsAsync ties a new response to its parent request. The three Selected_...Async
 * methods fetch the linked models through the helper and cache them in private fields, which the
 * synchronous Selected_ properties then read.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;


namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Id, Code, IntegrationCode, CsConceptId, PersistenceCsDatabaseEnum and the two UTC timestamps
    /// are assigned below but not declared in this class, so they are inherited from CsModelBaseT,
    /// which is given this class as its type argument.
    /// </summary>
    public class CsUserRegistrationResponse : CsModelBaseT<CsUserRegistrationResponse>, ICsUserRegistrationResponse
    {
        #region Private members for properties (that are transferred to the csmodel_definition.xml file)

        /// <summary>
        /// Each link Id is Guid.Empty when the populate methods got a null or empty code for it. It
        /// is never cleared by setting the matching Selected_ method's cache.
        /// </summary>
        private Guid _CsUserRegistrationRequestId; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        /// <summary>
        /// Id of the linked validation result. The fill methods set it from
        /// CsDeviceCsValidationResultCode, and
        /// Selected_CsDeviceCsValidationResultId_CsValidationResultAsync loads the model by it.
        /// </summary>
        private Guid _CsDeviceCsValidationResultId; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        /// <summary>
        /// Id of the linked user. The fill methods set it from RegistrationCsUserCode, and
        /// Selected_RegistrationCsUserId_CsUserAsync loads the user by it.
        /// </summary>
        private Guid _RegistrationCsUserId; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        /// <summary>
        /// Both fill methods start this at false, so it stays false unless the row field or the
        /// string value supplies another value.
        /// </summary>
        private bool _IsRegistrationSuccessful; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        /// <summary>
        /// GetUiListNameAsync returns this value unchanged, null included, as the display name.
        /// </summary>
        private String _RegistrationMessage; // [aa_cs_net_generator_include_in_csmodel_definition_property]
        #endregion

        #region Private members for individual selected...Model properties

        /// <summary>
        /// Cache filled by Selected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync. The
        /// field is typed by the interface, while the public property reads it with an 'as' cast to
        /// the concrete class, so an object of some other implementing type reads back as null.
        /// </summary>
        private ICsUserRegistrationRequest _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest;
        /// <summary>
        /// Json.NET skips this property when serializing. In this class the cache is written only
        /// by this setter and by the async loader.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUserRegistrationRequest Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest { get => _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest as CsUserRegistrationRequest; set => _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest = value; }
        /// <summary>
        /// Same pattern as the request cache: an interface-typed field read through a
        /// concrete-typed property with 'as', filled by the async loader for
        /// CsDeviceCsValidationResultId.
        /// </summary>
        private ICsValidationResult _Selected_CsDeviceCsValidationResultId_CsValidationResult;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsValidationResult Selected_CsDeviceCsValidationResultId_CsValidationResult { get => _Selected_CsDeviceCsValidationResultId_CsValidationResult as CsValidationResult; set => _Selected_CsDeviceCsValidationResultId_CsValidationResult = value; }
        /// <summary>
        /// Cache for the linked user. The property returns null until
        /// Selected_RegistrationCsUserId_CsUserAsync or the setter has stored a CsUser.
        /// </summary>
        private ICsUser _Selected_RegistrationCsUserId_CsUser;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUser Selected_RegistrationCsUserId_CsUser { get => _Selected_RegistrationCsUserId_CsUser as CsUser; set => _Selected_RegistrationCsUserId_CsUser = value; }
        #endregion

        /// <summary>
        /// Returns RegistrationMessage as the display name without awaiting anything, so the
        /// returned task is already complete.
        /// </summary>
        public override async Task<String> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            #region Handle trivial case

            return RegistrationMessage;

            #endregion
        }

        /// <summary>
        /// The parent is checked before the base call, so a null parent throws before any base
        /// defaults are applied. Base defaults run first and the parent link is set afterwards, so
        /// CsUserRegistrationRequestId ends up holding the parent's Id whatever the base assigned.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            #region Sole override for this model class!

            if (parentCsModel == null)
            {
                throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be specified for this class!");
            }
            // First apply any Defaults from the base class!
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);
            // Type-pattern switch. Only a CsUserRegistrationRequest parent can reach the
            // assignment; a parent of any other type goes to default and throws.
            switch (parentCsModel)
            {
                // Handle the 'expected' parent model class(es)!
                case CsUserRegistrationRequest csUserRegistrationRequest:
                    // A parent whose Id equals Guid.Empty throws, so this method never sets the
                    // link to Guid.Empty.
                    if (!csUserRegistrationRequest.Id.Equals(Guid.Empty))
                    {
                        CsUserRegistrationRequestId = csUserRegistrationRequest.Id;
                        // The break sits inside the if because the else branch always throws and
                        // never leaves the switch normally.
                        break;
                    }
                    else
                    {
                        throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsUserRegistrationResponse for this class!");
                    }
                // Reached for every parent that is not a CsUserRegistrationRequest.
                default:
                    throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsUserRegistrationResponse for this class!");
            }

            #endregion
        }

        // Class-level constants or statics
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.App;

        #region Public access to properties (that are transferred to the csmodel_definition.xml file)

        /// <summary>
        /// Each setter passes its backing field by ref to the inherited SetProperty, so writes go
        /// through the base class rather than straight to the field.
        /// </summary>
        public Guid CsUserRegistrationRequestId {
            get => _CsUserRegistrationRequestId;
            set => SetProperty(ref _CsUserRegistrationRequestId, value);
        }
        public Guid CsDeviceCsValidationResultId {
            get => _CsDeviceCsValidationResultId;
            set => SetProperty(ref _CsDeviceCsValidationResultId, value);
        }
        public Guid RegistrationCsUserId {
            get => _RegistrationCsUserId;
            set => SetProperty(ref _RegistrationCsUserId, value);
        }
        public bool IsRegistrationSuccessful {
            get => _IsRegistrationSuccessful;
            set => SetProperty(ref _IsRegistrationSuccessful, value);
        }
        public String RegistrationMessage {
            get => _RegistrationMessage;
            set => SetProperty(ref _RegistrationMessage, value);
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base constructor. The link Ids start at Guid.Empty, the flag at
        /// false and the message at null until a fill or apply method sets them.
        /// </summary>
        public CsUserRegistrationResponse() : base()
        {
            #region Trivial Ctor

            #endregion
        }

        /// <summary>
        /// Chooses the database by runtime type. An instance whose type also implements
        /// ICsDeviceDataSyncRecord returns its own TargetCsDatabaseEnum; any other instance returns
        /// CsDatabaseEnum.App from the static default.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            switch (this)
            {
                case ICsDeviceDataSyncRecord csDataSyncRecord:
                    // If 'this' is ALSO ICsDeviceDataSyncRecord, then return its CsDatabaseEnum...
                    return csDataSyncRecord.TargetCsDatabaseEnum;
                default:
                    // Otherwise, 'this' is NOT ICsDeviceDataSyncRecord, therefore return the 'standard' value...
                    return CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        #region Selected Model properties

        /// <summary>
        /// Hands the helper the current cached object, CsUserRegistrationRequestId and the request
        /// class's default database. Whatever the helper returns replaces the cache and is also
        /// returned. The explicit cast to the interface throws if the helper returns an object that
        /// does not implement it.
        /// </summary>
        public async Task<ICsUserRegistrationRequest> Selected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            #region Handle One-to-One (using the Id) Model

            _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest = (ICsUserRegistrationRequest)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUserRegistrationRequest>(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest, CsUserRegistrationRequestId);
            return _Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest;
            #endregion
        }
        /// <summary>
        /// Same steps for the validation result, looked up in CsValidationResult's default database
        /// by CsDeviceCsValidationResultId.
        /// </summary>
        public async Task<ICsValidationResult> Selected_CsDeviceCsValidationResultId_CsValidationResultAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            #region Handle One-to-One (using the Id) Model

            _Selected_CsDeviceCsValidationResultId_CsValidationResult = (ICsValidationResult)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsValidationResult>(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsDeviceCsValidationResultId_CsValidationResult, CsDeviceCsValidationResultId);
            return _Selected_CsDeviceCsValidationResultId_CsValidationResult;
            #endregion
        }
        /// <summary>
        /// Same steps for the user, using CsUser's default database and RegistrationCsUserId. Its
        /// result is what Selected_RegistrationCsUserId_CsUser returns afterwards.
        /// </summary>
        public async Task<ICsUser> Selected_RegistrationCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            #region Handle One-to-One (using the Id) Model

            _Selected_RegistrationCsUserId_CsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_RegistrationCsUserId_CsUser, RegistrationCsUserId);
            return _Selected_RegistrationCsUserId_CsUser;
            #endregion
        }
        #endregion

        /// <summary>
        /// Reads one imported row into this model in three steps. It picks typed values out of the
        /// row's fields, resolves the four codes to Ids, then assigns every property and reports
        /// the change.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            #region Populate

            #region Define local variables

            // These are the values kept for fields the row lacks. A row without
            // IsRegistrationSuccessful leaves false, one without the timestamps leaves
            // DateTime.MinValue, and one without PersistenceCsDatabaseEnum leaves
            // CsDatabaseEnum.Empty.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId = Guid.Empty;
            String localCsUserRegistrationRequestCode = String.Empty;
            Guid localCsUserRegistrationRequestId = Guid.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsDeviceCsValidationResultCode = String.Empty;
            Guid localCsDeviceCsValidationResultId = Guid.Empty;
            String localRegistrationCsUserCode = String.Empty;
            Guid localRegistrationCsUserId = Guid.Empty;
            bool localIsRegistrationSuccessful = false;
            String localRegistrationMessage = String.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion
            #region Process CsDataImportTableRow

            // Field names are matched exactly. A name with no case is skipped, and if a name
            // appears twice the later field wins, because each match overwrites the local.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The type name string selects the conversion inside GetValueTyped, and
                        // the cast unboxes its result, so the named type and the cast must agree.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid");
                        break;
                    case "Code":
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "CsUserRegistrationRequestCode":
                        localCsUserRegistrationRequestCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // Converted with the type name CsDatabaseEnum and then cast to the enum,
                        // so the field must yield a value of that enum type.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum");
                        break;
                    case "CsDeviceCsValidationResultCode":
                        localCsDeviceCsValidationResultCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "RegistrationCsUserCode":
                        localRegistrationCsUserCode = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "IsRegistrationSuccessful":
                        localIsRegistrationSuccessful = (bool)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool");
                        break;
                    case "RegistrationMessage":
                        localRegistrationMessage = (String)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime");
                        break;
                }
            }
            // Now resolve any supplied Codes values AND perform any required (actual) foreign-key contraint validations...

            localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;

            // Lookups are skipped for a null or empty code. Any other code goes to
            // GetModelByCodeAsync, and the returned model's Id is read straight away. The lookups
            // run one after another in the order concept, request, validation result, user, so a
            // failure stops the later ones.
            localCsUserRegistrationRequestId = (String.IsNullOrEmpty(localCsUserRegistrationRequestCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsUserRegistrationRequestDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationRequestCode)).Id;

            localCsDeviceCsValidationResultId = (String.IsNullOrEmpty(localCsDeviceCsValidationResultCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsValidationResultDataManager.GetModelByCodeAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCsValidationResultCode)).Id;

            localRegistrationCsUserId = (String.IsNullOrEmpty(localRegistrationCsUserCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRegistrationCsUserCode)).Id;

            #endregion
            // Finally, set the properties on the new CsModel object...

            Id = localId;
            // Assignment starts only after every lookup has finished, so a lookup that throws
            // leaves all properties as they were. Every property is written, so a field missing
            // from the row overwrites the existing value with the default set above.
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsDeviceCsValidationResultId = localCsDeviceCsValidationResultId;
            RegistrationCsUserId = localRegistrationCsUserId;
            IsRegistrationSuccessful = localIsRegistrationSuccessful;
            RegistrationMessage = localRegistrationMessage;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Called once, after all properties hold their new values, so the helper is handed the
            // finished model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
            #endregion
        }

        /// <summary>
        /// Same three steps as the row import, but every value arrives as a string parameter. Each
        /// string parameter defaults to empty and is converted whether or not the caller passed it,
        /// so GetValueTyped decides what an omitted argument becomes.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String CsUserRegistrationRequestCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String CsDeviceCsValidationResultCodeAsString = "", String RegistrationCsUserCodeAsString = "", String IsRegistrationSuccessfulAsString = "", String RegistrationMessageAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = "")
        {
            #region Populate

            #region Define appropriately-typed local variables

            // The conversions and lookups below overwrite every one of these. The initial values
            // only give each local a definite value before that.
            Guid localId = Guid.Empty;
            String localCode = String.Empty;
            String localIntegrationCode = String.Empty;
            String localCsConceptCode = String.Empty;
            Guid localCsConceptId = Guid.Empty;
            String localCsUserRegistrationRequestCode = String.Empty;
            Guid localCsUserRegistrationRequestId = Guid.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsDeviceCsValidationResultCode = String.Empty;
            Guid localCsDeviceCsValidationResultId = Guid.Empty;
            String localRegistrationCsUserCode = String.Empty;
            Guid localRegistrationCsUserId = Guid.Empty;
            bool localIsRegistrationSuccessful = false;
            String localRegistrationMessage = String.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            #endregion
            #region Transform supplied string properties to required .NET types

            // The type name picks the helper's conversion for each string; with
            // throwErrorOnMissingType: true an unknown name throws. The unboxing casts need that
            // exact type back.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "Guid", fieldValueAsString: IdAsString);
            localCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CodeAsString);
            localIntegrationCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsConceptCodeAsString);
            localCsUserRegistrationRequestCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsUserRegistrationRequestCodeAsString);
            // Uses the same conversion by type name as the row import uses for
            // PersistenceCsDatabaseEnum; the cast needs a CsDatabaseEnum back.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "CsDatabaseEnum", fieldValueAsString: PersistenceCsDatabaseEnumAsString);
            localCsDeviceCsValidationResultCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: CsDeviceCsValidationResultCodeAsString);
            localRegistrationCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: RegistrationCsUserCodeAsString);
            localIsRegistrationSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "bool", fieldValueAsString: IsRegistrationSuccessfulAsString);
            localRegistrationMessage = (String)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "string", fieldValueAsString: RegistrationMessageAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, throwErrorOnMissingType: true, fieldDataTypeAsString: "DateTime", fieldValueAsString: LastModifiedDateTimeUTCAsString);
            // Now resolve any supplied Codes values AND perform any required (actual) foreign-key contraint validations...

            localCsConceptId = (String.IsNullOrEmpty(localCsConceptCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;

            // The same rule as the row import applies. An empty code string skips the lookup.
            localCsUserRegistrationRequestId = (String.IsNullOrEmpty(localCsUserRegistrationRequestCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsUserRegistrationRequestDataManager.GetModelByCodeAsync(csContext, CsUserRegistrationRequest.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserRegistrationRequestCode)).Id;

            // The lookups run only after all strings have been converted, so a conversion that
            // throws stops the method before any data manager is called.
            localCsDeviceCsValidationResultId = (String.IsNullOrEmpty(localCsDeviceCsValidationResultCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsValidationResultDataManager.GetModelByCodeAsync(csContext, CsValidationResult.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCsValidationResultCode)).Id;

            localRegistrationCsUserId = (String.IsNullOrEmpty(localRegistrationCsUserCode)) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRegistrationCsUserCode)).Id;

            #endregion
            #region Set CsModel properties to appropriately-typed local variables

            // As in the row import, nothing is assigned until all conversions and lookups have
            // succeeded, and every property is overwritten.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            CsDeviceCsValidationResultId = localCsDeviceCsValidationResultId;
            RegistrationCsUserId = localRegistrationCsUserId;
            IsRegistrationSuccessful = localIsRegistrationSuccessful;
            RegistrationMessage = localRegistrationMessage;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            #endregion
            // Reports the change once, after the last property is set.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
            #endregion
        }
    }
}
