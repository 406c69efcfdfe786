/*
 * Manages user registration response records: it creates them, fills them from typed arguments,
 * raw strings or import-table rows, adds or updates them, loads their related records and
 * validates them. Every operation goes through CastCsActionManagerT, the injected action manager
 * seen through its response-specific interface, so creating, defaulting, marking modification and
 * persisting are done by that manager while this class sets the order of the steps. The
 * add-or-update paths choose between a new and an existing record by an IsNew flag or a lookup on
 * Code, write all fields, call IndicateModificationAsync and only then add or update. Related
 * records are linked by Guid, and incoming codes become those Guids through short-lived per-type
 * action managers that are disposed right after each lookup.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Types;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Exceptions;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Specializes the shared base for CsUserRegistrationResponse and declares no fields of its
    /// own, so the only state it works with is the manager handed to the constructor and the models
    /// passed into each call.
    /// </summary>
    public class CsUserRegistrationResponseCsActionManagerTShared : CsActionManagerTSharedBase<CsUserRegistrationResponse>
    {
        #region Common Methods and Properties

        /// <summary>
        /// Runs the base defaults, then checks the model, then links it to a parent request if one
        /// is given; nothing is saved here.
        /// </summary>
        public override async Task ApplyDefaultsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, string code = null, ICsModel parentCsModel = null, DateTime? utcNow = null)
        {
            // The base step runs before the type check, so its defaults are already applied to the
            // model even when this method then throws.
            await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

            var csUserRegistrationResponse = csModel as CsUserRegistrationResponse;
            // The null-conditional call yields null for a model of another type, and null != true
            // holds, so a failed cast and a model whose IsIdNotEmpty is not true both throw the
            // same CsBreakoutException; the model must therefore already have an Id when it gets
            // here.
            if (csUserRegistrationResponse?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException("csModel is not of type CsUserRegistrationResponse!");
            }

            // A parent that is not a CsUserRegistrationRequest, or whose Id is empty, leaves
            // CsUserRegistrationRequestId as it was.
            var parentCsUserRegistrationRequest = parentCsModel as CsUserRegistrationRequest;
            if (parentCsUserRegistrationRequest?.IsIdNotEmpty() == true)
            {
                // A valid parent overwrites whatever request Id the model held, including one set
                // by a caller beforehand.
                csUserRegistrationResponse.CsUserRegistrationRequestId = parentCsUserRegistrationRequest.Id;
            }
        }

        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // The record's Id is its list label; the direct cast throws InvalidCastException for
            // any other model type instead of returning null.
            return Task.FromResult(((CsUserRegistrationResponse)csModel).Id.ToString());
        }

        #endregion

        /// <summary>
        /// Re-casts the inherited CsActionManager on every access; if the manager given to the
        /// constructor lacks the response interface, the InvalidCastException surfaces at first use
        /// rather than at construction.
        /// </summary>
        protected ICsUserRegistrationResponseCsActionManagerT CastCsActionManagerT => (ICsUserRegistrationResponseCsActionManagerT)CsActionManager;

        public CsUserRegistrationResponseCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {
        }

        /// <summary>
        /// Builds an unsaved response from typed values in a fixed order: bare model, explicit
        /// fields, defaults, modification mark. Neither AddModelAsync nor UpdateModelAsync is
        /// called here.
        /// </summary>
        public async Task<CsUserRegistrationResponse> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsUserRegistrationRequestId, Guid CsDeviceCsValidationResultId, Guid RegistrationCsUserId, bool IsRegistrationSuccessful, string RegistrationMessage, CsLongString Code = null, CsLongString IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null)
        {
            // Id and Code go to the factory instead of being assigned afterwards, so the factory
            // decides what a null Id or Code becomes.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            csModel.CsUserRegistrationRequestId = CsUserRegistrationRequestId;
            csModel.CsDeviceCsValidationResultId = CsDeviceCsValidationResultId;
            csModel.RegistrationCsUserId = RegistrationCsUserId;
            csModel.IsRegistrationSuccessful = IsRegistrationSuccessful;
            csModel.RegistrationMessage = RegistrationMessage;
            // Optional arguments left null fall back to empty values: CsLongString.Empty,
            // Guid.Empty, the enum's zero value and DateTime.MinValue.
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;

            // Defaults run after the explicit assignments and receive the parent, so any field
            // they set replaces the argument assigned above.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            
            // Called last, so whatever it changes on the model is not overwritten by the earlier
            // steps.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Adds or updates a response from raw strings. The strings are converted by
        /// PopulateFromStringValuesAsync; IsNewAsString decides between insert and update, and
        /// related codes are resolved inside the populate call.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow,
            string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsUserRegistrationRequestCodeAsString = "", string CsConceptCodeAsString = "", 
            string PersistenceCsDatabaseEnumAsString = "", string CsDeviceCsValidationResultCodeAsString = "", string RegistrationCsUserCodeAsString = "", string IsRegistrationSuccessfulAsString = "", 
            string RegistrationMessageAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated.
            // The Guid constructor throws a FormatException on malformed text.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code stays a plain string and serves both as the lookup key and as the value written
            // back to the record.
            string Code = CodeAsString;

            ICsUserRegistrationResponse csModel = null;
            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
            // FormatException for other text such as "1" or "yes".
            var isNewAsBool = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?)null;
            var isNew = isNewAsBool ?? true;
            // Only a blank IsNewAsString leads to a lookup. Example: a blank flag and no stored
            // record with Code "R1" gives isNew true and an insert; "true" skips the lookup and
            // always inserts, even when "R1" already exists.
            if (isNewAsBool == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A lookup result whose Id is Guid.Empty counts as no record, so a fresh model is
                // built below and added rather than updated.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }
            if (isNew == true)
            {
                // The new model replaces anything the lookup found and is built with the parsed Id
                // and the Code.
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                // Reached only for an explicit false flag, since the blank case already looked the
                // record up by Code.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            // The string values overwrite every field but Id, which the model keeps, on both new
            // and existing records. An empty string for a field is still converted and assigned.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsUserRegistrationRequestCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsDeviceCsValidationResultCodeAsString, RegistrationCsUserCodeAsString, IsRegistrationSuccessfulAsString, RegistrationMessageAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Runs after the string values are written, so its changes are the last ones before
            // saving.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                // The flag is inverted: createCsDeviceDataRecords true becomes
                // DisableCreateDataAddModel false.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // IsNew is cleared only after AddModelAsync completes, so an exception from the
                // add leaves the model still marked new.
                csModel.IsNew = false;
            }
            else
            {
                // An update uses the same inverted flag, mapped to DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            // Returns the instance that was saved, with IsNew false after an insert.
            return csModel;
        }

        /// <summary>
        /// Typed counterpart of the string path: values arrive typed, but related records still
        /// arrive as codes and are resolved to Ids here rather than by a populate call.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string CsUserRegistrationRequestCode, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string CsDeviceCsValidationResultCode, string RegistrationCsUserCode, bool IsRegistrationSuccessful, string RegistrationMessage, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsUserRegistrationResponse csModel = null;
            // A null IsNew triggers the lookup by Code. An explicit value is trusted as given,
            // and false loads the existing record by Code.
            bool isNew = IsNew ?? true;
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
                // A lookup result whose Id is Guid.Empty is treated like a missing record, so
                // isNew becomes true.
                isNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if (isNew == true)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserRegistrationResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code);
            }

            // Each related code is resolved through its own temporary action manager from
            // CsModelHelper, disposed by the using block once the Id is known. The lookups run for
            // inserts and updates alike and before any field is written, so an exception in one
            // leaves an existing record's fields untouched.
            var localCsUserRegistrationRequestId = Guid.Empty;
            using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
            {
                localCsUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT, CsCodes.CsUserRegistrationRequest.ToString(), CsUserRegistrationRequestCode);
            }

            // The concept, validation result and user codes follow the same pattern, one after
            // another, each passing its type's CsCodes name with the code.
            var localCsConceptId = Guid.Empty;
            using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }

            var localCsDeviceCsValidationResultId = Guid.Empty;
            using (var localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(CastCsActionManagerT))
            {
                localCsDeviceCsValidationResultId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT, CsCodes.CsValidationResult.ToString(), CsDeviceCsValidationResultCode);
            }

            var localRegistrationCsUserId = Guid.Empty;
            using (var localRegistrationCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                localRegistrationCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRegistrationCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), RegistrationCsUserCode);
            }

            // Every field but the Id of an existing record is overwritten, including audit
            // timestamps, with the values supplied by the caller. IndicateModificationAsync runs
            // afterwards, so any change it makes to these values is applied after them.
            if (isNew) csModel.Id = Id;
            // Code and IntegrationCode are stored as given, so a null CsLongString argument is
            // stored as null, not as CsLongString.Empty as in GetNewTAsync.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            // The resolved Ids replace the model's links; what an unknown or empty code turns into
            // is decided by GetRelatedIdFromCodeAsync.
            csModel.CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
            csModel.CsConceptId = localCsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsDeviceCsValidationResultId = localCsDeviceCsValidationResultId;
            csModel.RegistrationCsUserId = localRegistrationCsUserId;
            csModel.IsRegistrationSuccessful = IsRegistrationSuccessful;
            csModel.RegistrationMessage = RegistrationMessage;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;

            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if (isNew == true)
            {
                // Same insert step as the string path: inverted flag, then IsNew cleared only once
                // the add has completed.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // An existing record is updated in place with the flag mapped to
                // DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        #region Populate From Perculated Values

        /// <summary>
        /// Fills a model from one import-table row: each known column is converted with
        /// GetValueTyped and a type name, related codes become Ids, then every field including Id
        /// is written and the modification mark applied. Nothing is saved.
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // Every local starts empty, so a column missing from the row clears that field on the
            // model instead of keeping its old value; for example, a row without
            // RegistrationMessage leaves the message as string.Empty.
            var localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsUserRegistrationRequestCode = string.Empty;
            string localCsConceptCode = string.Empty;
            // A missing PersistenceCsDatabaseEnum column leaves CsDatabaseEnum.Empty.
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsDeviceCsValidationResultCode = string.Empty;
            string localRegistrationCsUserCode = string.Empty;
            bool localIsRegistrationSuccessful = false;
            string localRegistrationMessage = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The model must implement ICsUserRegistrationResponse; with as, any other type gives
            // null, which surfaces only at the assignments after all conversions and lookups.
            var populateCsUserRegistrationResponse = csModel as ICsUserRegistrationResponse;
            // Columns are read in row order; a name that appears twice is converted twice and the
            // later value wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // A C# string switch compares ordinally and case-sensitively, so a column named
                // "code" does not match "Code".
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The converted value is unboxed with a direct cast, so a result of
                        // another runtime type throws InvalidCastException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        // Code is needed before the related-Id step below, which compares it with
                        // CsCodes.CsConcept; without a Code column, CsLongString.Empty is
                        // compared.
                        localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsUserRegistrationRequestCode":
                        localCsUserRegistrationRequestCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsDeviceCsValidationResultCode":
                        localCsDeviceCsValidationResultCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "RegistrationCsUserCode":
                        localRegistrationCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsRegistrationSuccessful":
                        // bool and DateTime are unboxed directly, so a null result from
                        // GetValueTyped throws NullReferenceException instead of falling back to
                        // the initial value.
                        localIsRegistrationSuccessful = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "RegistrationMessage":
                        localRegistrationMessage = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    default:
                        // Unrecognised columns are skipped; continue moves to the next field just
                        // as break would here.
                        continue;
                }
            }

            // A related Id takes the row's own Id only when both the row's Code and the runtime
            // type name of CastCsActionManagerT.DefaultInstance equal CsCodes.CsConcept; otherwise
            // the code from the row is resolved through a temporary manager for the related type.
            // The same test repeats for each of the four links.
            var localCsUserRegistrationRequestId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsUserRegistrationRequestId = localId;
            }
            else
            {
                using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
                {
                    // A code left empty by a missing column is still passed to the lookup, and the
                    // resulting Id is whatever GetRelatedIdFromCodeAsync returns for it.
                    localCsUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT, CsCodes.CsUserRegistrationRequest.ToString(), localCsUserRegistrationRequestCode);
                }
            }

            var localCsConceptId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceCsValidationResultId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsDeviceCsValidationResultId = localId;
            }
            else
            {
                using (var localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceCsValidationResultId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT, CsCodes.CsValidationResult.ToString(), localCsDeviceCsValidationResultCode);
                }
            }

            var localRegistrationCsUserId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localRegistrationCsUserId = localId;
            }
            else
            {
                using (var localRegistrationCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localRegistrationCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRegistrationCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localRegistrationCsUserCode);
                }
            }

            // Unlike the add-or-update paths, Id is overwritten too, so a row without an Id column
            // gives the model Guid.Empty.
            populateCsUserRegistrationResponse.Id = localId;
            populateCsUserRegistrationResponse.Code = localCode;
            populateCsUserRegistrationResponse.IntegrationCode = localIntegrationCode;
            populateCsUserRegistrationResponse.CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
            populateCsUserRegistrationResponse.CsConceptId = localCsConceptId;
            populateCsUserRegistrationResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserRegistrationResponse.CsDeviceCsValidationResultId = localCsDeviceCsValidationResultId;
            populateCsUserRegistrationResponse.RegistrationCsUserId = localRegistrationCsUserId;
            populateCsUserRegistrationResponse.IsRegistrationSuccessful = localIsRegistrationSuccessful;
            populateCsUserRegistrationResponse.RegistrationMessage = localRegistrationMessage;
            populateCsUserRegistrationResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserRegistrationResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Called after all fields are written, so its changes come last.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserRegistrationResponse, utcNow);
        }

        /// <summary>
        /// Same flow as the import-row method, but each value comes from its own argument. All
        /// twelve conversions and the four related lookups run before any field is assigned, so if
        /// one of them throws, the model is still unchanged.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow,
            string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsUserRegistrationRequestCodeAsString = "", string CsConceptCodeAsString = "", 
            string PersistenceCsDatabaseEnumAsString = "", string CsDeviceCsValidationResultCodeAsString = "", string RegistrationCsUserCodeAsString = "", string IsRegistrationSuccessfulAsString = "", 
            string RegistrationMessageAsString = "", string CreationDateTimeUtcAsString = "", string LastModifiedDateTimeUtcAsString = "", string IsNewAsString = "")
        {
            // These initial values are all replaced by the conversions below.
            var localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            string localCsUserRegistrationRequestCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localCsDeviceCsValidationResultCode = string.Empty;
            string localRegistrationCsUserCode = string.Empty;
            bool localIsRegistrationSuccessful = false;
            string localRegistrationMessage = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            var populateCsUserRegistrationResponse = csModel as ICsUserRegistrationResponse;
            // IdAsString becomes the model's Id; AddOrUpdateByStringParametersAsync passes the
            // model's own Id here.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsUserRegistrationRequestCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserRegistrationRequestCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsDeviceCsValidationResultCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCsValidationResultCodeAsString);
            localRegistrationCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RegistrationCsUserCodeAsString);
            // The direct casts need GetValueTyped to return a boxed bool or DateTime, not null,
            // for every input including "".
            localIsRegistrationSuccessful = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRegistrationSuccessfulAsString);
            localRegistrationMessage = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RegistrationMessageAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            // Same CsCodes.CsConcept test as in the import-row method chooses between the
            // converted Id and a lookup by code, repeated for all four links.
            var localCsUserRegistrationRequestId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsUserRegistrationRequestId = localId;
            }
            else
            {
                using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManagerT, CsCodes.CsUserRegistrationRequest.ToString(), localCsUserRegistrationRequestCode);
                }
            }

            var localCsConceptId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsConceptId = localId;
            }
            else
            {
                using (var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }

            var localCsDeviceCsValidationResultId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localCsDeviceCsValidationResultId = localId;
            }
            else
            {
                using (var localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceCsValidationResultId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDeviceCsValidationResultIdCsValidationResultCsActionManagerT, CsCodes.CsValidationResult.ToString(), localCsDeviceCsValidationResultCode);
                }
            }

            var localRegistrationCsUserId = Guid.Empty;
            if (
                (localCode.Value.Equals(CsCodes.CsConcept)) && 
                (CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            )
            {
                localRegistrationCsUserId = localId;
            }
            else
            {
                using (var localRegistrationCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localRegistrationCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localRegistrationCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localRegistrationCsUserCode);
                }
            }

            // Id is overwritten with the converted IdAsString, so a different Id here changes the
            // model's identity.
            populateCsUserRegistrationResponse.Id = localId;
            populateCsUserRegistrationResponse.Code = localCode;
            populateCsUserRegistrationResponse.IntegrationCode = localIntegrationCode;
            populateCsUserRegistrationResponse.CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
            populateCsUserRegistrationResponse.CsConceptId = localCsConceptId;
            populateCsUserRegistrationResponse.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserRegistrationResponse.CsDeviceCsValidationResultId = localCsDeviceCsValidationResultId;
            populateCsUserRegistrationResponse.RegistrationCsUserId = localRegistrationCsUserId;
            populateCsUserRegistrationResponse.IsRegistrationSuccessful = localIsRegistrationSuccessful;
            populateCsUserRegistrationResponse.RegistrationMessage = localRegistrationMessage;
            populateCsUserRegistrationResponse.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserRegistrationResponse.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

            // Runs after all assignments, matching the import-row method.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserRegistrationResponse, utcNow);
        }

        #endregion

        #region Update Selected Values Methods

        /// <summary>
        /// Updates all Selected_ objects associated with the CsModelT instance.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The four loads run one after another in this fixed order, each awaited; the direct
            // cast throws InvalidCastException for a model of another type.
            await UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(csContext, (ICsUserRegistrationResponse)csModel);
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUserRegistrationResponse)csModel);
            await UpdateAndGetSelected_CsDeviceCsValidationResultId_CsValidationResultAsync(csContext, (ICsUserRegistrationResponse)csModel);
            await UpdateAndGetSelected_RegistrationCsUserId_CsUserAsync(csContext, (ICsUserRegistrationResponse)csModel);
        }

        /// <summary>
        /// Updates the Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest object associated with the CsModelT instance.
        /// </summary>
        /// <returns>The updated Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest.</returns>
        public async Task<CsUserRegistrationRequest> UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT)
        {
            // The temporary manager is disposed when the using block exits, which is after the
            // awaited load has completed; the loaded instance is both stored on the model and
            // returned.
            using (var genericCsUserRegistrationRequestCsActionManagerT = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest = await genericCsUserRegistrationRequestCsActionManagerT.GetModelTAsync(csContext, csModelT.CsUserRegistrationRequestId);
                return csModelT.Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest;
            }
        }

        /// <summary>
        /// Updates the Selected_CsConceptId_CsConcept object associated with the CsModelT instance.
        /// </summary>
        /// <returns>The updated Selected_CsConceptId_CsConcept.</returns>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT)
        {
            // Same load, store and return pattern, keyed by CsConceptId, the one link
            // ValidateAspectsAsync does not require, so it may be Guid.Empty here.
            using (var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Updates the Selected_CsDeviceCsValidationResultId_CsValidationResult object associated with the CsModelT instance.
        /// </summary>
        /// <returns>The updated Selected_CsDeviceCsValidationResultId_CsValidationResult.</returns>
        public async Task<CsValidationResult> UpdateAndGetSelected_CsDeviceCsValidationResultId_CsValidationResultAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT)
        {
            // Same pattern, keyed by CsDeviceCsValidationResultId and loaded through a
            // CsValidationResult manager.
            using (var genericCsValidationResultCsActionManagerT = csContext.CsModelHelper.GetNewCsValidationResultCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceCsValidationResultId_CsValidationResult = await genericCsValidationResultCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceCsValidationResultId);
                return csModelT.Selected_CsDeviceCsValidationResultId_CsValidationResult;
            }
        }

        /// <summary>
        /// Updates the Selected_RegistrationCsUserId_CsUser object associated with the CsModelT instance.
        /// </summary>
        /// <returns>The updated Selected_RegistrationCsUserId_CsUser.</returns>
        public async Task<CsUser> UpdateAndGetSelected_RegistrationCsUserId_CsUserAsync(ICsContext csContext, ICsUserRegistrationResponse csModelT)
        {
            // Same pattern, keyed by RegistrationCsUserId and loaded through a CsUser manager.
            using (var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_RegistrationCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.RegistrationCsUserId);
                return csModelT.Selected_RegistrationCsUserId_CsUser;
            }
        }

        #endregion
                
        #region Validate Aspects

        /// <summary>
        /// Runs the base validation first and adds this type's checks only when it passed; the
        /// first failing check sets the message, clears ResultIsSuccessful and returns, so only one
        /// failure is reported. The object returned by the base call is the one returned in every
        /// path.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful == true)
            {
                // Direct cast: a model of another type throws InvalidCastException once the base
                // checks pass.
                var castCsModel = (CsUserRegistrationResponse)csModel;

                // Presence checks come first: a null RegistrationMessage counts as empty, then the
                // three required links must not be Guid.Empty. CsConceptId is not checked.
                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    ((castCsModel.RegistrationMessage ?? string.Empty).Equals(string.Empty))
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationMessage Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsUserRegistrationRequestId.Equals(Guid.Empty))
                )
                {
                    csValidationResult.ResultMessage = $"CsUserRegistrationRequestId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsDeviceCsValidationResultId.Equals(Guid.Empty))
                )
                {
                    csValidationResult.ResultMessage = $"CsDeviceCsValidationResultId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.RegistrationCsUserId.Equals(Guid.Empty))
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationCsUserId Not Specified!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                // Length bounds on the message follow, with null measured as the empty string.
                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    ((castCsModel.RegistrationMessage ?? string.Empty).ToString().Length < 1)
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationMessage Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                // The maximum is inclusive: a 255-character message passes, 256 characters fail.
                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    ((castCsModel.RegistrationMessage ?? string.Empty).ToString().Length > 255)
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationMessage exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                // A Guid's default ToString is 32 hex digits and four hyphens, 36 characters, so
                // every Id falls within these bounds of 1 to 36.
                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsUserRegistrationRequestId.ToString().Length < 1)
                )
                {
                    csValidationResult.ResultMessage = $"CsUserRegistrationRequestId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsUserRegistrationRequestId.ToString().Length > 36)
                )
                {
                    csValidationResult.ResultMessage = $"CsUserRegistrationRequestId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsDeviceCsValidationResultId.ToString().Length < 1)
                )
                {
                    csValidationResult.ResultMessage = $"CsDeviceCsValidationResultId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.CsDeviceCsValidationResultId.ToString().Length > 36)
                )
                {
                    csValidationResult.ResultMessage = $"CsDeviceCsValidationResultId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.RegistrationCsUserId.ToString().Length < 1)
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationCsUserId Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.RegistrationCsUserId.ToString().Length > 36)
                )
                {
                    csValidationResult.ResultMessage = $"RegistrationCsUserId exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                // bool.ToString gives "True" (4 characters) or "False" (5), so both values fall
                // within the range of 1 to 5.
                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.IsRegistrationSuccessful.ToString().Length < 1)
                )
                {
                    csValidationResult.ResultMessage = $"IsRegistrationSuccessful Does not meet minimum number of characters!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }

                if (
                    (csValidationResult.ResultIsSuccessful == true) && 
                    (castCsModel.IsRegistrationSuccessful.ToString().Length > 5)
                )
                {
                    csValidationResult.ResultMessage = $"IsRegistrationSuccessful exceeds the maximum number of characters allowed!";
                    csValidationResult.ResultIsSuccessful = false;
                    return csValidationResult;
                }
            }

            // Reached either with the base's failed result, untouched, or after every check here
            // has passed.
            return csValidationResult;
        }

        #endregion
    }
}
