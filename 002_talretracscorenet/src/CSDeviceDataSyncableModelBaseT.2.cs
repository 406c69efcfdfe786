/*
 * Abstract base for device-syncable models: it stores a target database, an applied flag, a device
 * id, workspace and user filter ids, and creation and last-modified user ids, all through
 * SetProperty. Three Selected… getters turn the device and filter ids into related models on every
 * read through CSContext.CSModelHelper.UpdateSelectedProperty. Each caches its result in a backing
 * field and is excluded from JSON. Unlike the sync record base, the filter ids here are
 * non-nullable Guids, so an unset filter reaches the helper as Guid.Empty.
 */
using System;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;

namespace talretra.cs.core.net
{
    using Attributes;
    using Interfaces;
    using Models;

    /// <summary>
    /// T needs a parameterless constructor. Only the device and the two filters get lookup getters;
    /// the user ids stay plain ids.
    /// </summary>
    public abstract class CSDeviceDataSyncableModelBaseT<T> : CSModelBaseT<T>, ICSDeviceDataSyncableModel, ICSDatabaseEnumReTargetable
        where T : new()
    {

        #region startof Private, Backing Fields
        //Fields
        private Enums.CSEnums.CSDatabaseEnum _TargetCSDatabaseEnum;
        /// <summary>
        /// Stored and raised through SetProperty; nothing in this class reads or sets it.
        /// </summary>
        private bool _IsSyncApplied;
        private Guid _CSDeviceId;
        /// <summary>
        /// Defaults to Guid.Empty rather than null, because the type is not nullable.
        /// </summary>
        private Guid _FilterCSWorkspaceId;
        private Guid _FilterCSUserId;
        /// <summary>
        /// The creation and last-modified user ids have no Selected… getter in this class, so
        /// nothing here resolves them to users.
        /// </summary>
        private Guid _CreationCSUserId;
        private Guid _LastModifiedCSUserId;
        private ICSDevice _Selected_CSDeviceId_CSDevice;
        private ICSWorkspace _Selected_FilterCSWorkspaceId_CSWorkspace;
        private ICSUser _Selected_FilterCSUserId_CSUser;

        #endregion endof Private, Backing Fields

        #region startof Public Properties
        public Enums.CSEnums.CSDatabaseEnum TargetCSDatabaseEnum { get => _TargetCSDatabaseEnum; set => SetProperty(ref _TargetCSDatabaseEnum, value); }
        public bool IsSyncApplied
        { get => _IsSyncApplied; set => SetProperty(ref _IsSyncApplied, value); }
        public Guid CSDeviceId
        { get => _CSDeviceId; set => SetProperty(ref _CSDeviceId, value); }
        public Guid FilterCSWorkspaceId
        { get => _FilterCSWorkspaceId; set => SetProperty(ref _FilterCSWorkspaceId, value); }
        public Guid FilterCSUserId
        { get => _FilterCSUserId; set => SetProperty(ref _FilterCSUserId, value); }
        public Guid CreationCSUserId
        { get => _CreationCSUserId; set => SetProperty(ref _CreationCSUserId, value); }
        public Guid LastModifiedCSUserId
        { get => _LastModifiedCSUserId; set => SetProperty(ref _LastModifiedCSUserId, value); }

        [JsonIgnore]
        [ClientIgnoreForPersistence]
        [ServerIgnoreForPersistence]
        public ICSDevice Selected_CSDeviceId_CSDevice
        {
            get
            {
                // Runs before CSContext is used, so each read first passes the initialization
                // check.
                ValidateIsInitialized();
                using var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>();
                // A container is created on each read and disposed when the getter returns. The
                // cached device and CSDeviceId go to the helper, and its result replaces the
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
                // Receives a plain Guid, so an unset workspace filter is looked up with
                // Guid.Empty.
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
                // Same lookup keyed by FilterCSUserId, resolved against CSUser's default database
                // and cached in its own field.
                _Selected_FilterCSUserId_CSUser = (ICSUser)CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, _Selected_FilterCSUserId_CSUser, FilterCSUserId);
                return _Selected_FilterCSUserId_CSUser;
            }
            
        }

        #endregion endof Public Properties

        #region startof Constructors

        protected CSDeviceDataSyncableModelBaseT()
        {
        }

        #endregion endof Constructors
    }
}
