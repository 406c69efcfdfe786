/*
 * Represents the link between a user and a device, with a blocked state, a reason for the block
 * and the user who set it, and builds on the shared base model. The reference ids are resolved to
 * related user and device objects through navigation methods. Each navigation method caches its
 * result in a private field, and the device lookup also feeds the "name, platform" label used in
 * lists. Listing-new, listing-edit and edit actions are refused; every other action is left to the
 * base rules. Two import paths, one from a data-import row and one from separate strings, fill
 * local values first, turn the reference codes into ids, assign all properties together, and then
 * report the change to the model helper.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Constants;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models;

public partial class CsUserDevice : CsModelBaseT<CsUserDevice>, ICsUserDevice
{

    /// <summary>
    /// Derived only from IsBlocked and has no setter; the three attributes keep it out of JSON and
    /// out of both persistence sides, so it is never stored or read back.
    /// </summary>
    [ServerIgnoreForPersistence]
    [ClientIgnoreForPersistence]
    [JsonIgnore]
    public bool IsNotBlocked
    {
        get
        {
            return !IsBlocked;
        }
    }

    /// <summary>
    /// CsDeviceName with CsPlatform id appended.
    /// </summary>
    public async Task<string> UserCsDeviceNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // Both the device name and the platform id come from the device found through CsDeviceId
        // by the caching navigation method, so the label follows whatever device that method
        // currently returns.
        var device = await Selected_CsDeviceId_CsDeviceAsync(csContext, existingCsPersistenceConnectionWrappersContainer);

        var deviceCsDeviceName = device.DeviceName;

        var deviceCsDevice = await Selected_CsDeviceId_CsDeviceAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
        var deviceCsPlatformAsString = deviceCsDevice.CsPlatformId.ToString();

        // For a device named "Lobby tablet" whose CsPlatformId prints as 7, the result is "Lobby
        // tablet, 7"; the platform part is whatever ToString gives for that id.
        var stringToReturn = $"{deviceCsDeviceName}, {deviceCsPlatformAsString}";

        return stringToReturn;
    }

    /// <summary>
    /// The three listed actions are refused for every user device, whatever the base would decide;
    /// any other action is passed to the base check with all of its arguments unchanged.
    /// </summary>
    public override async Task<bool> IsCsActionAllowedAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsEnums.CsActionEnum csActionEnum, string? overridedCsActionName, ICsConceptAspect? csConceptAspect)
    {
        var isCsActionAllowed = false;

        switch (csActionEnum)
        {
            case CsEnums.CsActionEnum.ListingNew:
            case CsEnums.CsActionEnum.ListingEdit:
            case CsEnums.CsActionEnum.Edit:
                {
                    isCsActionAllowed = false;
                    break;
                }
            default:
                {
                    isCsActionAllowed = await base.IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csActionEnum, overridedCsActionName, csConceptAspect);
                    break;
                }
        }

        return isCsActionAllowed;
    }

    /// <summary>
    /// The list label is the same "name, platform" string that UserCsDeviceNameAsync builds, so
    /// changing that format changes what lists show.
    /// </summary>
    public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        var result = await UserCsDeviceNameAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
        return result;
    }

}

// logic
public partial class CsUserDevice : CsModelBaseT<CsUserDevice>, ICsUserDevice
{
    /// <summary>
    /// Fallback database for this type, returned by GetDefaultTargetPersistenceCsDatabaseEnum when
    /// the instance carries no sync target of its own.
    /// </summary>
    public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.App;

}


// persistence
public partial class CsUserDevice : CsModelBaseT<CsUserDevice>, ICsUserDevice
{
    /// <summary>
    /// Holds Guid.Empty when an import gave no user code; it is the key that
    /// Selected_CsUserId_CsUserAsync passes to the model helper.
    /// </summary>
    public Guid CsUserId
    {
        get
        {
            return this._CsUserId;
        }

        set
        {
            this.SetProperty(ref this._CsUserId, value, "CsUserId", null);
        }
    }
    private Guid _CsUserId = default(Guid);

    /// <summary>
    /// Key for the device navigation, and through it for the device name and platform shown in
    /// lists.
    /// </summary>
    public Guid CsDeviceId
    {
        get
        {
            return this._CsDeviceId;
        }

        set
        {
            this.SetProperty(ref this._CsDeviceId, value, "CsDeviceId", null);
        }
    }
    private Guid _CsDeviceId = default(Guid);

    /// <summary>
    /// Starts as null on a new instance, but a data-import row without this field leaves it as an
    /// empty string instead.
    /// </summary>
    public string BlockedReason
    {
        get
        {
            return this._BlockedReason;
        }

        set
        {
            this.SetProperty(ref this._BlockedReason, value, "BlockedReason", null);
        }
    }
    private string _BlockedReason = default(string);

    /// <summary>
    /// IsNotBlocked always returns the opposite of this value.
    /// </summary>
    public bool IsBlocked
    {
        get
        {
            return this._IsBlocked;
        }

        set
        {
            this.SetProperty(ref this._IsBlocked, value, "IsBlocked", null);
        }
    }
    private bool _IsBlocked = default(bool);

    /// <summary>
    /// Guid.Empty when no blocking user code was imported; it is resolved through the same user
    /// data manager as CsUserId.
    /// </summary>
    public Guid BlockedByCsUserId
    {
        get
        {
            return this._BlockedByCsUserId;
        }

        set
        {
            this.SetProperty(ref this._BlockedByCsUserId, value, "BlockedByCsUserId", null);
        }
    }
    private Guid _BlockedByCsUserId = default(Guid);
}

// public
public partial class CsUserDevice
{

    public CsUserDevice(): base()
    {
    }
}

// logic
public partial class CsUserDevice
{
    /// <summary>
    /// An instance that also implements ICsDeviceDataSyncRecord is sent to that record's own target
    /// database; any other instance falls back to the static App default.
    /// </summary>
    public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
    {
        if (this is ICsDeviceDataSyncRecord csDataSyncRecord)
            return csDataSyncRecord.TargetCsDatabaseEnum;
        else
            return CsUserDevice.StaticDefaultTargetPersistenceCsDatabaseEnum;
    }
}


// navigationandselectionpropertiesandmethods
public partial class CsUserDevice
{
    /// <summary>
    /// The cached user and the current CsUserId are both handed to the model helper, and whatever
    /// it returns replaces the cache, so each call can change what the synchronous property below
    /// returns.
    /// </summary>
    public async Task<ICsUser?> Selected_CsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
    {
        _Selected_CsUserId_CsUser = (ICsUser?)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsUserId_CsUser, CsUserId));
        return _Selected_CsUserId_CsUser;
    }
    private ICsUser? _Selected_CsUserId_CsUser = default;
    /// <summary>
    /// Reads only the cached field and does no lookup; the as-cast gives null when the cache is
    /// empty or holds an ICsUser that is not a CsUser. Setting it seeds the cache that the next
    /// async call passes to the helper.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public CsUser Selected_CsUserId_CsUser { get => _Selected_CsUserId_CsUser as CsUser; set => _Selected_CsUserId_CsUser = value; }

    /// <summary>
    /// Same caching pattern as the user lookup, keyed by CsDeviceId; UserCsDeviceNameAsync depends
    /// on this method.
    /// </summary>
    public async Task<ICsDevice?> Selected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
    {
        _Selected_CsDeviceId_CsDevice = (ICsDevice?)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsDeviceId_CsDevice, CsDeviceId));
        return _Selected_CsDeviceId_CsDevice;
    }
    private ICsDevice? _Selected_CsDeviceId_CsDevice = default;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public CsDevice Selected_CsDeviceId_CsDevice { get => _Selected_CsDeviceId_CsDevice as CsDevice; set => _Selected_CsDeviceId_CsDevice = value; }

    /// <summary>
    /// Resolves BlockedByCsUserId into its own cache, separate from the CsUserId user, so the two
    /// users never overwrite each other.
    /// </summary>
    public async Task<ICsUser?> Selected_BlockedByCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer)
    {
        _Selected_BlockedByCsUserId_CsUser = (ICsUser?)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_BlockedByCsUserId_CsUser, BlockedByCsUserId));
        return _Selected_BlockedByCsUserId_CsUser;
    }
    private ICsUser? _Selected_BlockedByCsUserId_CsUser = default;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public CsUser Selected_BlockedByCsUserId_CsUser { get => _Selected_BlockedByCsUserId_CsUser as CsUser; set => _Selected_BlockedByCsUserId_CsUser = value; }
}



// csdataimport
public partial class CsUserDevice
{

    /// <summary>
    /// Reads the row's fields into locals, resolves the reference codes to ids, and only then
    /// writes every property. A missing field keeps its default: Guid.Empty, an empty string,
    /// false, DateTime.MinValue or the Empty database value.
    /// </summary>
    public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
    {
        Guid localId = Guid.Empty;
        String localCode = string.Empty;
        String localIntegrationCode = string.Empty;
        String? localCsConceptCode = String.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        String? localCsUserCode = String.Empty;
        String? localCsDeviceCode = String.Empty;
        String localBlockedReason = string.Empty;
        bool localIsBlocked = false;
        String? localBlockedByCsUserCode = String.Empty;
        DateTime localCreationDateTimeUTC = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

        // Field names that match no case are ignored. If a name occurs twice, the later field
        // wins, because each match overwrites the local.
        foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
        {
            switch (csDataImportTableRowField.FieldNameAsString)
            {
                case nameof(Id):
                    {
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid")!;
                        break;
                    }
                case nameof(Code):
                    {
                        localCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string")!;
                        break;
                    }
                case nameof(IntegrationCode):
                    {
                        localIntegrationCode = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string")!;
                        break;
                    }
                // Reference columns carry codes rather than ids, so they are matched by literal
                // names and turned into ids after the loop.
                case "CsConceptCode":
                    {
                        localCsConceptCode = (String?)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    }
                case nameof(PersistenceCsDatabaseEnum):
                    {
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum")!;
                        break;
                    }
                case "CsUserCode":
                    {
                        localCsUserCode = (String?)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    }
                case "CsDeviceCode":
                    {
                        localCsDeviceCode = (String?)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    }
                case nameof(BlockedReason):
                    {
                        localBlockedReason = (String)csDataImportTableRowField.GetValueTyped(csContext, true, "string")!;
                        break;
                    }
                case nameof(IsBlocked):
                    {
                        localIsBlocked = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool")!;
                        break;
                    }
                case "BlockedByCsUserCode":
                    {
                        localBlockedByCsUserCode = (String?)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    }
                case nameof(CreationDateTimeUTC):
                    {
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime")!;
                        break;
                    }
                case nameof(LastModifiedDateTimeUTC):
                    {
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime")!;
                        break;
                    }
            }
        }

        Guid localCsConceptId;
        // Codes start as empty strings, so a missing code field, like a null value, skips the
        // lookup and yields an empty Guid.
        if (!String.IsNullOrEmpty(localCsConceptCode))
        {
            // Each reference is looked up by code through the data manager of its own type, using
            // that type's default database and the caller's connection container.
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))!.Id;
        }
        else
        {
            localCsConceptId = Guid.Empty;
        }

        Guid localCsUserId;
        if (!String.IsNullOrEmpty(localCsUserCode))
        {
            localCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserCode))!.Id;
        }
        else
        {
            localCsUserId = Guid.Empty;
        }

        Guid localCsDeviceId;
        if (!String.IsNullOrEmpty(localCsDeviceCode))
        {
            localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode))!.Id;
        }
        else
        {
            localCsDeviceId = Guid.Empty;
        }

        Guid localBlockedByCsUserId;
        if (!String.IsNullOrEmpty(localBlockedByCsUserCode))
        {
            // The blocking user is found through the same user data manager as CsUserId, so a
            // single code could resolve both to the same user.
            localBlockedByCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localBlockedByCsUserCode))!.Id;
        }
        else
        {
            localBlockedByCsUserId = Guid.Empty;
        }

        // Properties are written only after all parsing and lookups are done, so an exception from
        // any of those steps leaves the instance unchanged.
        Id = localId;
        Code = localCode;
        IntegrationCode = localIntegrationCode;
        CsConceptId = localCsConceptId;
        PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        CsUserId = localCsUserId;
        CsDeviceId = localCsDeviceId;
        BlockedReason = localBlockedReason;
        IsBlocked = localIsBlocked;
        BlockedByCsUserId = localBlockedByCsUserId;
        CreationDateTimeUTC = localCreationDateTimeUTC;
        LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

        // Called last, so the helper receives the instance with every imported value already set.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }

    /// <summary>
    /// Same flow as the row import, but every value arrives as its own string parameter, defaulting
    /// to an empty string, rather than as a named field.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer? existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, String IsNewAsString, String IdAsString = "", String CodeAsString = "", String IntegrationCodeAsString = "", String CsConceptCodeAsString = "", String PersistenceCsDatabaseEnumAsString = "", String CsUserCodeAsString = "", String CsDeviceCodeAsString = "", String BlockedReasonAsString = "", String IsBlockedAsString = "", String BlockedByCsUserCodeAsString = "", String CreationDateTimeUTCAsString = "", String LastModifiedDateTimeUTCAsString = "")
    {
        Guid localId = Guid.Empty;
        String localCode = string.Empty;
        String localIntegrationCode = string.Empty;
        String? localCsConceptCode = String.Empty;
        CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        String? localCsUserCode = String.Empty;
        String? localCsDeviceCode = String.Empty;
        String localBlockedReason = string.Empty;
        bool localIsBlocked = false;
        String? localBlockedByCsUserCode = String.Empty;
        DateTime localCreationDateTimeUTC = DateTime.MinValue;
        DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

        // Each string is converted with the same type names the row import uses, in parameter
        // order; the non-code results are cast straight to their value types.
        localId = (Guid)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "Guid", IdAsString)!;
        localCode = (String)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", CodeAsString)!;
        localIntegrationCode = (String)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", IntegrationCodeAsString)!;
        // Only the code fields are read as nullable; a null or empty result here gives an empty
        // reference id below.
        localCsConceptCode = (String?)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString)!;
        localCsUserCode = (String?)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", CsUserCodeAsString);
        localCsDeviceCode = (String?)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
        localBlockedReason = (String)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", BlockedReasonAsString)!;
        localIsBlocked = (bool)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "bool", IsBlockedAsString)!;
        localBlockedByCsUserCode = (String?)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "string", BlockedByCsUserCodeAsString);
        localCreationDateTimeUTC = (DateTime)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString)!;
        localLastModifiedDateTimeUTC = (DateTime)csContext!.CsModelHelper!.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString)!;

        // Code-to-id resolution works the same way here: an empty or null code gives Guid.Empty
        // and skips the lookup.
        Guid localCsConceptId;
        if (!String.IsNullOrEmpty(localCsConceptCode))
        {
            localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode))!.Id;
        }
        else
        {
            localCsConceptId = Guid.Empty;
        }

        Guid localCsUserId;
        if (!String.IsNullOrEmpty(localCsUserCode))
        {
            localCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsUserCode))!.Id;
        }
        else
        {
            localCsUserId = Guid.Empty;
        }
        Guid localCsDeviceId;
        if (!String.IsNullOrEmpty(localCsDeviceCode))
        {
            localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode))!.Id;
        }
        else
        {
            localCsDeviceId = Guid.Empty;
        }

        Guid localBlockedByCsUserId;
        if (!String.IsNullOrEmpty(localBlockedByCsUserCode))
        {
            localBlockedByCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localBlockedByCsUserCode))!.Id;
        }
        else
        {
            localBlockedByCsUserId = Guid.Empty;
        }

        // As in the row import, assignment waits until every conversion and lookup has finished,
        // so a failure part-way through leaves the properties untouched.
        Id = localId;
        Code = localCode;
        IntegrationCode = localIntegrationCode;
        CsConceptId = localCsConceptId;
        PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        CsUserId = localCsUserId;
        CsDeviceId = localCsDeviceId;
        BlockedReason = localBlockedReason;
        IsBlocked = localIsBlocked;
        BlockedByCsUserId = localBlockedByCsUserId;
        CreationDateTimeUTC = localCreationDateTimeUTC;
        LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

        // Reports the fully populated instance to the model helper, the same final step as the row
        // import.
        await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
}
