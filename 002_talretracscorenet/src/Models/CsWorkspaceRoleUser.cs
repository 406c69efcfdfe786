/*
 * Assigns a user to a role in a workspace. The record holds a CsRole id, copied from the parent
 * model when defaults are applied, and the id of the allowed CsUser. Both related models are
 * loaded on demand through UpdateSelectedPropertyAsync in the context's current database and
 * cached in private fields. The UI list name is the allowed user's first and last name, or a
 * translated placeholder while no user is set.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CsWorkspaceRoleUser : CsWorkspaceAppModelBaseT<CsWorkspaceRoleUser>
    {
        #region Serialized Properties
        private Guid _csRoleId;
        /// <summary>
        /// Navigation caches. Each is overwritten with the helper's result whenever its Selected
        /// method runs.
        /// </summary>
        private CsRole _CsRole = null;

        private Guid _AllowCsUserId;
        private CsUser _AllowCsUser = null;
        #endregion

        #region Serialized Property Accessors
        [Attributes.ForeignKey]
        public Guid CsRoleId
        {
            get
            {
                return this._csRoleId;
            }
            set
            {
                this.SetProperty(ref this._csRoleId, value);
            }
        }

        [Attributes.ForeignKey]
        public Guid AllowCsUserId
        {
            get
            {
                return this._AllowCsUserId;
            }
            set
            {
                this.SetProperty(ref this._AllowCsUserId, value);
            }
        }
        #endregion

        // Concrete overrides:

        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // Base defaults run before the parent check, so they apply even when the check throws.
            await base.ApplyCustomDefaultsAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, parentCsModel: parentCsModel);

            // A null parent and a parent of any type other than CsRole both fail this pattern and
            // raise ArgumentNullException.
            if (parentCsModel is not CsRole csRole)
            {
                throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsWorkspaceRole for this class!");
            }

            // Example: a parent role with Id R makes CsRoleId equal to R.
            this.CsRoleId = csRole.Id;
        }

        // Navigation:
        public async Task<CsRole> SelectedCsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) => this._CsRole = (CsRole)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsRole>(csContext: csContext, persistenceCsDatabaseEnum: csContext.CsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this._CsRole, value: this.CsRoleId));
        /// <summary>
        /// Uses csContext.CsDatabaseEnum rather than a fixed default, so the database follows the
        /// calling context. The cached user is replaced by the result.
        /// </summary>
        public async Task<CsUser> SelectedAllowCsUserAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer) => this._AllowCsUser = (CsUser)(await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsUser>(csContext: csContext, persistenceCsDatabaseEnum: csContext.CsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, csModel: this._AllowCsUser, value: this.AllowCsUserId));
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Guid.Empty means no user is chosen yet. This branch makes no helper call and returns
            // the translated placeholder.
            if (this.AllowCsUserId.Equals(Guid.Empty))
            {
                return CsLanguageHelper.SharedInstance.Translate("{ User Not Selected }");
            }
            else
            {
                var awaitedCsUser = await this.SelectedAllowCsUserAsync(csContext, existingCsPersistenceConnectionWrappersContainer);
                // The two names are joined by one space: first name A and last name B give "A B".
                // A null part is concatenated as empty text.
                return awaitedCsUser.FirstName + " " + awaitedCsUser.LastName;
            }
        }
    }
}
