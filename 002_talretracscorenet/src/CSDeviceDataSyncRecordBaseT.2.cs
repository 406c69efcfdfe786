/*
 * Abstract base for device data sync records: it stores a target database, a sync direction, a
 * device id and optional workspace and user filter ids, each through SetProperty. Three Selected…
 * getters turn the device id and the two filter ids into related models on every read via
 * CSContext.CSModelHelper.UpdateSelectedProperty. Each getter caches its result in a backing field
 * and is excluded from JSON. The filter ids are nullable and reach the helper as they stand.
 */
using System;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

namespace talretra.cs.core.net
{
    using Attributes;
    using Enums;
    using Interfaces;
    using Models;
    using Static;

    /// <summary>
    /// T needs a parameterless constructor. TargetCSDatabaseEnum is a plain settable property
    /// stored through SetProperty.
    /// </summary>
    public abstract class CSDeviceDataSyncRecordBaseT<T> : CSModelBaseT<T>, ICSDeviceDataSyncRecord, ICSDatabaseEnumReTargetable
        where T : new()
    {
        #region startof Private, Backing Fields
        private CSEnums.CSDatabaseEnum _TargetCSDatabaseEnum;
        private CSEnums.CSDeviceDataSyncDirectionEnum _CSDeviceDataSyncDirectionEnum;
        private Guid _CSDeviceId;
        /// <summary>
        /// Nullable, unlike the Guid filters in the syncable-model base, so null is a possible
        /// value and is passed to the helper unchanged.
        /// </summary>
        private Guid? _FilterCSWorkspaceId;
        private Guid? _FilterCSUserId;
        private ICSDevice _Selected_CSDeviceId_CSDevice;
        private ICSWorkspace _Selected_FilterCSWorkspaceId_CSWorkspace;
        private ICSUser _Selected_FilterCSUserId_CSUser;
        #endregion endof Private, Backing Fields

        #region startof Public Properties
        public CSEnums.CSDatabaseEnum TargetCSDatabaseEnum
        {
            get => _TargetCSDatabaseEnum;
            set => SetProperty(ref _TargetCSDatabaseEnum, value);
        }

        public CSEnums.CSDeviceDataSyncDirectionEnum CSDeviceDataSyncDirectionEnum
        { get => _CSDeviceDataSyncDirectionEnum; set => SetProperty(ref _CSDeviceDataSyncDirectionEnum, value); }
        public Guid CSDeviceId
        { get => _CSDeviceId; set => SetProperty(ref _CSDeviceId, value); }
        public Guid? FilterCSWorkspaceId
        { get => _FilterCSWorkspaceId; set => SetProperty(ref _FilterCSWorkspaceId, value); }
        public Guid? FilterCSUserId
        { get => _FilterCSUserId; set => SetProperty(ref _FilterCSUserId, value); }

        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSDevice Selected_CSDeviceId_CSDevice
        {
            get
            {
                // Checked before CSContext is read, so every read of this property first passes
                // the initialization check.
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // A container is created on each read and disposed when the getter ends. The
                // helper gets the cached device plus CSDeviceId, and its result replaces the
                // cache.
                _Selected_CSDeviceId_CSDevice = (ICSDevice)CSContext.CSModelHelper.UpdateSelectedProperty<CSDevice>(CSContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_CSDeviceId_CSDevice, CSDeviceId);
                return _Selected_CSDeviceId_CSDevice;
            }
            
        }

        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSWorkspace Selected_FilterCSWorkspaceId_CSWorkspace
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // FilterCSWorkspaceId may be null here. How a null id resolves is up to the
                // helper, and its result still overwrites the cached workspace.
                _Selected_FilterCSWorkspaceId_CSWorkspace = (ICSWorkspace)CSContext.CSModelHelper.UpdateSelectedProperty<CSWorkspace>(CSContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_FilterCSWorkspaceId_CSWorkspace, FilterCSWorkspaceId);
                return _Selected_FilterCSWorkspaceId_CSWorkspace;
            }
            
        }

        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSUser Selected_FilterCSUserId_CSUser
        {
            get
            {
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // Same pattern keyed by the nullable FilterCSUserId, resolved against CSUser's
                // default database.
                _Selected_FilterCSUserId_CSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_FilterCSUserId_CSUser, FilterCSUserId);
                return _Selected_FilterCSUserId_CSUser;
            }
            
        }
        #endregion endof Public Properties

        #region startof Constructors

        protected CSDeviceDataSyncRecordBaseT()
        {
        }

        #endregion endof Constructors
    }
}
