/*
 * Links one role to one user by holding both foreign-key Ids, and resolves each Id to its full
 * object on demand. The Selected getters require the model to be initialized first. Each one then
 * opens a fresh persistence container from SimpleIoc, hands the cached object and the Id to
 * CSContext.CSModelHelper.UpdateSelectedProperty, stores the result and disposes the container.
 * ApplyCustomDefaults must receive the parent role, which sets CSRoleId, and GetUIListName reads
 * the user to build a display name.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Models
{
    public class CSWorkspaceRoleUser : CSWorkspaceAppModelBaseT<CSWorkspaceRoleUser>
    {
        #region ForeignKeys
        private Guid _csRoleId;

        [ForeignKey(Name = "CSWorkspaceRoleUserCSRoleRef")]
        public Guid CSRoleId
        {
            get
            {
                return _csRoleId;
            }
            set
            {
                SetProperty(ref _csRoleId, value);
            }
        }

        private CSRole _CSRole;

        /// <summary>
        /// Not persisted or sent as JSON; it is refreshed through the helper on each read.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public CSRole SelectedCSRole
        {
            get
            {
                ValidateIsInitialized();

                // GetInstanceWithoutCaching returns a new container on each read, and the using
                // block disposes it before the getter returns.
                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _CSRole = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, CSContext.CSDatabaseEnum, csPersistenceConnectionWrappersContainer, _CSRole, CSRoleId);
                }
                return _CSRole;
            }
        }

        private Guid _AllowCSUserId;

        [ForeignKey(Name = "CSWorkspaceUserCSWorkspaceUserRef")]
        public Guid AllowCSUserId
        {
            get
            {
                return _AllowCSUserId;
            }
            set
            {
                SetProperty(ref _AllowCSUserId, value);
            }
        }

        private CSUser _AllowCSUser;

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public CSUser SelectedAllowCSUser
        {
            get
            {
                ValidateIsInitialized();

                using (var csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    _AllowCSUser = CSContext.CSModelHelper.UpdateSelectedProperty(CSContext, CSContext.CSDatabaseEnum, csPersistenceConnectionWrappersContainer, _AllowCSUser, AllowCSUserId);
                }
                return _AllowCSUser;
            }
        }
        #endregion

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            // Base defaults run first. A missing parent, or any parent that is not a CSRole,
            // throws ArgumentNullException, so the Id below always comes from a real role.
            if (parentCSModel is not CSRole csRole)
            {
                throw new ArgumentNullException(nameof(parentCSModel), "The parentCSModel MUST be an object of type CSWorkspaceRole for this class!");
            }

            CSRoleId = csRole.Id;
        }

        public override string GetUIListName()
        {
            var returnStr = string.Empty;

            // An empty user Id shows a translated placeholder instead of looking up a user.
            if (AllowCSUserId.Equals(Guid.Empty))
            {
                returnStr = CSLanguageHelper.SharedInstance.Translate("{ User Not Selected }");
            }
            else
            {
                // Each SelectedAllowCSUser read goes through the helper, so this line resolves the
                // user twice; FirstName "A" and LastName "B" give "A B".
                returnStr = SelectedAllowCSUser.FirstName + " " + SelectedAllowCSUser.LastName;
            }
            return returnStr;
        }
    }
}
