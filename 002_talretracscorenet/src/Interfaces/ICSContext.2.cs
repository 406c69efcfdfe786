/*
 * Declares the shared context that is passed as the first argument to data manager, data manager
 * helper and sync calls. It carries identity, system labels, database and region selection, and
 * the selected workspace user context. It also gives access to configuration, cryption, model,
 * data manager and sync helpers. It is IDisposable, so whoever holds it must dispose it. Some
 * members are settable, so callers can switch database, region or workspace user context id, while
 * the environment code and helpers stay read-only.
 */
using System;
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSContext : IDisposable
    {
        Guid Id { get; }
        CSSDKIdentifiers CSSDKIdentifiers { get; }
        string SystemCode { get; }
        string SystemName { get; }
        string SystemSlogan { get; }
        ICSApp CSApp { get; }
        CSEnums.CSDatabaseEnum CSDatabaseEnum { get; set; }
        ICSMigrationManager CSMigrationManager { get; }
        Guid CSUserRegistrationResponseId { get; set; }
        CSEnums.CSDataRegionCodeEnum CSDataRegionCodeEnum { get; set; }
        /// <summary>
        /// The environment code is read-only here, while the region code on the line before it is
        /// settable.
        /// </summary>
        CSEnums.CSEnvironmentCodeEnum CSEnvironmentCodeEnum { get; }

        /// <summary>
        /// This settable id sits beside the read-only SelectedCSWorkspaceCSUserContext, and the
        /// contract does not tie the two together.
        /// </summary>
        Guid CSWorkspaceCSUserContextId { get; set; }
        ICSWorkspaceCSUserContext SelectedCSWorkspaceCSUserContext { get; }
        ICSRole RestrictToSpecificCSRole { get; set; }

        string CSDatabaseNamePrefix { get; }
        ICSDatabaseServer CSDatabaseServer { get; }
        ICSClientConfiguration CSClientConfiguration { get; }
        ICSServerConfiguration CSServerConfiguration { get; }
        ICSDeviceSignatureProvider CSDeviceSignatureProvider { get; }
        ICSCryptionProvider CSCryptionProvider { get; }
        ICSModelHelper CSModelHelper { get; }
        ICSDataManagerHelper CSDataManagerHelper { get; }
        ICSDeviceDataSyncManager CSSyncManager { get; }
        ICSAppCrossPlatform CSAppCrossPlatform { get; }

        bool IsServer { get; }
        bool IsBugManagerInited { get; set; }

        bool IsCSSetupRunning { get; set; }

        bool IsDebugging { get; set; }

        bool IsSDK { get; set; }


        #region Local use
        /// <summary>
        /// JsonIgnore keeps these device and login ids out of Newtonsoft.Json serialization of the
        /// context.
        /// </summary>
        [JsonIgnore]
        Guid CSDeviceId { get; set; }
        [JsonIgnore]
        Guid CSDeviceCSValidationResultId { get; set; }
        [JsonIgnore]
        Guid CSUserLoginResponseId { get; set; }
        [JsonIgnore]
        Guid CSUserLoginResponseCSValidationResultId { get; set; }
        bool HaveNotifedIfOutOfDateButCompatible { get; set; }
        bool ForceUpgrade { get; set; }
        DateTime CreationDateTimeUTC { get; set; }
        ICSPersistenceConnectionWrapper SharedCSPersistenceConnectionWrapper { get; set; }
        /// <summary>
        /// Takes the same connection wrappers container type that the data manager methods take, so
        /// a caller can pass in the container it already uses.
        /// </summary>
        ICSUser GetLoggedInCSUser(ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        #endregion Local use


        void Reset();
    }
}
