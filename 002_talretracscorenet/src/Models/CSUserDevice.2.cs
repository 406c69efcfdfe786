/*
 * Links a user to a device and records whether that pairing is blocked, by whom and why. The
 * stored keys resolve to the related users and the device through Selected_ properties, each
 * running a lookup via CSContext.CSModelHelper with its own disposable connection container from
 * SimpleIoc. UserCSDeviceName and GetUIListName are built from the looked-up device, so showing a
 * record in a list runs device lookups. IsCSActionAllowed refuses add, edit and delete outright
 * and leaves every other action to the base class.
 */
using System;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;
using static talretra.cs.core.net.Enums.CSEnums;

using Newtonsoft.Json;
using talretra.cs.core.net.ViewModels;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Helpers;

namespace talretra.cs.core.net.Models
{
    [ClientDisableAccessControl]
    public class CSUserDevice : CSModelBaseT<CSUserDevice>, ICSUserDevice
    {

        #region Persistent Properties and Foreign Key Properties
        private Guid _CSUserId;
        private Guid _CSDeviceId;
        private string _BlockedReason;
        private bool _IsBlocked;
        /// <summary>
        /// This is a plain Guid, so an unblocked record holds Guid.Empty here unless a caller sets
        /// it.
        /// </summary>
        private Guid _BlockedByCSUserId;
        #endregion

        #region Foreign key  model properties
        /// <summary>
        /// These cache the last models returned by the helper. Two of them hold users: the linked
        /// user and the user who blocked the pairing.
        /// </summary>
        private ICSUser _Selected_CSUserId_CSUser;
        private ICSDevice _Selected_CSDeviceId_CSDevice;
        private ICSUser _Selected_BlockedByCSUserId_CSUser;
        #endregion

        #region Computation
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public string UserCSDeviceName
        {
            get
            {
                // Selected_CSDeviceId_CSDevice is read twice, so two lookups run, each with its
                // own container. For example, DeviceName "Tablet" gives "Tablet, " followed by the
                // ToString text of CSPlatformId.
                return this.Selected_CSDeviceId_CSDevice.DeviceName + ", " + this.Selected_CSDeviceId_CSDevice.CSPlatformId.ToString();
            }
        }

        /// <summary>
        /// This value is computed from IsBlocked on each read and excluded from persistence and
        /// JSON, so it cannot get out of step with the stored flag.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public bool IsNotBlocked
        {
            get { return !(this.IsBlocked); }
        }
        #endregion

        /// <summary>
        /// Add, Delete and Edit return false before the base class is consulted, so no context,
        /// aspect or override name can allow them. Any other action, such as View, gets the base
        /// class's answer.
        /// </summary>
        public override bool IsCSActionAllowed(ICSContext csContext, CSActionEnum csActionEnum, string overridedCSActionName, ICSConceptAspect csConceptAspect)
        {
            // The initial false is overwritten on both branches below.
            bool result = false;

            if (csActionEnum == CSActionEnum.Add || csActionEnum == CSActionEnum.Delete || csActionEnum == CSActionEnum.Edit
                )
            {
                result = false;
            }
            else
            {
                result = base.IsCSActionAllowed(csContext, csActionEnum, overridedCSActionName, csConceptAspect);
            }
            return result;
        }

        #region Methods
        /// <summary>
        /// Going through UserCSDeviceName means each call runs two device lookups.
        /// </summary>
        public override string GetUIListName()
        {
            return this.UserCSDeviceName;
        }

        #endregion

        #region Properties
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSDatabaseEnum.App;




        public Guid CSUserId
        {
            get
            {
                return this._CSUserId;
            }
            set
            {
                SetProperty(ref this._CSUserId, value);
            }
        }

        public Guid CSDeviceId
        {
            get
            {
                return this._CSDeviceId;
            }
            set
            {
                SetProperty(ref this._CSDeviceId, value);
            }
        }

        public string BlockedReason
        {
            get
            {
                return this._BlockedReason;
            }
            set
            {
                SetProperty(ref this._BlockedReason, value);
            }
        }

        public bool IsBlocked
        {
            get
            {
                return this._IsBlocked;
            }
            set
            {
                SetProperty(ref this._IsBlocked, value);
            }
        }

        public Guid BlockedByCSUserId
        {
            get
            {
                return this._BlockedByCSUserId;
            }
            set
            {
                SetProperty(ref this._BlockedByCSUserId, value);
            }
        }

        #endregion

        #region Foreign key properties



        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSUser Selected_CSUserId_CSUser
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The cached user and CSUserId go in together, and the returned user replaces
                    // the cache.
                    this._Selected_CSUserId_CSUser = (ICSUser)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSUserId_CSUser, this.CSUserId);
                }
                return this._Selected_CSUserId_CSUser;
            }
        }



        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSDevice Selected_CSDeviceId_CSDevice
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_CSDeviceId_CSDevice = (ICSDevice)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSDevice>(CSContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSDeviceId_CSDevice, this.CSDeviceId);
                }
                return this._Selected_CSDeviceId_CSDevice;
            }
        }



        /// <summary>
        /// BlockedByCSUserId is resolved as a CSUser through the same helper, with its own cache
        /// field separate from the linked user's.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSUser Selected_BlockedByCSUserId_CSUser
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_BlockedByCSUserId_CSUser = (ICSUser)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_BlockedByCSUserId_CSUser, this.BlockedByCSUserId);
                }
                return this._Selected_BlockedByCSUserId_CSUser;
            }
        }

        #endregion

        #region Constructors

        public CSUserDevice() : base() { }

        #endregion

        #region Interface Implementations for ICSModelT<T>, ICSModelBase, ICSAppModelT<T> where T : CSAppModelBaseT<T>

        /// <summary>
        /// If the instance also implements ICSDeviceDataSyncRecord, its TargetCSDatabaseEnum is
        /// returned; otherwise the static App default is.
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            if (this is ICSDeviceDataSyncRecord c1)
            {
                return c1.TargetCSDatabaseEnum;
            }

            return CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum;
        }
        #endregion

    }

}
