/*
 * Holds one role's add, edit, view, delete and meta-edit permissions for one concept, keyed by
 * AllowCSRoleId and AllowCSConceptId. ApplyCustomDefaults ties a new record to its owning role: it
 * needs a CSRole parent and copies that parent's Id into AllowCSRoleId. The concept key is left
 * for the caller to set. CSRoleModelAspect takes its keys from this record in the same way, so the
 * role key passes from CSRole to CSRoleModel to CSRoleModelAspect.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;


namespace talretra.cs.core.net.Models
{
    [ClientDisableAccessControl]

    public class CSRoleModel : CSModelBaseT<CSRoleModel>
    {

        #region Persistent Properties and Foreign Key Properties
        private Guid _allowCSRoleId;
        private Guid _allowCSConceptId;
        private bool _isAddAccessGranted;
        private bool _isEditAccessGranted;
        private bool _isViewAccessGranted;
        private bool _isDeleteAccessGranted;
        private bool _isMetaEditAccessGranted;
        #endregion

        #region Foriegn Key Properties
        /// <summary>
        /// Marked ForeignKey. After ApplyCustomDefaults has run, this holds the owning role's Id.
        /// </summary>
        [ForeignKey]
        public Guid AllowCSRoleId
        {
            get
            {
                return this._allowCSRoleId;
            }
            set
            {
                SetProperty(ref this._allowCSRoleId, value);
            }
        }

        [ForeignKey]
        public Guid AllowCSConceptId
        {
            get
            {
                return this._allowCSConceptId;
            }
            set
            {
                SetProperty(ref this._allowCSConceptId, value);
            }
        }
        #endregion

        #region Normal Properties

        /// <summary>
        /// The five permission flags are independent; nothing in this class makes one imply
        /// another.
        /// </summary>
        public bool IsAddAccessGranted
        {
            get
            {
                return this._isAddAccessGranted;
            }
            set
            {
                SetProperty(ref this._isAddAccessGranted, value);
            }
        }

        public bool IsEditAccessGranted
        {
            get
            {
                return this._isEditAccessGranted;
            }
            set
            {
                SetProperty(ref this._isEditAccessGranted, value);
            }
        }

        public bool IsViewAccessGranted
        {
            get
            {
                return this._isViewAccessGranted;
            }
            set
            {
                SetProperty(ref this._isViewAccessGranted, value);
            }
        }

        public bool IsDeleteAccessGranted
        {
            get
            {
                return this._isDeleteAccessGranted;
            }
            set
            {
                SetProperty(ref this._isDeleteAccessGranted, value);
            }
        }

        public bool IsMetaEditAccessGranted
        {
            get
            {
                return this._isMetaEditAccessGranted;
            }
            set
            {
                SetProperty(ref this._isMetaEditAccessGranted, value);
            }
        }
        #endregion

        #region Methods
        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            // Base defaults are applied first, so they are already on the object even when the
            // parent check below throws.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            // The pattern match fails for null as well as for any other type. Calling without a
            // parent, as the default argument allows, therefore throws, and ArgumentNullException
            // is raised in both cases.
            if (!(parentCSModel is CSRole parentCSRole))
            {
                throw new ArgumentNullException(nameof(parentCSModel), "The parentCSModel MUST be an object of type CSRole for this class!");
            }

            // A CSRole parent with Id R gives this record AllowCSRoleId R.
            this.AllowCSRoleId = parentCSRole.Id;
        }

        /// <summary>
        /// The label is the Code value from the base class.
        /// </summary>
        public override string GetUIListName()
        {
            return this.Code;
        }

        #endregion
    }
}
