/*
 * Manages CsDevice records on top of a shared action-manager base. It builds new devices, adds or
 * updates them from typed values, strings or import rows, loads their related concept, platform
 * and blocking user, and validates them. Every data call goes through CastCsActionManagerT, the
 * device-specific view of the manager given to the constructor, so that manager must implement
 * ICsDeviceCsActionManagerT. The string and import paths first convert their inputs to typed
 * locals, then resolve three foreign-key codes to Ids through short-lived related managers, then
 * assign every field and mark the model modified. Validation stacks base checks, per-field rules,
 * per-action rules and a comparison with the stored record.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.CsActionManagerTShared
{
    /// <summary>
    /// This CsActionManagerTShared for CsDevice model ...
    /// </summary>	
    public class CsDeviceCsActionManagerTShared
        : CsActionManagerTSharedBase<CsDevice>
    {
        /// <summary>
        /// Defines the override for GetUiListName
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <returns>The <see cref="Task{string}"/></returns>
        public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
        {
            // The cast is a direct one, so a model of another type throws InvalidCastException
            // instead of producing a name. Null parts join as empty text under C# string
            // concatenation. Example: DeviceName "Lab-01", OperatingSystemName "Android" and
            // OperatingSystemVersionNo "14" give "Lab-01, Android 14". A missing version gives
            // "Lab-01, Android " with a trailing space.
            CsDevice csModelT = (CsDevice)csModel;
            // Nothing is awaited, so the text is built synchronously and wrapped in an already
            // completed task.
            return Task.FromResult(csModelT.DeviceName + ", " + csModelT.OperatingSystemName + " " + csModelT.OperatingSystemVersionNo);
        }
        /// <summary>
        /// Defines the override for DoAdditionalValidation
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <param name="csValidationResult">The csValidationResult<see cref="ICsValidationResult"/></param>
        /// <returns>The <see cref="Task{ICsValidationResult}"/></returns>
        public override async Task<ICsValidationResult> DoAdditionalValidationAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // The base checks run first, and their result object is reused and returned. Every
            // device check below is skipped when the base result is already unsuccessful, so that
            // outcome comes back untouched, including its IsCompleted flag and message.
            csValidationResult = await base.DoAdditionalValidationAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                // The as-cast gives null for a model that is not a CsDevice, and the
                // null-conditional then yields null, which is not true. A wrong type and a device
                // whose Id is empty therefore both end in CsBreakoutException rather than in a
                // failed result.
                CsDevice deviceToCompare = csModel as CsDevice;
                if (deviceToCompare?.IsIdNotEmpty() != true)
                {
                    throw new CsBreakoutException($"csModel is not of type {nameof(CsDevice)}!");
                }
                // Loads the stored record with the same Id, without initializing its selected and
                // UI properties. The checks below compare this stored copy (csDevice) with the
                // incoming model (deviceToCompare), so changes a caller made to the incoming model
                // are measured against what is persisted.
                CsDevice csDevice = await CastCsActionManagerT.GetModelTAsync(csContext, deviceToCompare.Id, false);
                // From here on, success follows the result's IsCompleted flag. A result that is
                // successful but not yet marked completed counts as failed and skips every check
                // below, keeping the message it arrived with.
                csValidationResult.ResultIsSuccessful = csValidationResult.IsCompleted;
                csValidationResult.ResultMessage = csValidationResult.ResultMessage;
                // The stored blocked flag decides, not the incoming one. A blocked device fails at
                // once, and its message replaces any earlier text and names the SystemCode of the
                // current context.
                if (csValidationResult.ResultIsSuccessful && csDevice.IsBlocked)
                {
                    csValidationResult.ResultIsSuccessful = false;
                    csValidationResult.ResultMessage = "CsDevice Is Blocked and therefore cannot be used anymore for " + csContext.SystemCode + ".";
                }
                // string.Equals without a comparison type is ordinal and case-sensitive, so
                // signatures must match character for character; "abc" against "ABC" fails. When a
                // message already exists, a line break is added before the new text.
                if (csValidationResult.ResultIsSuccessful && !csDevice.DeviceSignature.Equals(deviceToCompare.DeviceSignature))
                {
                    csValidationResult.ResultIsSuccessful = false;
                    if (csValidationResult.ResultMessage.Length > 0) csValidationResult.ResultMessage += Environment.NewLine;
                    csValidationResult.ResultMessage += "CsDevice DeviceSignature does not match!";
                }
                // Names compare case-insensitively under the invariant culture, so a stored
                // "Office-PC" matches an incoming "OFFICE-pc". Only a difference in the letters
                // themselves, or in length, fails this check.
                if (csValidationResult.ResultIsSuccessful && !csDevice.DeviceName.Equals(deviceToCompare.DeviceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    csValidationResult.ResultIsSuccessful = false;
                    if (csValidationResult.ResultMessage.Length > 0) csValidationResult.ResultMessage += Environment.NewLine;
                    csValidationResult.ResultMessage = "CsDevice DeviceName does not match!";
                }
                // Check to ensure that this device signature doesn't match any other user other than this current one. Collision.
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Queries the records that share the stored device's signature and drops the
                    // one whose Id equals this device's Id; the foreach converts each remaining
                    // item to ICsUser. Any record that remains fails the result, and the loop
                    // breaks after the first one, so one message is written however many
                    // collisions exist. An empty query result leaves success unchanged.
                    foreach (ICsUser csUserCheckForSignatureCollisions in (await CastCsActionManagerT.GetModelsTByDeviceSignatureAsync(csContext, csDevice.DeviceSignature)).Where(x => x.Id != csDevice.Id).ToList())
                    {
                        if (csUserCheckForSignatureCollisions.Id != csDevice.Id)
                        {
                            csValidationResult.ResultIsSuccessful = false;
                            if (csValidationResult.ResultMessage.Length > 0) csValidationResult.ResultMessage += Environment.NewLine;
                            csValidationResult.ResultMessage = "CsDevice's DeviceSignature Matches Another CsDevice!";
                            break;
                        }
                    }
                }

                // The result is marked completed whether or not the checks passed. On success the
                // message is reset to "Successful", replacing any text the base left; on failure
                // the last message written above is kept.
                csValidationResult.IsCompleted = true;
                csValidationResult.ResultMessage = csValidationResult.ResultIsSuccessful ? "Successful" : csValidationResult.ResultMessage;
            }

            return csValidationResult;
        }
        /// <summary>
        /// Gets the CsDevice referenced by the CsDeviceId of the given csContext.
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="initSelectedAndUiProperties">The initSelectedAndUiProperties<see cref="bool"/></param>
        /// <returns>The <see cref="Task{ICsDevice}"/></returns>
        public async Task<ICsDevice> GetModelTByCsContextAsync(ICsContext csContext, bool initSelectedAndUiProperties)
        {
            // Starts as null, and stays null when the context carries Guid.Empty as its device Id,
            // because the lookup is then skipped. Callers must therefore handle a null device even
            // though the declared return type is non-nullable.
            ICsDevice? csModel = null;
            if (!csContext.CsDeviceId.Equals(Guid.Empty))
            {
                // initSelectedAndUiProperties goes straight to the manager's GetModelTAsync, so
                // the caller decides whether the loaded device gets its selected and UI properties
                // set.
                csModel = await CastCsActionManagerT.GetModelTAsync(csContext, csContext.CsDeviceId, initSelectedAndUiProperties);
            }
            // The exit is logged at WARNING level, with the context's debugging flag passed along,
            // on both the found and the not-found path.
            CsLogHelper.Log(CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName, nameof(GetModelTByCsContextAsync), "EXITING", null);
            return csModel;
        }
        /// <summary>
        /// Validates the CsDevice model before the given action is performed.
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <param name="csActionEnum">The csActionEnum<see cref="CsActionEnum"/></param>
        /// <param name="csActionCustomText">The csActionCustomText<see cref="string"/></param>
        /// <param name="csValidationResult">The csValidationResult<see cref="ICsValidationResult"/></param>
        /// <param name="throwExceptionWhenValidationFails">The throwExceptionWhenValidationFails<see cref="bool"/></param>
        /// <returns>The <see cref="Task{ICsValidationResult}"/></returns>
        public Task<ICsValidationResult> ValidateModelBeforeActionAsync(ICsContext csContext, ICsModel csModel, CsActionEnum csActionEnum, string csActionCustomText, ICsValidationResult csValidationResult, bool throwExceptionWhenValidationFails)
        {
            // Type and Id are checked before the incoming result is read. A model that is not a
            // CsDevice, or one with an empty Id, throws CsBreakoutException even when
            // throwExceptionWhenValidationFails is false.
            CsDevice csDevice = csModel as CsDevice;
            if (csDevice?.IsIdNotEmpty() != true)
            {
                throw new CsBreakoutException($"csModel is not of type {nameof(CsDevice)}!");
            }
            // Checks run only on a result that is still successful, so an earlier failure keeps
            // its own message and is never overwritten here.
            if (csValidationResult.ResultIsSuccessful)
            {
                // Add and Save share one rule set and SaveToFilePersistence has its own. Every
                // other action value falls through the switch without device-specific checks and
                // leaves the result as it came in.
                switch (csActionEnum)
                {
                    case CsActionEnum.Add:
                    case CsActionEnum.Save:
                        // Each later check is guarded by ResultIsSuccessful, so only the first
                        // missing field is reported. Example: a device with an empty DeviceName
                        // and an empty DeviceSignature gets only "DeviceName must be specified!".
                        // string.IsNullOrEmpty treats whitespace as present, so a name of a single
                        // space passes. OperatingSystemVersionNo is not checked for these actions.
                        if (string.IsNullOrEmpty(csDevice.DeviceName))
                        {
                            csValidationResult.ResultMessage = "DeviceName must be specified!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        if (csValidationResult.ResultIsSuccessful && string.IsNullOrEmpty(csDevice.OperatingSystemName))
                        {
                            csValidationResult.ResultMessage = "OperatingSystemName must be specified!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        if (csValidationResult.ResultIsSuccessful && string.IsNullOrEmpty(csDevice.DeviceSignature))
                        {
                            csValidationResult.ResultMessage = "DeviceSignature must be specified!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        break;
                    // File persistence requires the same name and operating-system fields but
                    // reverses the signature rule: the signature must be absent rather than
                    // present.
                    case CsActionEnum.SaveToFilePersistence:
                        if (string.IsNullOrEmpty(csDevice.DeviceName))
                        {
                            csValidationResult.ResultMessage = "DeviceName must be specified!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        if (csValidationResult.ResultIsSuccessful && string.IsNullOrEmpty(csDevice.OperatingSystemName))
                        {
                            csValidationResult.ResultMessage = "OperatingSystemName must be specified!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        // The signature passes when it is null, empty, or exactly the literal
                        // "{SensitiveDataScrubbed}"; any other value fails. The comparison is
                        // ordinal, so the same placeholder in lower case fails.
                        if (csValidationResult.ResultIsSuccessful && !string.IsNullOrEmpty(csDevice.DeviceSignature) && !csDevice.DeviceSignature.Equals("{SensitiveDataScrubbed}"))
                        {
                            csValidationResult.ResultMessage = "DeviceSignature cannot be set when Persisting to a File!";
                            csValidationResult.ResultIsSuccessful = false;
                        }
                        break;
                }
            }
            // Failure throws only when the caller asks for it, and the exception carries the
            // result message. Otherwise the same result object is returned in a completed task, so
            // the method has nothing to await.
            if (!csValidationResult.ResultIsSuccessful && throwExceptionWhenValidationFails)
            {
                throw new CsBreakoutException(csValidationResult.ResultMessage);
            }
            return Task.FromResult(csValidationResult);
        }
        /// <summary>
        /// Defines the CastCsActionManagerT
        /// </summary>
        protected ICsDeviceCsActionManagerT CastCsActionManagerT { get { return (ICsDeviceCsActionManagerT)CsActionManager; } }
        /// <summary>
        /// Initializes a new instance of the <see cref="CsDeviceCsActionManagerTShared"/> class.
        /// </summary>
        /// <param name="csActionManager">The csActionManager<see cref="ICsActionManager"/></param>
        public CsDeviceCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
        {

        }

        /// <summary>
        /// Defines the GetNewTAsync
        /// </summary>
        public async Task<CsDevice> GetNewTAsync(
            ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow
            , Guid CsDevicePlatformId
            , string DeviceName
            , string OperatingSystemName
            , string OperatingSystemVersionNo
            , string DeviceSignature
            , bool IsBlocked
            //
            , CsLongString? Code = null
            , CsLongString? IntegrationCode = null
            , Guid? Id = null
            , CsDatabaseEnum? PersistenceCsDatabaseEnum = null
            , Guid? CsConceptId = null

            , DateTime? CreationDateTimeUtc = null
            , DateTime? LastModifiedDateTimeUtc = null
            , string? BlockedReason = null
            , Guid? BlockedByCsUserId = null
        )
        {
            // The manager creates the base model first, targeting CsDevice's static default
            // persistence database and using the given parent, Id, Code and utcNow. The device
            // fields below are then written onto that model.
            CsDevice csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            // The required device fields are copied as given, with no checks here.
            // ValidateAspectsAsync is where empty names, signatures and platform Ids are rejected.
            csModel.CsDevicePlatformId = CsDevicePlatformId;
            csModel.DeviceName = DeviceName;
            csModel.OperatingSystemName = OperatingSystemName;
            csModel.OperatingSystemVersionNo = OperatingSystemVersionNo;
            csModel.DeviceSignature = DeviceSignature;
            csModel.IsBlocked = IsBlocked;
            //
            csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
            // Each optional argument left null falls back to a fixed empty value: the enum's
            // default (its zero value), Guid.Empty, DateTime.MinValue or an empty string.
            csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
            csModel.CsConceptId = CsConceptId ?? Guid.Empty;

            // Timestamps default to DateTime.MinValue, not to utcNow. utcNow reaches the model
            // only through the defaults and modification calls at the end.
            csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
            csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
            csModel.BlockedReason = BlockedReason ?? string.Empty;
            csModel.BlockedByCsUserId = BlockedByCsUserId ?? Guid.Empty;

            // Defaults are applied after the explicit values are assigned, so ApplyDefaultsAsync
            // sees the assigned fields. Code, parent and utcNow are passed to it again.
            await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
            // The model is marked modified with utcNow and returned. No add or update call is
            // made, so storing the device is left to the caller.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            return csModel;
        }

        /// <summary>
        /// This method is designed to be used by dynamic class loading mechanisms where only string values are passed in.
        /// If these strings are null, the properties are set to defaults for their data-type.
        /// In addition to the generic CsModel fields, specific object fields are exposed as *AsString where multiple fields determine a value to set.
        /// Ultimately, this procedure facilitates the SAVING of data from a possibly non-dynamic closed system into the regular CSWorks database.
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="parentCsModel">The parentCsModel<see cref="ICsModel"/></param>
        /// <param name="createCsDeviceDataRecords">The createCsDeviceDataRecords<see cref="bool"/></param>
        /// <param name="utcNow">The utcNow<see cref="DateTime?"/></param>
        /// <param name="IdAsString">The IdAsString<see cref="string"/></param>
        /// <param name="CodeAsString">The CodeAsString<see cref="string"/></param>
        /// <param name="IntegrationCodeAsString">The IntegrationCodeAsString<see cref="string"/></param>
        /// <param name="PersistenceCsDatabaseEnumAsString">The PersistenceCsDatabaseEnumAsString<see cref="string"/></param>
        /// <param name="CsConceptCodeAsString">The CsConceptCodeAsString<see cref="string"/></param>
        /// <param name="CsDevicePlatformCodeAsString">The CsDevicePlatformCodeAsString<see cref="string"/></param>
        /// <param name="DeviceNameAsString">The DeviceNameAsString<see cref="string"/></param>
        /// <param name="OperatingSystemNameAsString">The OperatingSystemNameAsString<see cref="string"/></param>
        /// <param name="OperatingSystemVersionNoAsString">The OperatingSystemVersionNoAsString<see cref="string"/></param>
        /// <param name="DeviceSignatureAsString">The DeviceSignatureAsString<see cref="string"/></param>
        /// <param name="BlockedByCsUserCodeAsString">The BlockedByCsUserCodeAsString<see cref="string"/></param>
        /// <param name="IsBlockedAsString">The IsBlockedAsString<see cref="string"/></param>
        /// <param name="BlockedReasonAsString">The BlockedReasonAsString<see cref="string"/></param>
        /// <param name="CreationDateTimeUtcAsString">The CreationDateTimeUtcAsString<see cref="string"/></param>
        /// <param name="LastModifiedDateTimeUtcAsString">The LastModifiedDateTimeUtcAsString<see cref="string?"/></param>
        /// <param name="IsNewAsString">The IsNewAsString<see cref="string?"/></param>
        /// <returns>The <see cref="Task{ICsModel}"/></returns>
        public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
              ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow

            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsDevicePlatformCodeAsString = ""
            , string DeviceNameAsString = ""
            , string OperatingSystemNameAsString = ""
            , string OperatingSystemVersionNoAsString = ""
            , string DeviceSignatureAsString = ""
            , string BlockedByCsUserCodeAsString = ""
            , string IsBlockedAsString = ""
            , string BlockedReasonAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
            // record keeps its own. Any other text must be a parseable Guid, or the Guid
            // constructor throws FormatException.
            Guid Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
            // Code is taken verbatim from CodeAsString and is used both for the lookup and for
            // creating a new model, so a blank code is still looked up.
            string Code = CodeAsString;
            ICsDevice? csModel = null;
            // Convert.ToBoolean accepts "true" or "false" in any case, with surrounding
            // whitespace, and throws FormatException for other text such as "1" or "yes". Blank or
            // whitespace-only text gives null, which means the caller did not decide.
            bool? isNewFromString = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : null;
            // A value given explicitly in IsNewAsString wins; the Code lookup below decides isNew
            // only when that value is absent.
            bool isNew = isNewFromString ?? true;
            if (isNewFromString == null)
            {
                // A record found by Code with a non-empty Id means update, and no record, or one
                // whose Id is Guid.Empty, means add. Example: a Code of "DEV-7" that matches a
                // stored device gives isNew false, and the loaded model is kept for the update.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }
            // A new model is built from the parsed Id and the raw Code. The load by Code in the
            // else branch runs only when IsNewAsString was explicitly false, because an undecided
            // lookup that found nothing has already set isNew to true.
            if (isNew)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);

            // PopulateFromStringValuesAsync overwrites every field but Id, including Code, from
            // the strings; blank strings fall back to that method's typed defaults rather than
            // keeping the values already loaded.
            await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow, csModel.Id.ToString(), CodeAsString, IntegrationCodeAsString, PersistenceCsDatabaseEnumAsString, CsConceptCodeAsString, CsDevicePlatformCodeAsString, DeviceNameAsString, OperatingSystemNameAsString, OperatingSystemVersionNoAsString, DeviceSignatureAsString, BlockedByCsUserCodeAsString, IsBlockedAsString, BlockedReasonAsString, CreationDateTimeUtcAsString, LastModifiedDateTimeUtcAsString, IsNewAsString);

            // The modification mark is set with utcNow after the fields are populated and before
            // the add or update call.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // createCsDeviceDataRecords is inverted into the Disable options: passing false turns
            // off the data records the options name, for the add here and for the change in the
            // update branch.
            if (isNew)
            {
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                // Once the device is added, IsNew on the in-memory model is cleared, so the
                // returned object no longer reports itself as new.
                csModel.IsNew = false;
            }
            else
            {
                // The update uses the model loaded by Code, whose Id the populate call kept by
                // passing that Id back as text.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// This method is designed to be used by dynamic class loading mechanisms where only string values are passed in.
        /// If these strings are null, the properties are set to defaults for their data-type.
        /// In addition to the generic CsModel fields, specific object fields are exposed as *AsString where multiple fields determine a value to set.
        /// Ultimately, this procedure facilitates the SAVING of data from a possibly non-dynamic closed system into the regular CSWorks database.
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="parentCsModel">The parentCsModel<see cref="ICsModel"/></param>
        /// <param name="createCsDeviceDataRecords">The createCsDeviceDataRecords<see cref="bool"/></param>
        /// <param name="utcNow">The utcNow<see cref="DateTime?"/></param>
        /// <param name="Id">The Id<see cref="Guid"/></param>
        /// <param name="Code">The Code<see cref="CsLongString?"/></param>
        /// <param name="IntegrationCode">The IntegrationCode<see cref="CsLongString?"/></param>
        /// <param name="PersistenceCsDatabaseEnum">The PersistenceCsDatabaseEnum<see cref="CsDatabaseEnum"/></param>
        /// <param name="CsConceptCode">The CsConceptCode<see cref="string"/></param>
        /// <param name="CsDevicePlatformCode">The CsDevicePlatformCode<see cref="string"/></param>
        /// <param name="DeviceName">The DeviceName<see cref="string"/></param>
        /// <param name="OperatingSystemName">The OperatingSystemName<see cref="string"/></param>
        /// <param name="OperatingSystemVersionNo">The OperatingSystemVersionNo<see cref="string"/></param>
        /// <param name="DeviceSignature">The DeviceSignature<see cref="string"/></param>
        /// <param name="BlockedByCsUserCode">The BlockedByCsUserCode<see cref="string"/></param>
        /// <param name="IsBlocked">The IsBlocked<see cref="bool"/></param>
        /// <param name="BlockedReason">The BlockedReason<see cref="string"/></param>
        /// <param name="CreationDateTimeUtc">The CreationDateTimeUtc<see cref="DateTime"/></param>
        /// <param name="LastModifiedDateTimeUtc">The LastModifiedDateTimeUtc<see cref="DateTime"/></param>
        /// <param name="IsNew">The IsNew<see cref="bool?"/></param>
        /// <returns>The <see cref="Task{ICsModel}"/></returns>
        public async Task<ICsModel> AddOrUpdateByParametersAsync(
              ICsContext csContext
            , ICsModel parentCsModel
            , bool createCsDeviceDataRecords
            , DateTime? utcNow

            , Guid Id
            , CsLongString? Code
            , CsLongString? IntegrationCode
            , CsDatabaseEnum PersistenceCsDatabaseEnum
            , string CsConceptCode
            , string CsDevicePlatformCode
            , string DeviceName
            , string OperatingSystemName
            , string OperatingSystemVersionNo
            , string DeviceSignature
            , string BlockedByCsUserCode
            , bool IsBlocked
            , string BlockedReason
            , DateTime CreationDateTimeUtc
            , DateTime LastModifiedDateTimeUtc
            , bool? IsNew
        )
        {
            // ###################################################################
            // Section: Special Local Variable Setup
            // ###################################################################
            Guid localId = Id;
            // The parameters are copied to locals at the start; the population section below reads
            // only these copies.
            CsLongString? localCode = Code;
            CsLongString? localIntegrationCode = IntegrationCode;
            // PersistenceCsDatabaseEnum is a required typed argument here, unlike the optional one
            // of GetNewTAsync, so the caller always supplies the value that gets stored.
            CsDatabaseEnum localPersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
            string localCsConceptCode = CsConceptCode;
            string localCsDevicePlatformCode = CsDevicePlatformCode;
            string localDeviceName = DeviceName;
            string localOperatingSystemName = OperatingSystemName;
            string localOperatingSystemVersionNo = OperatingSystemVersionNo;
            string localDeviceSignature = DeviceSignature;
            string localBlockedByCsUserCode = BlockedByCsUserCode;
            bool localIsBlocked = IsBlocked;
            string localBlockedReason = BlockedReason;
            DateTime localCreationDateTimeUtc = CreationDateTimeUtc;
            DateTime localLastModifiedDateTimeUtc = LastModifiedDateTimeUtc;
            // ###################################################################
            // Section: Retrieve the model from the Code, update if exists and create a new model if it doesn't exist
            // ###################################################################
            ICsDevice? csModel = null;
            // An explicit IsNew value is used without the Code lookup deciding it; true forces an
            // add and false forces an update of the model loaded by Code.
            bool isNew = IsNew ?? true;
            if (IsNew == null)
            {
                // Same decision as the string variant: no record, or one with a Guid.Empty Id,
                // means add, and a record that is found is kept and updated in place.
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
                isNew = (csModel == null || csModel.Id == Guid.Empty);
            }
            // A new model starts from the caller's Id. An existing record keeps its stored Id,
            // because Id is assigned further down only in the add case.
            if (isNew)
                csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(
                      csContext
                    , CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum
                    , parentCsModel
                    , Id
                    , Code
                    , utcNow
                );
            else if (csModel == null)
                csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
            // ###################################################################
            // Section: Retrieve the Ids of all the Foreign Key Objects (using parameters supplied)
            // ###################################################################
            Guid localCsConceptId = Guid.Empty;
            // Each foreign code becomes an Id through a related manager created from the current
            // one and disposed by the using block as soon as the lookup returns. The related type
            // is named by the CsCodes value's ToString, and the three lookups run one after
            // another: concept, then platform, then blocking user.
            using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
            }
            Guid localCsDevicePlatformId = Guid.Empty;
            // Same pattern for the device platform code. ValidateAspectsAsync requires the
            // resulting Id to be non-empty.
            using (ICsDevicePlatformCsActionManagerT localCsDevicePlatformIdCsDevicePlatformCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformCsActionManagerT(CastCsActionManagerT))
            {
                localCsDevicePlatformId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformIdCsDevicePlatformCsActionManagerT, CsCodes.CsDevicePlatform.ToString(), localCsDevicePlatformCode);
            }
            Guid localBlockedByCsUserId = Guid.Empty;
            // Same pattern for the code of the user who blocked the device.
            using (ICsUserCsActionManagerT localBlockedByCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                localBlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localBlockedByCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localBlockedByCsUserCode);
            }
            // ###################################################################
            // Section: Populate the Model With all the values
            // ###################################################################
            if (isNew) csModel.Id = localId;
            // Every field is overwritten from the parameters, including Code, both timestamps and
            // the resolved foreign-key Ids. An update therefore replaces stored values rather than
            // merging with them.
            csModel.Code = localCode;
            csModel.IntegrationCode = localIntegrationCode;
            csModel.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            csModel.CsConceptId = localCsConceptId;
            csModel.CsDevicePlatformId = localCsDevicePlatformId;
            csModel.DeviceName = localDeviceName;
            csModel.OperatingSystemName = localOperatingSystemName;
            csModel.OperatingSystemVersionNo = localOperatingSystemVersionNo;
            csModel.DeviceSignature = localDeviceSignature;
            csModel.BlockedByCsUserId = localBlockedByCsUserId;
            csModel.IsBlocked = localIsBlocked;
            csModel.BlockedReason = localBlockedReason;
            // Creation and modification times come from the caller as given; utcNow goes only to
            // IndicateModificationAsync on the next line.
            csModel.CreationDateTimeUtc = localCreationDateTimeUtc;
            csModel.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
            // ###################################################################
            // Section: Add Or Update the Model
            // ###################################################################
            if (isNew)
            {
                // As in the string variant, false in createCsDeviceDataRecords sets the Disable
                // flag of the add options, and the model's IsNew is cleared afterwards.
                await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions() { DisableCreateDataAddModel = !createCsDeviceDataRecords });
                csModel.IsNew = false;
            }
            else
            {
                // The update branch likewise maps the flag onto DisableCreateDataChangeModel.
                await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions() { DisableCreateDataChangeModel = !createCsDeviceDataRecords });
            }

            return csModel;
        }

        /// <summary>
        /// Defines the PopulateFromCsDataImportTableRowAsync ...
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <param name="utcNow">The utcNow<see cref="DateTime?"/></param>
        /// <param name="csDataImportTableRow">The csDataImportTableRow<see cref="CsDataImportTableRow"/></param>
        /// <returns>The <see cref="Task"/></returns>
        public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
        {
            // Every local starts at an empty or minimum value and every one is assigned to the
            // model at the end. A column missing from the row therefore clears that field rather
            // than keeping the model's current value.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localCsDevicePlatformCode = string.Empty;
            string localDeviceName = string.Empty;
            string localOperatingSystemName = string.Empty;
            string localOperatingSystemVersionNo = string.Empty;
            string localDeviceSignature = string.Empty;
            string localBlockedByCsUserCode = string.Empty;
            bool localIsBlocked = default;
            string localBlockedReason = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // The as-cast gives null for a model that is not an ICsDevice, and the assignments at
            // the end need a real device.
            ICsDevice populateCsDevice = csModel as ICsDevice;
            // Fields are matched by exact name. Unknown names fall through the switch and are
            // ignored, and a name that appears twice keeps the later value because each match
            // simply reassigns the local.
            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    // Each value is converted by the field's GetValueTyped using the type name
                    // given here, then cast directly, so a converted value of another type throws
                    // InvalidCastException.
                    case nameof(CsModelBase.Id): localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(Guid)); break;
                    case nameof(CsModelBase.Code): localCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsLongString)); break;
                    case nameof(CsModelBase.IntegrationCode): localIntegrationCode = (CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsLongString)); break;
                    case nameof(CsModelBase.PersistenceCsDatabaseEnum): localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum"); break;
                    // The three foreign keys arrive as codes under names that differ from the
                    // model properties (CsConceptCode, CsDevicePlatformCode and
                    // BlockedByCsUserCode) and are resolved to Ids after the loop.
                    case "CsConceptCode": localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case "CsDevicePlatformCode": localCsDevicePlatformCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsDevice.DeviceName): localDeviceName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsDevice.OperatingSystemName): localOperatingSystemName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsDevice.OperatingSystemVersionNo): localOperatingSystemVersionNo = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsDevice.DeviceSignature): localDeviceSignature = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case "BlockedByCsUserCode": localBlockedByCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsDevice.IsBlocked): localIsBlocked = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool"); break;
                    case nameof(CsDevice.BlockedReason): localBlockedReason = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string"); break;
                    case nameof(CsModelBase.CreationDateTimeUtc): localCreationDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime)); break;
                    case nameof(CsModelBase.LastModifiedDateTimeUtc): localLastModifiedDateTimeUtc = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime)); break;
                }
            }
            // ###################################################################
            // Section: Retrieve the Ids of all the Foreign Key Objects (using parameters supplied)
            // ###################################################################
            Guid localCsConceptId = Guid.Empty;
            // The row's own Id is used instead of a lookup only when the row's Code value equals
            // CsCodes.CsConcept and the type name of the manager's DefaultInstance equals it too.
            // Otherwise the concept code is resolved through a related concept manager, as in the
            // parameter variant.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localCsDevicePlatformId = Guid.Empty;
            // The same condition guards the platform Id, so when it holds, all three foreign keys
            // take the row's own Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDevicePlatformId = localId;
            }
            else
            {
                using (ICsDevicePlatformCsActionManagerT localCsDevicePlatformIdCsDevicePlatformCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDevicePlatformId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformIdCsDevicePlatformCsActionManagerT, CsCodes.CsDevicePlatform.ToString(), localCsDevicePlatformCode);
                }
            }
            Guid localBlockedByCsUserId = Guid.Empty;
            // Third use of the same condition, this time for the blocking user's Id.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localBlockedByCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localBlockedByCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localBlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localBlockedByCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localBlockedByCsUserCode);
                }
            }
            // ###################################################################
            // Section: Populate the Model With all the values
            // ###################################################################
            populateCsDevice.Id = localId;
            populateCsDevice.Code = localCode;
            populateCsDevice.IntegrationCode = localIntegrationCode;
            populateCsDevice.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDevice.CsConceptId = localCsConceptId;
            populateCsDevice.CsDevicePlatformId = localCsDevicePlatformId;
            populateCsDevice.DeviceName = localDeviceName;
            populateCsDevice.OperatingSystemName = localOperatingSystemName;
            populateCsDevice.OperatingSystemVersionNo = localOperatingSystemVersionNo;
            populateCsDevice.DeviceSignature = localDeviceSignature;
            populateCsDevice.BlockedByCsUserId = localBlockedByCsUserId;
            populateCsDevice.IsBlocked = localIsBlocked;
            populateCsDevice.BlockedReason = localBlockedReason;
            populateCsDevice.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDevice.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // The model is marked modified with utcNow after the fields are set. Nothing is added
            // or saved here.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevice, utcNow);
        }

        /// <summary>
        /// This method is designed to be used by dynamic class loading mechanisms where only string values are passed in.
        /// If these strings are null, the properties are set to defaults for their data-type.
        /// In addition to the generic CsModel fields, specific object fields are exposed as *AsString where multiple fields determine a value to set.
        /// Ultimately, this procedure facilitates GETTING and SETTING values from disparate sources.
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <param name="utcNow">The utcNow<see cref="DateTime?"/></param>
        /// <param name="IdAsString">The IdAsString<see cref="string"/></param>
        /// <param name="CodeAsString">The CodeAsString<see cref="string"/></param>
        /// <param name="IntegrationCodeAsString">The IntegrationCodeAsString<see cref="string"/></param>
        /// <param name="PersistenceCsDatabaseEnumAsString">The PersistenceCsDatabaseEnumAsString<see cref="string"/></param>
        /// <param name="CsConceptCodeAsString">The CsConceptCodeAsString<see cref="string"/></param>
        /// <param name="CsDevicePlatformCodeAsString">The CsDevicePlatformCodeAsString<see cref="string"/></param>
        /// <param name="DeviceNameAsString">The DeviceNameAsString<see cref="string"/></param>
        /// <param name="OperatingSystemNameAsString">The OperatingSystemNameAsString<see cref="string"/></param>
        /// <param name="OperatingSystemVersionNoAsString">The OperatingSystemVersionNoAsString<see cref="string"/></param>
        /// <param name="DeviceSignatureAsString">The DeviceSignatureAsString<see cref="string"/></param>
        /// <param name="BlockedByCsUserCodeAsString">The BlockedByCsUserCodeAsString<see cref="string"/></param>
        /// <param name="IsBlockedAsString">The IsBlockedAsString<see cref="string"/></param>
        /// <param name="BlockedReasonAsString">The BlockedReasonAsString<see cref="string"/></param>
        /// <param name="CreationDateTimeUtcAsString">The CreationDateTimeUtcAsString<see cref="string"/></param>
        /// <param name="LastModifiedDateTimeUtcAsString">The LastModifiedDateTimeUtcAsString<see cref="string"/></param>
        /// <param name="IsNewAsString">The IsNewAsString<see cref="string"/></param>
        /// <returns>The <see cref="Task"/></returns>
        public async Task PopulateFromStringValuesAsync(
              ICsContext csContext
            , ICsModel csModel
            , DateTime? utcNow

            , string IdAsString = ""
            , string CodeAsString = ""
            , string IntegrationCodeAsString = ""
            , string PersistenceCsDatabaseEnumAsString = ""
            , string CsConceptCodeAsString = ""
            , string CsDevicePlatformCodeAsString = ""
            , string DeviceNameAsString = ""
            , string OperatingSystemNameAsString = ""
            , string OperatingSystemVersionNoAsString = ""
            , string DeviceSignatureAsString = ""
            , string BlockedByCsUserCodeAsString = ""
            , string IsBlockedAsString = ""
            , string BlockedReasonAsString = ""
            , string CreationDateTimeUtcAsString = ""
            , string LastModifiedDateTimeUtcAsString = ""
            , string IsNewAsString = ""
        )
        {
            // The locals are all reassigned from their strings below. The value a blank string
            // produces is whatever CsModelHelper.GetValueTyped returns for that type name.
            Guid localId = Guid.Empty;
            CsLongString localCode = CsLongString.Empty;
            CsLongString localIntegrationCode = CsLongString.Empty;
            CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            string localCsConceptCode = string.Empty;
            string localCsDevicePlatformCode = string.Empty;
            string localDeviceName = string.Empty;
            string localOperatingSystemName = string.Empty;
            string localOperatingSystemVersionNo = string.Empty;
            string localDeviceSignature = string.Empty;
            string localBlockedByCsUserCode = string.Empty;
            bool localIsBlocked = default;
            string localBlockedReason = string.Empty;
            DateTime localCreationDateTimeUtc = DateTime.MinValue;
            DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;
            // Same as-cast as the import variant: a model that is not an ICsDevice gives null
            // here.
            ICsDevice populateCsDevice = csModel as ICsDevice;
            // Each string is converted through CsModelHelper.GetValueTyped with a type name and
            // cast directly. AddOrUpdateByStringParametersAsync passes the model's own Id as text
            // here, which is how that caller keeps the Id when everything else is overwritten.
            localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), CodeAsString);
            localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), IntegrationCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localCsDevicePlatformCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDevicePlatformCodeAsString);
            localDeviceName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeviceNameAsString);
            localOperatingSystemName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OperatingSystemNameAsString);
            localOperatingSystemVersionNo = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", OperatingSystemVersionNoAsString);
            localDeviceSignature = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DeviceSignatureAsString);
            localBlockedByCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedByCsUserCodeAsString);
            localIsBlocked = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsBlockedAsString);
            localBlockedReason = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", BlockedReasonAsString);
            localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUtcAsString);
            localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUtcAsString);
            // ###################################################################
            // Section: Retrieve the Ids of all the Foreign Key Objects (using parameters supplied)
            // ###################################################################
            Guid localCsConceptId = Guid.Empty;
            // The same CsConcept condition as the import variant decides whether the three foreign
            // keys take localId or are looked up by their codes.
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsConceptId = localId;
            }
            else
            {
                using (ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
                {
                    localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
                }
            }
            Guid localCsDevicePlatformId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localCsDevicePlatformId = localId;
            }
            else
            {
                using (ICsDevicePlatformCsActionManagerT localCsDevicePlatformIdCsDevicePlatformCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformCsActionManagerT(CastCsActionManagerT))
                {
                    localCsDevicePlatformId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsDevicePlatformIdCsDevicePlatformCsActionManagerT, CsCodes.CsDevicePlatform.ToString(), localCsDevicePlatformCode);
                }
            }
            Guid localBlockedByCsUserId = Guid.Empty;
            if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
            {
                localBlockedByCsUserId = localId;
            }
            else
            {
                using (ICsUserCsActionManagerT localBlockedByCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
                {
                    localBlockedByCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localBlockedByCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localBlockedByCsUserCode);
                }
            }
            // ###################################################################
            // Section: Populate the Model With all the values
            // ###################################################################
            populateCsDevice.Id = localId;
            // Every property, Id included, is replaced from the converted strings, so blank inputs
            // overwrite fields with converted defaults instead of leaving the loaded values in
            // place.
            populateCsDevice.Code = localCode;
            populateCsDevice.IntegrationCode = localIntegrationCode;
            populateCsDevice.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            populateCsDevice.CsConceptId = localCsConceptId;
            populateCsDevice.CsDevicePlatformId = localCsDevicePlatformId;
            populateCsDevice.DeviceName = localDeviceName;
            populateCsDevice.OperatingSystemName = localOperatingSystemName;
            populateCsDevice.OperatingSystemVersionNo = localOperatingSystemVersionNo;
            populateCsDevice.DeviceSignature = localDeviceSignature;
            populateCsDevice.BlockedByCsUserId = localBlockedByCsUserId;
            populateCsDevice.IsBlocked = localIsBlocked;
            populateCsDevice.BlockedReason = localBlockedReason;
            populateCsDevice.CreationDateTimeUtc = localCreationDateTimeUtc;
            populateCsDevice.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;
            // The model is marked modified with utcNow. AddOrUpdateByStringParametersAsync makes
            // its own modification call afterwards.
            await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDevice, utcNow);
        }

        /// <summary>
        /// Defines the UpdateSelectedPropertiesAsync ...
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <returns>The <see cref="Task"/></returns>
        public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
        {
            // The three related models are loaded one after another, each through its own
            // short-lived manager. The direct casts throw InvalidCastException for a model that is
            // not an ICsDevice.
            await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDevice)csModel);
            await UpdateAndGetSelected_CsDevicePlatformId_CsDevicePlatformAsync(csContext, (ICsDevice)csModel);
            await UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync(csContext, (ICsDevice)csModel);
        }

        /// <summary>
        /// Update and get the CsConcept reference Selected_CsConceptId_CsConcept on this CsDevice model ...
        /// </summary>
        /// <param name="csContext">The <see cref="ICsContext"/> instance used for this operation.</param>
        /// <param name="csModelT">The <see cref="ICsDevice"/> instance to use in this method. Its Selected_CsConceptId_CsConceptleased property will be set by this method.</param>
        /// <returns>The <see cref="Task{CsConcept}/> instance referncing the Selected_CsConceptId_CsConcept.</returns>
        public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDevice csModelT)
        {
            // A related manager is created from the current one and disposed when the using block
            // exits, after the concept referenced by CsConceptId has been stored on the device and
            // returned. The loaded concept's selected and UI properties are not initialized
            // (false).
            using (ICsConceptCsActionManagerT genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);

                return csModelT.Selected_CsConceptId_CsConcept;
            }
        }
        /// <summary>
        /// Update and get the CsDevicePlatform reference Selected_CsDevicePlatformId_CsDevicePlatform on this CsDevice model ...
        /// </summary>
        /// <param name="csContext">The <see cref="ICsContext"/> instance used for this operation.</param>
        /// <param name="csModelT">The <see cref="ICsDevice"/> instance to use in this method. Its Selected_CsDevicePlatformId_CsDevicePlatformleased property will be set by this method.</param>
        /// <returns>The <see cref="Task{CsDevicePlatform}/> instance referncing the Selected_CsDevicePlatformId_CsDevicePlatform.</returns>
        public async Task<CsDevicePlatform> UpdateAndGetSelected_CsDevicePlatformId_CsDevicePlatformAsync(ICsContext csContext, ICsDevice csModelT)
        {
            // Same pattern for the platform referenced by CsDevicePlatformId. The returned value
            // is the property just set, so the caller and the device hold the same object.
            using (ICsDevicePlatformCsActionManagerT genericCsDevicePlatformCsActionManagerT = csContext.CsModelHelper.GetNewCsDevicePlatformCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_CsDevicePlatformId_CsDevicePlatform = await genericCsDevicePlatformCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDevicePlatformId, false);

                return csModelT.Selected_CsDevicePlatformId_CsDevicePlatform;
            }
        }
        /// <summary>
        /// Update and get the CsUser reference Selected_BlockedByCsUserId_CsUser on this CsDevice model ...
        /// </summary>
        /// <param name="csContext">The <see cref="ICsContext"/> instance used for this operation.</param>
        /// <param name="csModelT">The <see cref="ICsDevice"/> instance to use in this method. Its Selected_BlockedByCsUserId_CsUserleased property will be set by this method.</param>
        /// <returns>The <see cref="Task{CsUser}/> instance referncing the Selected_BlockedByCsUserId_CsUser.</returns>
        public async Task<CsUser> UpdateAndGetSelected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsDevice csModelT)
        {
            // Same pattern for the user referenced by BlockedByCsUserId. For Guid.Empty the result
            // is whatever the user manager's GetModelTAsync returns for that Id.
            using (ICsUserCsActionManagerT genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT))
            {
                csModelT.Selected_BlockedByCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.BlockedByCsUserId, false);

                return csModelT.Selected_BlockedByCsUserId_CsUser;
            }
        }


        /// <summary>
        /// Defines the override for ValidateAspectsAsync
        /// </summary>
        /// <param name="csContext">The csContext<see cref="ICsContext"/></param>
        /// <param name="csModel">The csModel<see cref="ICsModel"/></param>
        /// <param name="csValidationResult">The csValidationResult<see cref="ICsValidationResult"/></param>
        /// <returns>The <see cref="Task{ICsValidationResult}"/></returns>
        public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
        {
            // Base aspect checks run first, and the device checks apply only if they passed. Every
            // failure below sets its message and returns at once, so exactly one message is
            // reported, in the order required fields, minimum lengths, maximum lengths.
            csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

            if (csValidationResult.ResultIsSuccessful)
            {
                // Direct cast: a model of another type throws InvalidCastException here instead of
                // failing validation.
                CsDevice csDevice = (CsDevice)csModel;
                // Not Null
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Null and empty are treated alike by coalescing to string.Empty.
                    // Whitespace-only text such as a single space is not empty and passes.
                    if ((csDevice.DeviceName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "DeviceName Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemName ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "OperatingSystemName Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemVersionNo ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "OperatingSystemVersionNo Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.DeviceSignature ?? string.Empty).Equals(string.Empty))
                    {
                        csValidationResult.ResultMessage = "DeviceSignature Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guid.Empty fails here, so a device cannot pass without a platform Id,
                    // whichever path filled it.
                    if (csDevice.CsDevicePlatformId.Equals(Guid.Empty))
                    {
                        csValidationResult.ResultMessage = "CsDevicePlatformId Not Specified!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // Valid Min Lengths
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.DeviceName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "DeviceName Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemName ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "OperatingSystemName Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemVersionNo ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "OperatingSystemVersionNo Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.DeviceSignature ?? string.Empty).ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "DeviceSignature Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.BlockedReason ?? string.Empty).ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "BlockedReason Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDevice.CsDevicePlatformId.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "CsDevicePlatformId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDevice.BlockedByCsUserId.ToString().Length < 0)
                    {
                        csValidationResult.ResultMessage = "BlockedByCsUserId Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDevice.IsBlocked.ToString().Length < 1)
                    {
                        csValidationResult.ResultMessage = "IsBlocked Does not meet minimum number of characters!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                // Valid Max Lengths
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Text fields are capped at 255 characters, counted as .NET string length in
                    // UTF-16 code units. A 256-character DeviceName fails and a 255-character one
                    // passes. Checking stops at the first field over the limit.
                    if ((csDevice.DeviceName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "DeviceName exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemName ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "OperatingSystemName exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.OperatingSystemVersionNo ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "OperatingSystemVersionNo exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.DeviceSignature ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "DeviceSignature exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if ((csDevice.BlockedReason ?? string.Empty).ToString().Length > 255)
                    {
                        csValidationResult.ResultMessage = "BlockedReason exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // Guids are measured through ToString, whose default format has 36 characters
                    // (32 hex digits and 4 hyphens), so every Guid, Guid.Empty included, measures
                    // exactly 36.
                    if (csDevice.CsDevicePlatformId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "CsDevicePlatformId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    if (csDevice.BlockedByCsUserId.ToString().Length > 36)
                    {
                        csValidationResult.ResultMessage = "BlockedByCsUserId exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
                if (csValidationResult.ResultIsSuccessful)
                {
                    // bool.ToString gives "True" (4 characters) or "False" (5), so the limit of 5
                    // matches the longer form.
                    if (csDevice.IsBlocked.ToString().Length > 5)
                    {
                        csValidationResult.ResultMessage = "IsBlocked exceeds the maximum number of characters allowed!";
                        csValidationResult.ResultIsSuccessful = false;
                        return csValidationResult;
                    }
                }
            }

            // This point is reached either when the base failed, in which case its result comes
            // back unchanged, or when every device check passed, leaving the message as the base
            // set it.
            return csValidationResult;
        }

    }
}
