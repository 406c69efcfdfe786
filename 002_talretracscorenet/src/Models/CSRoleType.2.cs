/*
 * Describes a kind of role: a display name plus flags for admin, guest, regular, super-admin and
 * supervisor roles, and whether the type can be chosen in the UI. The flags are plain independent
 * booleans, so nothing here stops several being true at once or all being false. Persistence goes
 * to the App database unless an instance also implements ICSDeviceDataSyncRecord. Unlike the other
 * role and user models alongside it, this class carries no ClientDisableAccessControl attribute.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.UI.Icons;
using static talretra.cs.core.net.Enums.CSEnums;

using Newtonsoft.Json;

namespace talretra.cs.core.net.Models
{
    public class CSRoleType : CSAppModelBaseT<CSRoleType>, ICSRoleType
    {

        #region Persistent Properties and Foreign Key Properties
        private string _RoleTypeName;
        private bool _IsAdminRole;
        private bool _IsGuestRole;
        private bool _IsRegularRole;
        private bool _IsSuperAdminRole;
        private bool _IsSupervisorRole;
        private bool _IsUISelectable;
        #endregion

        #region Methods

        /// <summary>
        /// The label is RoleTypeName as stored, so a null name gives a null label.
        /// </summary>
        public override string GetUIListName()
        {
            return this.RoleTypeName;
        }


        #endregion

        #region Properties
        /// <summary>
        /// This static default is read by GetDefaultTargetPersistenceCSDatabaseEnum, and other
        /// models can read it without an instance.
        /// </summary>
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSDatabaseEnum.App;


        public string RoleTypeName
        {
            get
            {
                return this._RoleTypeName;
            }
            set
            {
                SetProperty(ref this._RoleTypeName, value);
            }
        }

        public bool IsAdminRole
        {
            get
            {
                return this._IsAdminRole;
            }
            set
            {
                SetProperty(ref this._IsAdminRole, value);
            }
        }

        public bool IsGuestRole
        {
            get
            {
                return this._IsGuestRole;
            }
            set
            {
                SetProperty(ref this._IsGuestRole, value);
            }
        }

        public bool IsRegularRole
        {
            get
            {
                return this._IsRegularRole;
            }
            set
            {
                SetProperty(ref this._IsRegularRole, value);
            }
        }

        public bool IsSuperAdminRole
        {
            get
            {
                return this._IsSuperAdminRole;
            }
            set
            {
                SetProperty(ref this._IsSuperAdminRole, value);
            }
        }

        public bool IsSupervisorRole
        {
            get
            {
                return this._IsSupervisorRole;
            }
            set
            {
                SetProperty(ref this._IsSupervisorRole, value);
            }
        }

        /// <summary>
        /// This setting is kept separately from the role flags; setting it does not change any of
        /// them.
        /// </summary>
        public bool IsUISelectable
        {
            get
            {
                return this._IsUISelectable;
            }
            set
            {
                SetProperty(ref this._IsUISelectable, value);
            }
        }
        #endregion
        #region Constructors

        public CSRoleType() : base() { }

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

            return CSRoleType.DefaultTargetPersistenceCSDatabaseEnum;
        }
        #endregion
    }

}
