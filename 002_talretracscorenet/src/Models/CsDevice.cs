/*
 * Defines the device record: a name, an operating system, a signature, a platform link and a
 * blocked state, all kept in backing fields and set through the base model's SetProperty.
 * GetCsModelIndexsAsync adds two index definitions to the base ones. ValidateAsync runs only on
 * the server. It loads the stored copy by Id, checks it against the model passed in, then looks
 * for other devices with the same signature. The Selected_ methods resolve the linked platform and
 * blocking user and cache what they return. Both Populate methods read values into locals, turn
 * codes into Ids, assign every property, and then report one modification.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CsDatabaseEnum = talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// CsDevice.
    /// </summary>
    public class CsDevice : CsModelBaseT<CsDevice>, ICsDevice
    {
        /// <summary>
        /// CsPlatformId.
        /// </summary>
        private Guid _CsPlatformId;
        /// <summary>
        /// DeviceName.
        /// </summary>
        private string _DeviceName;
        /// <summary>
        /// OperatingSystemName.
        /// </summary>
        private string _OperatingSystemName;
        /// <summary>
        /// OperatingSystemVersionNo.
        /// </summary>
        private string _OperatingSystemVersionNo;
        /// <summary>
        /// DeviceSignature.
        /// </summary>
        private string _DeviceSignature;
        /// <summary>
        /// BlockedByCsUserId.
        /// </summary>
        private Guid _BlockedByCsUserId;
        /// <summary>
        /// IsBlocked.
        /// </summary>
        private bool _IsBlocked;
        /// <summary>
        /// BlockedReason.
        /// </summary>
        private string _BlockedReason;

        /// <see cref="CsModelBaseT{_TypeName}.GetUiListNameAsync(ICsContext, ICsPersistenceConnectionWrappersContainer)"/>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Example: DeviceName "Pixel", OperatingSystemName "Android" and
            // OperatingSystemVersionNo "14" give "Pixel, Android 14". A null part is concatenated
            // as an empty string, so the separators still appear.
            return DeviceName + ", " + OperatingSystemName + " " + OperatingSystemVersionNo + ""; // Space between, since Device Hardware Versions could be numbers, hence you would get e.g. 12.0Beta2 - and that would be nasty!
        }

        /// <see cref="CsModelBaseT{_TypeName}.GetCsModelIndexsAsync"/>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // The base class's indexes come first, and the two device indexes below are appended
            // after them.
            List<CsModelIndex> lstToReturn = await base.GetCsModelIndexsAsync();

            // Each index is described by an ordered list of aspects: IsDeleted first, then the
            // aspect the index is for.
            List<CsConceptAspectIndex> lstCsConceptAspectIndex = new List<CsConceptAspectIndex>();
            lstCsConceptAspectIndex.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false }); // false, because you want the 'false'ones, first
            // Ascending on DeviceSignature within each IsDeleted group, so one signature's rows
            // sit together.
            lstCsConceptAspectIndex.Add(new CsConceptAspectIndex() { AspectName = "DeviceSignature", IsAscending = true });
            // Make sure that only one CsDevice is a certain DeviceSignature - you can force an index, to be sure!
            lstToReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("2C274E51-CDE0-45AF-8C7B-F36AB8C49420"), false, lstCsConceptAspectIndex, true, new List<string>() { "MySqlPersistenceManager" }, null, "ix"));

            // A new list is built instead of clearing the old one. This leaves the list already
            // passed for the signature index unchanged.
            lstCsConceptAspectIndex = new List<CsConceptAspectIndex>();
            lstCsConceptAspectIndex.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false }); // false, because you want the 'false'ones, first
            // The two GetCsModelIndex calls differ only in their identifier, in the fourth
            // argument (true above, false here) and in the list of persistence manager names,
            // which is null here.
            lstCsConceptAspectIndex.Add(new CsConceptAspectIndex() { AspectName = "IsBlocked", IsAscending = true });
            // Only needed for WHERE queries against IsBlocked.
            lstToReturn.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("376D7FF1-FE18-47D8-84EC-D1AE88D83DE6"), false, lstCsConceptAspectIndex, false, null, null, "ix"));

            // Result for a base that defines no indexes: two entries, the signature index followed
            // by the IsBlocked index.
            return lstToReturn;
        }

        /// <see cref="CsModelBaseT{_TypeName}.ValidateAsync(ICsContext, CsDatabaseEnum, ICsPersistenceConnectionWrappersContainer, ICsModel)"/>
        public sealed override async Task<ICsValidationResult> ValidateAsync(ICsContext csContext,
                                                                             CsDatabaseEnum persistenceCsDatabaseEnum,
                                                                             ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                                                                             ICsModel modelToCompare)
        {
            // Checked before anything else, so a client call throws CsBreakoutException without
            // running base validation or reading any data.
            if (csContext.IsServer == false)
            {
                throw new CsBreakoutException("You cannot Validate a CsDevice from the client - only from the Server!!");
            }

            // The base result is the starting point. Every check below only clears
            // ResultIsSuccessful or adds to ResultMessage.
            var validationResult = await base.ValidateAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, modelToCompare);

            // modelToCompare must be a CsDevice, because the explicit cast throws
            // InvalidCastException for any other model type.
            CsDevice deviceToCompare = (CsDevice)modelToCompare;
            ICsDataManagerT<CsDevice> deviceDataManager = null;
            // The data manager comes from the SimpleIoc default container, so a registration for
            // ICsDataManagerT<CsDevice> must exist before validation runs.
            deviceDataManager = SimpleIoc.Default.GetInstance<ICsDataManagerT<CsDevice>>();
            // The stored row is read by this.Id. The checks below compare that stored copy with
            // modelToCompare, not with this instance's own fields. Success then starts from the
            // base result's IsCompleted flag.
            CsDevice csDevice = await deviceDataManager.GetModelByIdAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this.Id);

            // ---

            validationResult.ResultIsSuccessful = validationResult.IsCompleted;
            validationResult.ResultMessage = validationResult.ResultMessage;

            // Blocked?

            if (validationResult.ResultIsSuccessful == true
                && csDevice.IsBlocked == true)
            {
                // A blocked stored device fails at once. Each later check requires
                // ResultIsSuccessful to still be true, so a blocked device skips them all and
                // keeps only this message.
                validationResult.ResultIsSuccessful = false;
                validationResult.ResultMessage = $"CsDevice Is Blocked and therefore cannot be used anymore for {csContext.SystemCode}.";
            }

            // DeviceSignature - should also be in DB, but just to be double safe.

            if (validationResult.ResultIsSuccessful == true
                && csDevice.DeviceSignature.Equals(deviceToCompare.DeviceSignature) == false)
            {
                // The signature is compared with string.Equals(string), which is ordinal and
                // case-sensitive: "AbC" and "abc" do not match.
                validationResult.ResultIsSuccessful = false;
                // A message left by the base validation is kept, and the new text starts on a new
                // line.
                if (validationResult.ResultMessage.Length > 0)
                {
                    validationResult.ResultMessage += Environment.NewLine;
                }
                validationResult.ResultMessage += "CsDevice DeviceSignature does not match!";
            }

            // DeviceName - should also be in DB, but just to be double safe.

            if (validationResult.ResultIsSuccessful == true
                && csDevice.DeviceName.Equals(deviceToCompare.DeviceName, StringComparison.InvariantCultureIgnoreCase) == false)
            {
                // Names compare case-insensitively under the invariant culture, so "My Phone" and
                // "MY PHONE" pass, while "My Phone" and "MyPhone" fail.
                validationResult.ResultIsSuccessful = false;
                if (validationResult.ResultMessage.Length > 0)
                {
                    validationResult.ResultMessage += Environment.NewLine;
                }
                validationResult.ResultMessage = "CsDevice DeviceName does not match!";
            }

            // Double check and see if DeviceSignature matches with another CsDevice...

            if (validationResult.ResultIsSuccessful == true)
            {
                // All devices whose stored signature equals the one being validated are fetched
                // with the "=" operator, and the device itself is filtered out by Id. Example:
                // rows A (this device) and B both hold signature "S1", so the list is [B] and
                // validation fails.
                var lstCsDevice = (await deviceDataManager.GetModelsByAspectNameAsync(csContext, persistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, nameof(CsDevice.DeviceSignature), csDevice.DeviceSignature, "=")).Where(dwsd => dwsd.Id != csDevice.Id).ToList();
                foreach (var csDevice2 in lstCsDevice)
                {
                    if (csDevice2.Id != csDevice.Id) // that would be to be validated!
                    {
                        // No - Violation!!
                        validationResult.ResultIsSuccessful = false;
                        if (validationResult.ResultMessage.Length > 0)
                        {
                            validationResult.ResultMessage += Environment.NewLine;
                        }
                        validationResult.ResultMessage = "CsDevice's DeviceSignature Matches Another CsDevice!";
                        // One duplicate is enough to fail, so the loop stops at the first one
                        // found.
                        break;
                    }
                }
            }

            // ---

            validationResult.IsCompleted = true;
            // On success any earlier text is replaced with "Successful". On failure the message
            // built above is returned as it is. IsCompleted is set on every path that reaches this
            // point.
            validationResult.ResultMessage = validationResult.ResultIsSuccessful == true ? "Successful" : validationResult.ResultMessage;

            return validationResult;
        }

        /// <see cref="ICsDevice.CsPlatformId"/>
        public Guid CsPlatformId
        {
            get
            {
                return _CsPlatformId;
            }
            set
            {
                // Every setter in this class goes through SetProperty from the base model rather
                // than writing the field directly.
                SetProperty(ref _CsPlatformId, value);
            }
        }

        /// <summary>
        /// CsPlatformId under the CsDevicePlatform name the action managers use.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public Guid CsDevicePlatformId { get => CsPlatformId; set => CsPlatformId = value; }

        /// <summary>
        /// This property carries the same ignore attributes as CsDevicePlatformId, so it is
        /// excluded from Json.NET serialization. Nothing in this class reads or writes it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDevicePlatform Selected_CsDevicePlatformId_CsDevicePlatform { get; set; }

        /// <see cref="ICsDevice.DeviceName"/>
        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                SetProperty(ref _DeviceName, value);
            }
        }

        /// <see cref="ICsDevice.OperatingSystemName"/>
        public string OperatingSystemName
        {
            get
            {
                return _OperatingSystemName;
            }
            set
            {
                SetProperty(ref _OperatingSystemName, value);
            }
        }

        /// <see cref="ICsDevice.OperatingSystemVersionNo"/>
        public string OperatingSystemVersionNo
        {
            get
            {
                return _OperatingSystemVersionNo;
            }
            set
            {
                SetProperty(ref _OperatingSystemVersionNo, value);
            }
        }

        /// <see cref="ICsDevice.DeviceSignature"/>
        public string DeviceSignature
        {
            get
            {
                return _DeviceSignature;
            }
            set
            {
                SetProperty(ref _DeviceSignature, value);
            }
        }

        /// <see cref="ICsDevice.BlockedByCsUserId"/>
        public Guid BlockedByCsUserId
        {
            get
            {
                return _BlockedByCsUserId;
            }
            set
            {
                SetProperty(ref _BlockedByCsUserId, value);
            }
        }

        /// <see cref="ICsDevice.IsBlocked"/>
        public bool IsBlocked
        {
            get
            {
                return _IsBlocked;
            }
            set
            {
                SetProperty(ref _IsBlocked, value);
            }
        }

        /// <see cref="ICsDevice.BlockedReason"/>
        public string BlockedReason
        {
            get
            {
                return _BlockedReason;
            }
            set
            {
                SetProperty(ref _BlockedReason, value);
            }
        }

        /// <summary>
        /// StaticDefaultTargetPersistenceCsDatabaseEnum.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.App; } }

        public CsDevice() : base() { }

        /// <see cref="CsModelBaseT{T}.GetDefaultTargetPersistenceCsDatabaseEnum"/>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // CsDevice does not itself implement ICsDeviceDataSyncRecord, so the cast succeeds
            // only for a subtype that does. Otherwise the result is CsDatabaseEnum.App.
            ICsDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
            if (csDeviceDataSyncRecord == null)
            {
                return CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
            return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
        }

        /// <see cref="ICsDevice.Selected_CsPlatformId_CsPlatformAsync(ICsContext, ICsPersistenceConnectionWrappersContainer)"/>
        public async Task<ICsPlatform> Selected_CsPlatformId_CsPlatformAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The cached platform and the current CsPlatformId are both handed to
            // UpdateSelectedPropertyAsync, and whatever it returns replaces the cache. The cast
            // throws if a non-null result does not implement ICsPlatform.
            var returnedCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsPlatform>(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsPlatformId_CsPlatform, this.CsPlatformId);
            this._Selected_CsPlatformId_CsPlatform = (ICsPlatform)returnedCsModel;
            return this._Selected_CsPlatformId_CsPlatform;
        }
        /// <summary>
        /// Cache for the platform link, written only by Selected_CsPlatformId_CsPlatformAsync.
        /// </summary>
        private ICsPlatform _Selected_CsPlatformId_CsPlatform;

        /// <see cref="ICsDevice.Selected_BlockedByCsUserId_CsUserAsync(ICsContext, ICsPersistenceConnectionWrappersContainer)"/>
        public async Task<ICsUser> Selected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // This works the same way as the platform lookup, using BlockedByCsUserId and the
            // user's default database. BlockedByCsUserId is Guid.Empty when no blocking user is
            // set.
            var returnedCsModel = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_BlockedByCsUserId_CsUser, this.BlockedByCsUserId);
            this._Selected_BlockedByCsUserId_CsUser = (ICsUser)returnedCsModel;
            return this._Selected_BlockedByCsUserId_CsUser;
        }
        /// <summary>
        /// The property below reads and writes this same cache, so the async method and the
        /// property always see the same value.
        /// </summary>
        private ICsUser _Selected_BlockedByCsUserId_CsUser;
        /// <summary>
        /// The getter uses "as", so it returns null when the cached ICsUser is not a CsUser. A
        /// value set here is the cached value passed into the next
        /// Selected_BlockedByCsUserId_CsUserAsync call.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsUser Selected_BlockedByCsUserId_CsUser { get => _Selected_BlockedByCsUserId_CsUser as CsUser; set => _Selected_BlockedByCsUserId_CsUser = value; }

        /// <see cref="CsModelBaseT{T}.PopulateFromCsDataImportTableRowAsync(ICsContext, ICsPersistenceConnectionWrappersContainer, CsDataImportTableRow)"/>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // These defaults stay in place for any column the row lacks: Guid.Empty, empty
            // strings, false, CsDatabaseEnum.Empty and DateTime.MinValue.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string CsConceptCode = string.Empty;
            string localCsPlatformCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localDeviceName = string.Empty;
            string localOperatingSystemName = string.Empty;
            string localOperatingSystemVersionNo = string.Empty;
            string localDeviceSignature = string.Empty;
            string localBlockedByCsUserCode = string.Empty;
            bool localIsBlocked = false;
            string localBlockedReason = string.Empty;
            DateTime localCreationDateTimeUTC = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Field names are matched exactly and case-sensitively. Unknown names fall through the
            // switch and are ignored. If a name repeats, the last field with that name wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // The type name tells GetValueTyped what to produce, and the cast then
                        // unboxes the result. A result of a different type throws
                        // InvalidCastException, and a null unboxed to Guid, bool or DateTime
                        // throws NullReferenceException.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        continue;
                    case "Code":
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    // nameof gives the local's own name, "CsConceptCode", so this case matches a
                    // column of exactly that name.
                    case nameof(CsConceptCode):
                        CsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "CsPlatformCode":
                        localCsPlatformCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "PersistenceCsDatabaseEnum":
                        // This is unboxed to the enum, so the value GetValueTyped returns must be
                        // a CsDatabaseEnum or a boxed value of its underlying type.
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        continue;
                    case "DeviceName":
                        localDeviceName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "OperatingSystemName":
                        localOperatingSystemName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "OperatingSystemVersionNo":
                        localOperatingSystemVersionNo = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "DeviceSignature":
                        localDeviceSignature = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "BlockedByCsUserCode":
                        localBlockedByCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "IsBlocked":
                        localIsBlocked = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        continue;
                    case "BlockedReason":
                        localBlockedReason = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        continue;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        continue;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        continue;
                }
            }

            // A lookup by code is skipped when the code is null or empty, which is the default
            // when the column is absent. Any other code is passed to GetModelByCodeAsync and its
            // result is then dereferenced for Id.
            Guid localCsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;
            // The platform code is resolved in CsPlatform's own default database, not the
            // device's.
            Guid localCsPlatformId = string.IsNullOrEmpty(localCsPlatformCode) ? Guid.Empty : (await csContext.CsModelHelper.CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsPlatformCode)).Id;
            // The blocking user is stored by code in the import and resolved to an Id here. An
            // absent code leaves BlockedByCsUserId as Guid.Empty.
            Guid localBlockedByCsUserId = string.IsNullOrEmpty(localBlockedByCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localBlockedByCsUserCode)).Id;

            // Nothing is assigned until all three lookups have finished. If a lookup throws, this
            // instance keeps its previous values.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsPlatformId = localCsPlatformId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.DeviceName = localDeviceName;
            this.OperatingSystemName = localOperatingSystemName;
            this.OperatingSystemVersionNo = localOperatingSystemVersionNo;
            this.DeviceSignature = localDeviceSignature;
            this.BlockedByCsUserId = localBlockedByCsUserId;
            this.IsBlocked = localIsBlocked;
            this.BlockedReason = localBlockedReason;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The modification is reported once, after every property has been set, so it sees the
            // fully populated model.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// PopulateFromStringValuesAsync.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext,
                                              ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
                                              DateTime utcNow,
                                              string IsNewAsString, // Unused here, since new models are not populated by this.
                                              string IdAsString = "",
                                              string CodeAsString = "",
                                              string IntegrationCodeAsString = "",
                                              string CsConceptCodeAsString = "",
                                              string CsPlatformCodeAsString = "",
                                              string PersistenceCsDatabaseEnumAsString = "",
                                              string DeviceNameAsString = "",
                                              string OperatingSystemNameAsString = "",
                                              string OperatingSystemVersionNoAsString = "",
                                              string DeviceSignatureAsString = "",
                                              string BlockedByCsUserCodeAsString = "",
                                              string IsBlockedAsString = "",
                                              string BlockedReasonAsString = "",
                                              string CreationDateTimeUTCAsString = "",
                                              string LastModifiedDateTimeUTCAsString = "")
        {
            // Each input is a string, converted the same way as the import fields but through
            // CsModelHelper.GetValueTyped, with the string passed as the last argument.
            Guid localId = Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string CsConceptCode = string.Empty;
            string localCsPlatformCode = string.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localDeviceName = string.Empty;
            string localOperatingSystemName = string.Empty;
            string localOperatingSystemVersionNo = string.Empty;
            string localDeviceSignature = string.Empty;
            string localBlockedByCsUserCode = string.Empty;
            bool localIsBlocked = false;
            string localBlockedReason = string.Empty;
            // These two need no initial value because both are assigned unconditionally below.
            DateTime localCreationDateTimeUTC;
            DateTime localLastModifiedDateTimeUTC;

            // The type name and the casts follow the import path, so the same unboxing rules
            // apply: a result of the wrong type throws, and a null for Guid, bool or DateTime
            // throws.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            CsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsPlatformCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsPlatformCodeAsString);
            // The enum string goes through the same helper with the "CsDatabaseEnum" type name.
            // The cast expects a CsDatabaseEnum or its underlying type back.
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localDeviceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeviceNameAsString);
            localOperatingSystemName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OperatingSystemNameAsString);
            localOperatingSystemVersionNo = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OperatingSystemVersionNoAsString);
            // Unlike the import path, every value here is converted even when its argument was
            // left at the "" default. What the helper returns for "" decides the property's value.
            localDeviceSignature = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeviceSignatureAsString);
            localBlockedByCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedByCsUserCodeAsString);
            localIsBlocked = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsBlockedAsString);
            localBlockedReason = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedReasonAsString);
            // Both timestamps come from the caller's strings, and the utcNow parameter is not used
            // in this method.
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // As in the import path, a null or empty code skips its lookup, so the empty-string
            // defaults of the optional parameters give Guid.Empty.
            Guid localCsConceptId = string.IsNullOrEmpty(CsConceptCode) ? Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, CsConceptCode)).Id;
            Guid localCsPlatformId = string.IsNullOrEmpty(localCsPlatformCode) ? Guid.Empty : (await csContext.CsModelHelper.CsPlatformDataManager.GetModelByCodeAsync(csContext, CsPlatform.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsPlatformCode)).Id;
            Guid localBlockedByCsUserId = string.IsNullOrEmpty(localBlockedByCsUserCode) ? Guid.Empty : (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localBlockedByCsUserCode)).Id;

            // As in the import path, assignment starts only after all lookups succeed, so a failed
            // lookup leaves this instance unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            this.CsConceptId = localCsConceptId;
            this.CsPlatformId = localCsPlatformId;
            this.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            this.DeviceName = localDeviceName;
            this.OperatingSystemName = localOperatingSystemName;
            this.OperatingSystemVersionNo = localOperatingSystemVersionNo;
            this.DeviceSignature = localDeviceSignature;
            this.BlockedByCsUserId = localBlockedByCsUserId;
            this.IsBlocked = localIsBlocked;
            this.BlockedReason = localBlockedReason;
            this.CreationDateTimeUTC = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // This reports one modification for the whole populated model, in the same way as
            // PopulateFromCsDataImportTableRowAsync.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
