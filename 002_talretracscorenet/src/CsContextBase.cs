/*
 * Holds the state of one running system: abstract identity members (code, name, slogan, database
 * prefix, model helper), the environment and data region, and the login, workspace and device ids.
 * Services are resolved from SimpleIoc.Default each time their property is read, so whatever is
 * registered at that moment is returned. The constructor needs csSdkIdentifiers and a registered
 * ICsConfigurationProvider. The async lookups turn stored ids into models through CsModelHelper's
 * data managers. Reset clears the login and workspace state, and Dispose runs Reset once per
 * instance. The persistence connection wrapper is static and shared by every instance.
 */
namespace talretra.cs.core.net;

using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

using ModernHttpClient;

using global::talretra.cs.core.net.Enums;
using global::talretra.cs.core.net.Exceptions;
using global::talretra.cs.core.net.Interfaces;
using global::talretra.cs.core.net.Models;
using global::talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.Ioc;

public abstract class CsContextBase : ICsContext
{
    public abstract String SystemCode { get; }

    public abstract String SystemName { get; }

    public abstract String SystemSlogan { get; }

    public abstract String CsDatabaseNamePrefix { get; }

    [JsonIgnore]
    public abstract ICsModelHelper CsModelHelper { get; }

    /// <summary>
    /// IsSdk accepts a single write, and _isSdkSet records whether that write has happened.
    /// </summary>
    private Boolean _isSdk = false;
    private Boolean _isSdkSet = false;

    /// <summary>
    /// Static field, so a wrapper set through any context instance is seen by all of them.
    /// </summary>
    private static ICsPersistenceConnectionWrapper _SharedCsPersistenceConnectionWrapper;

    public Assembly Assembly => this._Assembly;

    public string NameSpace => this._NameSpace;

    public Guid Id { get; set; }

    [JsonIgnore]
    public CsSdkIdentifiers CsSdkIdentifiers { get; private set; }

    [JsonIgnore]
    public ICsAppCrossPlatform CsAppCrossPlatform
    {
        // Resolved from the container on every read and never cached here. Unlike
        // CsClientConfiguration, this getter does not call IsRegistered first.
        get
        {
            return SimpleIoc.Default.GetInstance<ICsAppCrossPlatform>();
        }
    }

    [JsonIgnore]
    public ICsMigrationManager CsMigrationManager
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsMigrationManager>();
        }
    }

    public Guid CsUserRegistrationResponseId { get; set; }

    public CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; set; }

    public Guid CsWorkspaceCsUserContextId { get; set; }

    public ICsRole RestrictToSpecificCsRole { get; set; }

    public abstract Boolean IsPersistenceConnectionAutoTransactionsEnabled { get; set; }

    public CsEnums.CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; private set; }

    public CsEnums.CsDatabaseEnum CsDatabaseEnum { get; set; }

    /// <summary>
    /// Assembly and namespace are stored before the checks because Reset later needs them to read
    /// the data region again. A null csSdkIdentifiers or a missing configuration provider stops
    /// construction with CsBreakoutException.
    /// </summary>
    public CsContextBase(Assembly assembly, String nameSpace, CsSdkIdentifiers csSdkIdentifiers, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, Boolean isServer)
    {
        this._Assembly = assembly;
        this._NameSpace = nameSpace;

        if (csSdkIdentifiers == null)
        {
            throw new CsBreakoutException("You have to give the csSdkIdentifiers parameter to create a CsContext!");
        }
        this.CsSdkIdentifiers = csSdkIdentifiers;

        ICsConfigurationProvider csConfigurationProvider = SimpleIoc.Default.GetInstance<ICsConfigurationProvider>();

        if (csConfigurationProvider == null)
        {
            throw new CsBreakoutException("You have to register a implementation of ICsConfigurationProvider before creating the context");
        }

        // The environment always comes from the provider, keyed by assembly and namespace, whether
        // or not isServer is set.
        this.CsEnvironmentCodeEnum = csConfigurationProvider.GetCsEnvironmentCodeEnum(assembly, nameSpace);

        // On a server the region is read from the configuration provider; otherwise the
        // csDataRegionCodeEnum argument is used.
        if (isServer)
        {
            this.CsDataRegionCodeEnum = csConfigurationProvider.GetCsDataRegionCodeEnum(assembly, nameSpace);
        }
        else
        {
            this.CsDataRegionCodeEnum = csDataRegionCodeEnum;
        }

        // IsServer has a private setter, so this constructor is the only place its value is fixed.
        this.IsServer = isServer;
    }

    /// <summary>
    /// Has an empty body, so the base does no startup work. Subclasses override it to add their
    /// own.
    /// </summary>
    virtual public async Task InitAsync()
    {

    }

    public static ICsPersistenceConnectionWrapper SharedCsPersistenceConnectionWrapperStatic
    {
        get
        {
            return _SharedCsPersistenceConnectionWrapper;
        }
        set
        {
            _SharedCsPersistenceConnectionWrapper = value;
        }
    }

    /// <summary>
    /// Per-instance view of the static wrapper. Assigning through one context replaces the wrapper
    /// for every context.
    /// </summary>
    public ICsPersistenceConnectionWrapper SharedCsPersistenceConnectionWrapper
    {
        get
        {
            return CsContextBase.SharedCsPersistenceConnectionWrapperStatic;
        }
        set
        {
            CsContextBase.SharedCsPersistenceConnectionWrapperStatic = value;
        }
    }

    /// <summary>
    /// Returns null when no ICsClientConfiguration is registered, so callers must handle null.
    /// Reset uses null-conditional calls for this reason.
    /// </summary>
    public ICsClientConfiguration CsClientConfiguration
    {
        get
        {
            ICsClientConfiguration csClientConfiguration = null;

            if (SimpleIoc.Default.IsRegistered<ICsClientConfiguration>())
            {
                csClientConfiguration = SimpleIoc.Default.GetInstance<ICsClientConfiguration>();
            }

            return csClientConfiguration;
        }
    }

    public ICsServerConfiguration CsServerConfiguration
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsServerConfiguration>();
        }
    }

    [JsonIgnore]
    public ICsDatabaseServer CsDatabaseServer
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsDatabaseServer>();
        }
    }

    [JsonIgnore]
    public ICsDeviceSignatureProvider CsDeviceSignatureProvider
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsDeviceSignatureProvider>();
        }
    }

    [JsonIgnore]
    public ICsDataManagerHelper CsDataManagerHelper
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsDataManagerHelper>();
        }
    }

    [JsonIgnore]
    public ICsCryptionProvider CsCryptionProvider
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsCryptionProvider>();
        }
    }

    public ICsFilePersistenceProvider CsFilePersistenceProvider
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsFilePersistenceProvider>();
        }
    }

    [JsonIgnore]
    public ICsDeviceDataSyncManager CsSyncManager
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsDeviceDataSyncManager>();
        }
    }

    [JsonIgnore]
    public Boolean ForceUpgrade { get; set; }

    [JsonIgnore]
    public Boolean HaveNotifedIfOutOfDateButCompatible { get; set; }

    [JsonIgnore]
    public Boolean IsBugManagerInited { get; set; }

    /// <summary>
    /// This member will be automatically set to true if the system is run in server mode. 
    /// </summary>
    [JsonIgnore]
    public Boolean IsServer { get; private set; }

    [JsonIgnore]
    public Boolean IsCsSetupRunning { get; set; }

    public Boolean IsDebugging { get; set; }

    [JsonIgnore]
    public Guid CsDeviceId { get; set; }

    [JsonIgnore]
    public Guid CsDeviceCsValidationResultId { get; set; }

    [JsonIgnore]
    public Guid CsUserLoginResponseId { get; set; }

    [JsonIgnore]
    public Guid CsUserLoginResponseCsValidationResultId { get; set; }

    #region IsSdk

    /// <summary>
    /// Set this property to true if the SDK is used!
    /// </summary>
    public Boolean IsSdk
    {
        get
        {
            return _isSdk;
        }
        set
        {
            // The first assignment is stored and marks the property as set, even when the value is
            // false. Any later assignment throws. For example, IsSdk = false followed by IsSdk =
            // true throws CsBreakoutException, and the value stays false.
            if (_isSdkSet == false)
            {
                _isSdk = value;
                _isSdkSet = true;
                return;
            }
            throw new CsBreakoutException("Cannot set IsSdkSet as it has already been called");
        }
    }

    #endregion

    public DateTime CreationDateTimeUTC { get; set; }

    [JsonIgnore]
    public Guid LoggedInCsUserId { get; set; }

    [JsonIgnore]
    public Guid LoggedInCsWksId { get; set; }

    [JsonIgnore]
    public Boolean LoggedInCsWksIsDefaultForDataRegion { get; set; }

    [JsonIgnore]
    public ICsCustomProperties CsCustomProperties { get; set; }

    [JsonIgnore]
    public string OriginUrlCors { get; set; }

    [JsonIgnore]
    public ICsHttpClientProvider CsHttpClientProvider
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsHttpClientProvider>();
        }
    }

    [JsonIgnore]
    public ICsActionManagerHelper CsActionManagerHelper
    {
        get
        {
            return SimpleIoc.Default.GetInstance<ICsActionManagerHelper>();
        }
    }

    /// <summary>
    /// Returns null in two cases: CsUserLoginResponseId is Guid.Empty, or the loaded login response
    /// is null or has an empty id. Otherwise it makes a second lookup for the user that the
    /// response selects. Both reads reuse the caller's connection container.
    /// </summary>
    public async Task<ICsUser> GetLoggedInCsUserAsync(ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        ICsUser csUser = null;

        if (!this.CsUserLoginResponseId.Equals(Guid.Empty))
        {
            var csUserLoginResponse = await this.CsModelHelper.CsUserLoginResponseDataManager.GetModelByIdAsync(this, CsUserLoginResponse.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this.CsUserLoginResponseId);
            if (this.CsModelHelper.IsModelNotNullAndIdNotEmpty(csUserLoginResponse))
            {
                csUser = await csUserLoginResponse.Selected_CsUserId_CsUserAsync(this, existingCsPersistenceConnectionWrappersContainer);
            }
        }

        return csUser;
    }

    public Boolean IsSdkLicenceValidated { get; private set; }

    /// <summary>
    /// IsSdkLicenceValidated stays false until this runs. Each call overwrites it with the latest
    /// result from CsSdkIdentifiers.ValidateAsync.
    /// </summary>
    public async Task ValidateSdkAsync()
    {
        this.IsSdkLicenceValidated = await this.CsSdkIdentifiers.ValidateAsync(this);
    }

    /// <summary>
    /// Cache for the app record that matches SystemCode. Reset does not clear it, so it survives a
    /// logout.
    /// </summary>
    private ICsApp _CsApp = null;

    public async Task<ICsApp> SelectedCsAppAsync(ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        // The lookup repeats only while the cache is null. If no app matches SystemCode, every
        // call queries again until one is found.
        if (this._CsApp == null)
        {
            this._CsApp = await this.CsModelHelper.CsAppDataManager.GetModelByCodeAsync(this, CsApp.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, this.SystemCode);
        }

        return this._CsApp;
    }

    public async Task<ICsWorkspaceCsUserContext> SelectedCsWorkspaceCsUserContextAsync(ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        ICsWorkspaceCsUserContext csWorkspaceCsUserContext = null;

        // Passes null as the current selection, so nothing carries over between calls. The lookup
        // is keyed on CsWorkspaceCsUserContextId.
        csWorkspaceCsUserContext = (ICsWorkspaceCsUserContext)await this.CsModelHelper.UpdateSelectedPropertyAsync<CsWorkspaceCsUserContext>(this, CsWorkspaceCsUserContext.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, csWorkspaceCsUserContext, this.CsWorkspaceCsUserContextId);

        return csWorkspaceCsUserContext;
    }

    /// <summary>
    /// Returns Guid.Empty when no workspace context id is set, or when the context cannot be loaded
    /// or has an empty id.
    /// </summary>
    public async Task<Guid> SelectedCsWorkspaceIdAsync(ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
    {
        Guid csWorkspaceId = Guid.Empty;

        if (!this.CsWorkspaceCsUserContextId.Equals(Guid.Empty))
        {
            var csWorkspaceCsUserContext = await this.SelectedCsWorkspaceCsUserContextAsync(existingCsPersistenceConnectionWrappersContainer);

            if (this.CsModelHelper.IsModelNotNullAndIdNotEmpty(csWorkspaceCsUserContext))
            {
                csWorkspaceId = csWorkspaceCsUserContext.CsWorkspaceId;
            }
        }

        return csWorkspaceId;
    }

    /// <summary>
    /// Order matters here. Sync is disabled and the database is set to App before the provider
    /// check, so those two changes remain even if the check throws.
    /// </summary>
    public virtual void Reset()
    {
        this.CsSyncManager.IsEnabled = false;

        this.CsDatabaseEnum = CsEnums.CsDatabaseEnum.App;
        ICsConfigurationProvider csConfigurationProvider = SimpleIoc.Default.GetInstance<ICsConfigurationProvider>();

        if (csConfigurationProvider == null)
        {
            throw new CsBreakoutException("You have to register a implementation of ICsConfigurationProvider before creating the context");
        }

        this.CsUserRegistrationResponseId = Guid.Empty;

        // The region is always read again from the provider, even on a client, where the
        // constructor used the caller's argument instead.
        this.CsDataRegionCodeEnum = csConfigurationProvider.GetCsDataRegionCodeEnum(this._Assembly, this._NameSpace);

        this.CsUserLoginResponseCsValidationResultId = Guid.Empty;
        this.CsUserLoginResponseId = Guid.Empty;
        this.LoggedInCsUserId = Guid.Empty;
        this.LoggedInCsWksId = Guid.Empty;
        this.LoggedInCsWksIsDefaultForDataRegion = false;

        this.RestrictToSpecificCsRole = null;

        this.CsWorkspaceCsUserContextId = Guid.Empty;

        // Either the client configuration or its CsAppHelper may be null, and in that case nothing
        // is reset here.
        this.CsClientConfiguration?.CsAppHelper?.Reset();
    }

    #region IDisposable Support

    /// <summary>
    /// Set after the first Dispose so that later calls do not run Reset again.
    /// </summary>
    private Boolean disposedValue = false;

    private readonly Assembly _Assembly;

    private readonly String _NameSpace;

    /// <summary>
    /// With disposing false, only the flag is set and Reset is skipped.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                this.Reset();
            }

            disposedValue = true;
        }
    }

    /// <summary>
    /// Passes true, so the first call runs Reset.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
    }

    #endregion
}
