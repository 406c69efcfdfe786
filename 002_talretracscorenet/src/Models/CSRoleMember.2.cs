/*
 * Represents one link between a role and an optional user, with a flag saying whether that
 * membership grants or denies access. The two Guid keys are the stored data. The Selected_
 * properties turn each key into the related model on demand by asking the context's CSModelHelper,
 * using a connection container fetched fresh from SimpleIoc and disposed after each lookup.
 * GetUIListName builds its label from the looked-up role, so every call to it runs a role lookup.
 */
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Attributes;
using GalaSoft.MvvmLight.Ioc;
using static talretra.cs.core.net.Enums.CSEnums;

using Newtonsoft.Json;

namespace talretra.cs.core.net.Models
{
    [ClientDisableAccessControl]
    public class CSRoleMember : CSAppModelBaseT<CSRoleMember>, ICSRoleMember
    {

        #region Persistent Properties and Foreign Key Properties
        private Guid _CSRoleId;
        private Guid? _MemberCSUserId;
        private bool _IsAccessGranted;
        #endregion
        #region Foreign key  model properties
        /// <summary>
        /// These hold the last related models returned by the helper. Each Selected_ getter passes
        /// its field in and overwrites it with the result.
        /// </summary>
        private ICSRole _Selected_CSRoleId_CSRole;
        private ICSUser _Selected_MemberCSUserId_CSUser;

        #endregion

        #region Methods
        /// <summary>
        /// The label is the role's name followed by the access state. For example, RoleName
        /// "Editors" with IsAccessGranted false gives "Editors Access Denied".
        /// </summary>
        public override string GetUIListName()
        {
            return this.Selected_CSRoleId_CSRole.RoleName + " " + (this.IsAccessGranted ? "Access Granted" : "Access Denied");
        }

        #endregion
        #region Properties
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSDatabaseEnum.App;


        public Guid CSRoleId
        {
            get
            {
                return this._CSRoleId;
            }
            set
            {
                SetProperty(ref this._CSRoleId, value);
            }
        }

        /// <summary>
        /// This key is nullable, so a membership can exist with no user key. The value is handed
        /// unchanged to the user lookup.
        /// </summary>
        public Guid? MemberCSUserId
        {
            get
            {
                return this._MemberCSUserId;
            }
            set
            {
                SetProperty(ref this._MemberCSUserId, value);
            }
        }

        public bool IsAccessGranted
        {
            get
            {

                return this._IsAccessGranted;
            }
            set
            {
                SetProperty(ref this._IsAccessGranted, value);
            }
        }

        #endregion

        #region Foreign key properties

        /// <summary>
        /// JsonIgnore keeps Newtonsoft serialization from reading this getter, so serializing never
        /// runs a lookup.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSRole Selected_CSRoleId_CSRole
        {
            get
            {
                // Validation runs before CSContext is touched, because the lookup goes through
                // CSContext.CSModelHelper.
                this.ValidateIsInitialized();
                // A new container is taken without caching and disposed at the end of the block,
                // so no connection state carries over between reads.
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The cached value and the key go in together, and whatever the helper returns
                    // replaces the cache.
                    this._Selected_CSRoleId_CSRole = (ICSRole)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSRole>(CSContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSRoleId_CSRole, this.CSRoleId);
                }
                return this._Selected_CSRoleId_CSRole;
            }
        }



        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSUser Selected_MemberCSUserId_CSUser
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_MemberCSUserId_CSUser = (ICSUser)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUser>(CSContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_MemberCSUserId_CSUser, this.MemberCSUserId);
                }
                return this._Selected_MemberCSUserId_CSUser;
            }
        }

        #endregion

        #region Constructors

        public CSRoleMember() : base() { }

        #endregion

        #region Interface Implementations for ICSModelT<T>, ICSModelBase, ICSAppModelT<T> where T : CSAppModelBaseT<T>

        /// <summary>
        /// If the instance also implements ICSDeviceDataSyncRecord, as a subclass could, that
        /// record's own target database wins. Otherwise the static default, App, is used.
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            if (this is ICSDeviceDataSyncRecord c1)
            {
                return c1.TargetCSDatabaseEnum;
            }

            return CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum;
        }
        #endregion
    }

}
