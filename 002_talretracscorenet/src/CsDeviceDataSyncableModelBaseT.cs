/*
 * Generic base for models that take part in device data sync, layered on CsModelBaseT<T>. It adds
 * the target database, an IsSyncApplied flag, the device id, workspace and user filters, and
 * creation and last-modified user ids, all set through SetProperty. The filters are plain Guids,
 * so an unset filter is Guid.Empty rather than null. The async Selected methods resolve the
 * device, workspace and user through the context's CsModelHelper, passing the held model and the
 * id, and store the result in the backing field. The Selected properties are attributed to be left
 * out of JSON and out of server and client persistence.
 */
namespace talretra.cs.core.net;

using System;
using System.Threading.Tasks;

using global::talretra.cs.core.net.Enums;
using global::talretra.cs.core.net.Exceptions;
using global::talretra.cs.core.net.Interfaces;
using global::talretra.cs.core.net.Models;

public abstract class CsDeviceDataSyncableModelBaseT<T> : CsModelBaseT<T>, ICsDeviceDataSyncableModel where T : new()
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

    /// <summary>
    /// Stored through SetProperty only. Nothing in this class reads or changes it.
    /// </summary>
    private Boolean _IsSyncApplied;

    public Boolean IsSyncApplied
    {
        get
        {
            return this._IsSyncApplied;
        }
        set
        {
            this.SetProperty(ref this._IsSyncApplied, value);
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
    /// A non-nullable Guid, so a model that never sets it carries Guid.Empty as its workspace
    /// filter.
    /// </summary>
    private Guid _FilterCsWorkspaceId;

    public Guid FilterCsWorkspaceId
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

    private Guid _FilterCsUserId;

    public Guid FilterCsUserId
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
    /// Stored only. This class does not fill it in when the model is created.
    /// </summary>
    private Guid _CreationCsUserId;

    public Guid CreationCsUserId
    {
        get
        {
            return this._CreationCsUserId;
        }
        set
        {
            this.SetProperty(ref this._CreationCsUserId, value);
        }
    }

    /// <summary>
    /// Like CreationCsUserId, nothing here updates it on change. Whoever saves the model must set
    /// it.
    /// </summary>
    private Guid _LastModifiedCsUserId;

    public Guid LastModifiedCsUserId
    {
        get
        {
            return this._LastModifiedCsUserId;
        }
        set
        {
            this.SetProperty(ref this._LastModifiedCsUserId, value);
        }
    }

    /// <summary>
    /// The as cast means an ICsDevice that is not a Models.CsDevice reads as null through the
    /// property, even though the field holds it.
    /// </summary>
    private ICsDevice _Selected_CsDeviceId_CsDevice;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsDevice Selected_CsDeviceId_CsDevice { get => _Selected_CsDeviceId_CsDevice as Models.CsDevice; set => _Selected_CsDeviceId_CsDevice = value; }

    /// <summary>
    /// No property exposes this field. It is returned only by
    /// Selected_FilterCsWorkspaceId_CsWorkspaceAsync.
    /// </summary>
    private ICsWorkspace _Selected_FilterCsWorkspaceId_CsWorkspace;

    /// <summary>
    /// FilterCsWorkspaceId under the short Wks name the action managers use.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Guid FilterCsWksId { get => FilterCsWorkspaceId; set => FilterCsWorkspaceId = value; }

    /// <summary>
    /// Independent auto-property. It is not linked to FilterCsWksId or to the workspace field, and
    /// nothing here sets it.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsWks Selected_FilterCsWksId_CsWks { get; set; }

    private ICsUser _Selected_FilterCsUserId_CsUser;
    [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
    public Models.CsUser Selected_FilterCsUserId_CsUser { get => _Selected_FilterCsUserId_CsUser as Models.CsUser; set => _Selected_FilterCsUserId_CsUser = value; }

    /// <summary>
    /// The returned device overwrites the field, so the property reflects the latest lookup for
    /// CsDeviceId.
    /// </summary>
    public async Task<ICsDevice> Selected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        this._Selected_CsDeviceId_CsDevice = (ICsDevice)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDevice>(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_CsDeviceId_CsDevice, this.CsDeviceId);
        return this._Selected_CsDeviceId_CsDevice;
    }

    public async Task<ICsWorkspace> Selected_FilterCsWorkspaceId_CsWorkspaceAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // Since FilterCsWorkspaceId cannot be null here, an unset filter is passed as Guid.Empty.
        this._Selected_FilterCsWorkspaceId_CsWorkspace = (ICsWorkspace)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspace>(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_FilterCsWorkspaceId_CsWorkspace, this.FilterCsWorkspaceId);
        return this._Selected_FilterCsWorkspaceId_CsWorkspace;
    }

    public async Task<ICsUser> Selected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // Keyed on FilterCsUserId, which is Guid.Empty when unset. The result replaces the user
        // read by Selected_FilterCsUserId_CsUser.
        this._Selected_FilterCsUserId_CsUser = (ICsUser)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this._Selected_FilterCsUserId_CsUser, this.FilterCsUserId);
        return this._Selected_FilterCsUserId_CsUser;
    }
}
