/*
 * Keeps the shared logic for a user-device record, which links a user Id and a device Id and
 * carries blocking details. It creates new records with defaults and adds or updates them from
 * typed values, from strings or from import-table rows. Codes for the concept, user, device and
 * blocking user are turned into Ids through short-lived action managers that the context's model
 * helper hands out. It also loads the related models onto the record and validates it. All work
 * goes through the action manager given to the constructor, cast to the user-device interface, so
 * that manager must implement it.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// Specializes the generic shared base for CsUserDevice. The only state is the action manager
    /// held by the base, which the CastCsActionManagerT property reads.
    /// </summary>
    public class CsUserDeviceCsActionManagerTShared : CsActionManagerTSharedBase<CsUserDevice>
    {
        /// <summary>
        /// Casts the model to CsUserDevice, so any other model type throws InvalidCastException,
        /// and hands it to UserCsDeviceNameAsync for the display text.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            CsUserDevice csUserDevice = (CsUserDevice)csModel;
            return await UserCsDeviceNameAsync(csContext, csUserDevice);
        }

        /// <summary>
        /// Builds the text as device name, comma, platform vendor name, space, platform name. For
        /// example, device "D1", vendor "V" and platform "P" give "D1, V P". The device and its
        /// platform must both resolve, because their properties are read without a null test.
        /// </summary>
        public async Task<string> UserCsDeviceNameAsync
        (
            ICsContext csContext,
            ICsUserDevice csUserDevice
        )
        {
            // Calls this manager's own lookup, which also stores the device on the record as
            // Selected_CsDeviceId_CsDevice before returning it.
            CsDevice csDevice = await CastCsActionManagerT.UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, csUserDevice);
            // The device manager is created from this manager and disposed when the using block
            // ends, so it lives only for the platform lookup.
            using (ICsDeviceCsActionManagerT csDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                // Resolves the platform through the device manager, because the platform belongs
                // to the device rather than to the user-device record.
                CsDevicePlatform csDevicePlatform = await csDeviceCsActionManagerT.UpdateAndGetSelected_CsDevicePlatformId_CsDevicePlatformAsync(csContext, csDevice);
                return csDevice.DeviceName + ", " + csDevicePlatform.PlatformVendorName + " " + csDevicePlatform.PlatformName;
            }
        }

        /// <summary>
        /// Re-casts the base's action manager on every access and caches nothing, so a manager that
        /// does not implement ICsUserDeviceCsActionManagerT throws InvalidCastException at the
        /// first use.
        /// </summary>
        protected ICsUserDeviceCsActionManagerT CastCsActionManagerT
        {
            get
            {
                return (ICsUserDeviceCsActionManagerT)CsActionManager;
            }
        }

        /// <summary>
        /// Passes the manager straight to the base constructor; this class does no checks of its
        /// own.
        /// </summary>
        public CsUserDeviceCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }

        /// <summary>
        /// Creates an in-memory record; nothing is persisted here. The user Id, device Id and
        /// blocked flag are required. Each optional argument left null falls back to an empty
        /// value: Guid.Empty, CsLongString.Empty, String.Empty, DateTime.MinValue, or the enum's
        /// zero value.
        /// </summary>
        public async Task<CsUserDevice> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid CsUserId, Guid CsDeviceId, bool IsBlocked, CsLongString? Code = null, CsLongString? IntegrationCode = null, Guid? Id = null, Guid? CsConceptId = null, CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, String? BlockedReason = null, Guid? BlockedByCsUserId = null)
        {
            // The new model gets the type's default target database together with the caller's Id
            // and Code, before any field below is set.
            var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, id: Id, code: Code, utcNow: utcNow);
            csModel.CsUserId = CsUserId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.IsBlocked = IsBlocked;
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            // A null concept Id becomes Guid.Empty. The cast only unwraps the nullable, since the
            // null case has already been replaced.
            csModel.CsConceptId = (Guid)(CsConceptId != null ? CsConceptId : Guid.Empty);
            // GetValueOrDefault gives the enum's zero value when no database was passed.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum.GetValueOrDefault();
            csModel.CreationDateTimeUtc = (DateTime)(CreationDateTimeUtc != null ? CreationDateTimeUtc : DateTime.MinValue);
            csModel.LastModifiedDateTimeUtc = (DateTime)(LastModifiedDateTimeUtc != null ? LastModifiedDateTimeUtc : DateTime.MinValue);
            csModel.BlockedReason = BlockedReason ?? String.Empty;
            csModel.BlockedByCsUserId = (Guid)(BlockedByCsUserId != null ? BlockedByCsUserId : Guid.Empty);

            // Defaults are applied after the explicit fields. Any field that ApplyDefaultsAsync
            // sets therefore ends with its value, not the one assigned above.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // Modification is marked last, after the defaults, with the caller's utcNow.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            return csModel;
        }

        /// <summary>
        /// Adds or updates a record from text only. The record is new when IsNewAsString says so.
        /// When that string is blank, a lookup by Code decides: no match, or a match with
        /// Guid.Empty as Id, means new. For example, a blank IsNewAsString and a code that matches
        /// a stored record with a real Id lead to an update of that record.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String CsUserCodeAsString = "", String CsDeviceCodeAsString = "", String BlockedReasonAsString = "", String IsBlockedAsString = "", String BlockedByCsUserCodeAsString = "", String CreationDateTimeUtcAsString = "", String LastModifiedDateTimeUtcAsString = "", String IsNewAsString = "")
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record
            // keeps its own. Other text must be a well-formed Guid, or new Guid throws FormatException.
            Guid Id = String.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            String Code = CodeAsString;

            ICsUserDevice csModel = null;
            // Convert.ToBoolean accepts "true" or "false" in any letter case, with whitespace
            // around it. Any other text throws FormatException before any lookup is made.
            bool? IsNew = (!String.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null);
            if (IsNew == null)
            {
                // The record found here is reused in the update branch, so a blank IsNewAsString
                // costs one lookup, not two.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                IsNew = csModel == null || csModel.Id == Guid.Empty;
            }

            // When the caller states the record is new, no lookup is made, so an existing record
            // with the same code is not checked for at this point.
            if ((bool)IsNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, id: Id, code: Code, utcNow: utcNow);
            }
            else if (csModel == null)
            {
                // Reached only when the caller passed false. The code must then match a stored
                // record, because csModel.Id is read on the next call.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Every field but an existing record's Id is overwritten from the strings. Blank strings
            // go through the same typed conversion as filled ones.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, CsConceptCodeAsString, PersistenceCsDatabaseEnumAsString, CsUserCodeAsString, CsDeviceCodeAsString, BlockedReasonAsString, IsBlockedAsString, BlockedByCsUserCodeAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);
            // Marks the record as modified after all fields are populated and before it is saved.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            if ((bool)IsNew)
            {
                // The createCsDeviceDataRecords flag is inverted into the option that turns off
                // the extra data created on add. Passing false therefore sets
                // DisableCreateDataAddModel to true.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });
                // After a successful add, the in-memory model is flagged as no longer new.
                csModel.IsNew = false;
            }
            else
            {
                // Existing records go through the update path, with the same inverted flag now
                // applied to the change-data option.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            return csModel;
        }

        /// <summary>
        /// The typed version of the string upsert. It decides between new and existing records the
        /// same way. It takes codes for the concept, user, device and blocking user, and turns each
        /// into an Id before any field is written.
        /// </summary>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, String CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, String CsUserCode, String CsDeviceCode, String BlockedReason, Boolean IsBlocked, String BlockedByCsUserCode, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
        {
            ICsUserDevice csModel = null;
            // A null IsNew means "decide by looking up Code"; a value of true or false skips that
            // first lookup.
            if (IsNew == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                IsNew = csModel == null || csModel.Id == Guid.Empty;
            }

            if ((bool)IsNew)
            {
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, id: Id, code: Code, utcNow: utcNow);
            }
            else if (csModel == null)
            {
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            }

            // Each related Id starts as Guid.Empty, and only the lookup result replaces it.
            Guid CsConceptId = Guid.Empty;
            // Each lookup opens its own manager inside a using block, so every manager is disposed
            // before the next one is created.
            using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                // The type is named by the text of the CsCodes member, and the concept code is
                // passed as given.
                CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
            }
            Guid CsUserId = Guid.Empty;
            using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                CsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), CsUserCode);
            }
            Guid CsDeviceId = Guid.Empty;
            using (ICsDeviceCsActionManagerT csDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), CsDeviceCode);
            }
            Guid BlockedByCsUserId = Guid.Empty;
            // The blocking user is resolved with a second, separate user manager, although it is
            // the same kind of lookup as the owning user above.
            using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                BlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), BlockedByCsUserCode);
            }

            // Code is assigned even for an existing record, so the value passed in replaces what
            // the lookup found; only a new record takes the passed Id.
            if ((bool)IsNew) csModel.Id = Id;
            // All other fields, including both timestamps, are written exactly as passed, with no
            // fallback for default values.
            csModel.Code = Code;
            csModel.IntegrationCode = IntegrationCode;
            csModel.CsConceptId = CsConceptId;
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            csModel.CsUserId = CsUserId;
            csModel.CsDeviceId = CsDeviceId;
            csModel.BlockedReason = BlockedReason;
            csModel.IsBlocked = IsBlocked;
            csModel.BlockedByCsUserId = BlockedByCsUserId;
            csModel.CreationDateTimeUtc = CreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // Modification is marked only after every field is set, so it sees the final state of
            // the record.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

            // As in the string version, the inverted createCsDeviceDataRecords flag picks the
            // option, and a successful add clears IsNew.
            if ((bool)IsNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
                {
                    DisableCreateDataAddModel = !createCsDeviceDataRecords
                });
                csModel.IsNew = false;
            }
            else
            {
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
                {
                    DisableCreateDataChangeModel = !createCsDeviceDataRecords
                });
            }

            return csModel;
        }

        /// <summary>
        /// Fills an existing model from one import row. Each local starts at an empty value, and
        /// each field whose name matches a case below replaces it. Fields with other names are
        /// ignored. A name that appears twice keeps the value of the later field. Names are matched
        /// case-sensitively, so "id" does not match "Id".
        /// </summary>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            String localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsUserCode = string.Empty;
            String localCsDeviceCode = string.Empty;
            String localBlockedReason = string.Empty;
            Boolean localIsBlocked = false;
            String localBlockedByCsUserCode = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // The as-cast gives null for a model that is not an ICsUserDevice. The model must be
            // one, since properties are assigned on the result later without a check.
            ICsUserDevice populateCsUserDevice = csModel as ICsUserDevice;
            for (int i = 0; i < csDataImportTableRow.Fields.Length; i++)
            {
                CsDataImportTableRowField field = csDataImportTableRow.Fields[i];
                switch (field.FieldNameAsString)
                {
                    case "Id":
                        // GetValueTyped is asked for the value converted to the named type. The
                        // cast that follows unboxes it, so the object returned must be exactly
                        // that type.
                        localId = (Guid)field.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        localCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, "CsLongString");
                        break;
                    case "CsConceptCode":
                        localCsConceptCode = (String)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                        break;
                    case "CsUserCode":
                        localCsUserCode = (String)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsDeviceCode":
                        localCsDeviceCode = (String)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "BlockedReason":
                        localBlockedReason = (String)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsBlocked":
                        localIsBlocked = (Boolean)field.GetValueTyped(csContext, true, "bool");
                        break;
                    case "BlockedByCsUserCode":
                        localBlockedByCsUserCode = (String)field.GetValueTyped(csContext, true, "string");
                        break;
                    case "CreationDateTimeUtc":
                        localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUtc":
                        localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            // Related Ids are resolved only after the whole row has been read, because the branch
            // test below needs the row's final Code and Id.
            Guid localCsConceptId = Guid.Empty;
            // When the row's code value equals CsCodes.CsConcept and the default instance's type
            // name equals it as well, the row's own Id is used. Otherwise the concept code is
            // looked up through a concept manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localCsUserId = Guid.Empty;
            // Uses the same test as the concept branch. When it holds, the row's Id is also taken
            // as the user Id; otherwise the user code is resolved.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), localCsUserCode);
                }
            }
            Guid localCsDeviceId = Guid.Empty;
            // Same test again for the device. When it fails, the device code is resolved through a
            // device manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT csDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }
            Guid localBlockedByCsUserId = Guid.Empty;
            // Same test once more, now for the blocking user, which is resolved through its own
            // user manager.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localBlockedByCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localBlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), localBlockedByCsUserCode);
                }
            }
            // Every property is overwritten, including Id. A row without an Id field therefore
            // sets Guid.Empty, and a missing timestamp sets DateTime.MinValue.
            populateCsUserDevice.Id = localId;
            populateCsUserDevice.Code = localCode;
            populateCsUserDevice.IntegrationCode = localIntegrationCode;
            populateCsUserDevice.CsConceptId = localCsConceptId;
            populateCsUserDevice.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserDevice.CsUserId = localCsUserId;
            populateCsUserDevice.CsDeviceId = localCsDeviceId;
            populateCsUserDevice.BlockedReason = localBlockedReason;
            populateCsUserDevice.IsBlocked = localIsBlocked;
            populateCsUserDevice.BlockedByCsUserId = localBlockedByCsUserId;
            populateCsUserDevice.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserDevice.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the record as modified after all assignments; nothing is persisted here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserDevice, utcNow);
        }

        /// <summary>
        /// Does the same work as the import-row method, but each value comes from a string
        /// parameter, not from a named row field. Every string is converted even when blank, so the
        /// conversion helper decides what an empty string becomes.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String CsUserCodeAsString = "", String CsDeviceCodeAsString = "", String BlockedReasonAsString = "", String IsBlockedAsString = "", String BlockedByCsUserCodeAsString = "", String CreationDateTimeUtcAsString = "", String LastModifiedDateTimeUtcAsString = "", String IsNewAsString = "")
        {
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            String localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            String localCsUserCode = string.Empty;
            String localCsDeviceCode = string.Empty;
            String localBlockedReason = string.Empty;
            Boolean localIsBlocked = false;
            String localBlockedByCsUserCode = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;

            // Same precondition as the import path: the model must be an ICsUserDevice, or the
            // assignments further down meet a null reference.
            ICsUserDevice populateCsUserDevice = csModel as ICsUserDevice;

            // All twelve conversions run before any related lookup. Each result is unboxed to the
            // type named in the call.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);
            localCsConceptCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
            localCsDeviceCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localBlockedReason = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedReasonAsString);
            localIsBlocked = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsBlockedAsString);
            localBlockedByCsUserCode = (String)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedByCsUserCodeAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

            // From here the code resolves related Ids exactly as the import-row method does: the
            // same four branches and the same condition for reusing the record's own Id.
            Guid localCsConceptId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT csConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), localCsUserCode);
                }
            }
            Guid localCsDeviceId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDeviceId = localId;
            }
            else
            {
                using (ICsDeviceCsActionManagerT csDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
                }
            }
            Guid localBlockedByCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localBlockedByCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT csUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localBlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, csUserCsActionManagerT, CsCodes.CsUser.ToString(), localBlockedByCsUserCode);
                }
            }
            // The converted Id replaces the model's Id. AddOrUpdateByStringParametersAsync passes
            // the model's current Id as text, so in that call the Id is carried over unchanged.
            populateCsUserDevice.Id = localId;
            populateCsUserDevice.Code = localCode;
            populateCsUserDevice.IntegrationCode = localIntegrationCode;
            populateCsUserDevice.CsConceptId = localCsConceptId;
            populateCsUserDevice.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsUserDevice.CsUserId = localCsUserId;
            populateCsUserDevice.CsDeviceId = localCsDeviceId;
            populateCsUserDevice.BlockedReason = localBlockedReason;
            populateCsUserDevice.IsBlocked = localIsBlocked;
            populateCsUserDevice.BlockedByCsUserId = localBlockedByCsUserId;
            populateCsUserDevice.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsUserDevice.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // Marks the record as modified once, after the full set of assignments.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUserDevice, utcNow);
        }

        /// <summary>
        /// Loads the four related models in sequence: concept, user, device, then blocking user.
        /// Each one is stored in its Selected_ property on the record, and the return values are
        /// discarded here.
        /// </summary>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUserDevice)csModel);
            await UpdateAndGetSelected_CsUserId_CsUserAsync(csContext, (ICsUserDevice)csModel);
            await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsUserDevice)csModel);
            await UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync(csContext, (ICsUserDevice)csModel);
        }

        /// <summary>
        /// Fetches the concept by the record's concept Id through a fresh concept manager and
        /// stores the result on the record before returning it. The nullable return type means a
        /// missing concept can come back as null.
        /// </summary>
        public async Task<CsConcept?> UpdateAndGetSelected_CsConceptId_CsConceptAsync
        (
            ICsContext csContext,
            ICsUserDevice csModelT
        )
        {
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }

        /// <summary>
        /// Same pattern for the owning user, keyed by CsUserId and stored in
        /// Selected_CsUserId_CsUser.
        /// </summary>
        public async Task<CsUser?> UpdateAndGetSelected_CsUserId_CsUserAsync
        (
            ICsContext csContext,
            ICsUserDevice csModelT
        )
        {
            using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.CsUserId, false);
                return csModelT.Selected_CsUserId_CsUser;
            }
        }

        /// <summary>
        /// Same pattern for the device. UserCsDeviceNameAsync uses this method to get the device
        /// whose name it prints.
        /// </summary>
        public async Task<CsDevice?> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync
        (
            ICsContext csContext,
            ICsUserDevice csModelT
        )
        {
            using (ICsDeviceCsActionManagerT genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId, false);
                return csModelT.Selected_CsDeviceId_CsDevice;
            }
        }

        /// <summary>
        /// Uses a user manager again, but keyed by BlockedByCsUserId, and stores the result in a
        /// separate property from the owning user.
        /// </summary>
        public async Task<CsUser?> UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync
        (
            ICsContext csContext,
            ICsUserDevice csModelT
        )
        {
            using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_BlockedByCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.BlockedByCsUserId, false);
                return csModelT.Selected_BlockedByCsUserId_CsUser;
            }
        }

        /// <summary>
        /// Runs the base validation first and does its own checks only when the base passed. The
        /// checks run in a fixed order, and the first failure sets the message, clears the success
        /// flag and returns at once. Later checks are not reached.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
            if (csValidationResult.ResultIsSuccessful)
            {
                CsUserDevice csUserDevice = (CsUserDevice)csModel;

                if (csValidationResult.ResultIsSuccessful)
                {
                    // A Guid.Empty user Id fails with "User Not Specified!" before any length
                    // check runs.
                    if (csUserDevice.CsUserId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "User Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.CsDeviceId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "Device Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // A null reason is treated as an empty string, so a null BlockedReason passes
                    // both reason-length checks.
                    if ((csUserDevice.BlockedReason ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Blocked Reason Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // The reason may be up to 255 characters: a 255-character reason passes and a
                    // 256-character one fails.
                    if ((csUserDevice.BlockedReason ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "Blocked Reason exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.ToString() in its default format gives 36 characters, such as
                    // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx. Any user Id therefore passes both this
                    // check and the 36-character maximum below.
                    if (csUserDevice.CsUserId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "User Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.CsUserId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "User exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.CsDeviceId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Device Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.CsDeviceId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Device exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // Boolean.ToString() gives "True" (4 characters) or "False" (5 characters), so
                    // the flag always falls within the bounds of 1 to 5 checked here and below.
                    if (csUserDevice.IsBlocked.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "Blocked ? Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.IsBlocked.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "Blocked ? exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csUserDevice.BlockedByCsUserId.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "Blocked By Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }

                if (csValidationResult.ResultIsSuccessful)
                {
                    // As with the other Ids, a blocking-user Id formats to 36 characters, so it
                    // meets this maximum even when it is Guid.Empty.
                    if (csUserDevice.BlockedByCsUserId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "Blocked By exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // Returns the result object that the base call produced, with its message and success
            // flag as left by the checks above.
            return csValidationResult;
        }
    }
}
