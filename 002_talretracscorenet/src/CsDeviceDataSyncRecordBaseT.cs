/*
 * Generic base for device data sync records, layered on CsModelBaseT<T>. Each setter for the
 * target database, sync direction, device id and the nullable workspace and user filters goes
 * through SetProperty. The async Selected methods pass the currently held model and the id to the
 * context's CsModelHelper.UpdateSelectedPropertyAsync, then store the returned model in the
 * backing field. The Selected properties expose those fields as concrete model types and are
 * attributed to be left out of JSON and out of both server and client persistence.
 */
namespace talretra.cs.core.net;

using System;
using System.Threading.Tasks;

using global::talretra.cs.core.net.Enums;
using global::talretra.cs.core.net.Exceptions;
using global::talretra.cs.core.net.Interfaces;
using global::talretra.cs.core.net.Models;

public abstract class CsDeviceDataSyncRecordBaseT<T> : CsModelBaseT<T>, ICsDeviceDataSyncRecord where T : new()
{
    private CsEnums.CsDatabaseEnum _TargetCsDatabaseEnum;
    public CsEnums.CsDatabaseEnum TargetCsDatabaseEnum
    {
        get
        {
            return _TargetCsDatabaseEnum;
        }
        set
        {
            SetProperty(ref _TargetCsDatabaseEnum, value);
        }
    }

    private CsEnums.CsDeviceDataSyncDirectionEnum _CsDeviceDataSyncDirectionEnum;
    public CsEnums.CsDeviceDataSyncDirectionEnum CsDeviceDataSyncDirectionEnum
    {
        get
        {
            return this._CsDeviceDataSyncDirectionEnum;
        }
        set
        {
            this.SetProperty(ref this._CsDeviceDataSyncDirectionEnum, value);
        }
    }

    private Guid _CsDeviceId;

    public Guid CsDeviceId
    {
        get
        {
            return this._CsDeviceId;
        }
        set
        {
            this.SetProperty(ref this._CsDeviceId, value);
        }
    }

    /// <summary>
    /// The workspace filter is nullable here, while in CsDeviceDataSyncableModelBaseT it is a plain
    /// Guid.
    /// </summary>
    private Guid? _FilterCsWorkspaceId;

    public Guid? FilterCsWorkspaceId
    {
        get
        {
            return this._FilterCsWorkspaceId;
        }
        set
        {
            this.SetProperty(ref this._FilterCsWorkspaceId, value);
        }
    }

    private Guid? _FilterCsUserId;

    public Guid? FilterCsUserId
    {
        get
        {
            return this._FilterCsUserId;
        }
        set
        {
            this.SetProperty(ref this._FilterCsUserId, value);
        }
    }

    /// <summary>
    /// The field is typed as the interface, but the property casts it with as. An ICsDevice that is
    /// not a Models.CsDevice therefore reads as null through the property.
    /// </summary>
    private ICsDevice _Selected_CsDeviceId_CsDevice;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsDevice Selected_CsDeviceId_CsDevice { get => _Selected_CsDeviceId_CsDevice as Models.CsDevice; set => _Selected_CsDeviceId_CsDevice = value; }

    /// <summary>
    /// This field has no property of its own. It is read only through the return value of
    /// Selected_FilterCsWorkspaceId_CsWorkspaceAsync.
    /// </summary>
    private ICsWorkspace _Selected_FilterCsWorkspaceId_CsWorkspace;

    /// <summary>
    /// FilterCsWorkspaceId under the short Wks name the action managers use; a null filter reads
    /// as Guid.Empty.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Guid FilterCsWksId { get => FilterCsWorkspaceId ?? Guid.Empty; set => FilterCsWorkspaceId = value; }

    /// <summary>
    /// Plain auto-property. It is not tied to FilterCsWksId or to the workspace field above, and
    /// nothing in this class assigns it.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsWks Selected_FilterCsWksId_CsWks { get; set; }

    private ICsUser _Selected_FilterCsUserId_CsUser;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsUser Selected_FilterCsUserId_CsUser { get => _Selected_FilterCsUserId_CsUser as Models.CsUser; set => _Selected_FilterCsUserId_CsUser = value; }

    /// <summary>
    /// The result replaces the stored device, so Selected_CsDeviceId_CsDevice shows whatever the
    /// most recent lookup returned.
    /// </summary>
    public async Task<ICsDevice> Selected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        this._Selected_CsDeviceId_CsDevice = (ICsDevice)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsDeviceId_CsDevice, this.CsDeviceId);
        return this._Selected_CsDeviceId_CsDevice;
    }

    public async Task<ICsWorkspace> Selected_FilterCsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // Passes the nullable filter as it stands. How a null id is treated is left to
        // UpdateSelectedPropertyAsync.
        this._Selected_FilterCsWorkspaceId_CsWorkspace = (ICsWorkspace)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspace>(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_FilterCsWorkspaceId_CsWorkspace, this.FilterCsWorkspaceId);
        return this._Selected_FilterCsWorkspaceId_CsWorkspace;
    }

    public async Task<ICsUser> Selected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // Works like the device lookup, but is keyed on the nullable FilterCsUserId. The stored
        // user is then visible through Selected_FilterCsUserId_CsUser.
        this._Selected_FilterCsUserId_CsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_FilterCsUserId_CsUser, this.FilterCsUserId);
        return this._Selected_FilterCsUserId_CsUser;
    }
}
