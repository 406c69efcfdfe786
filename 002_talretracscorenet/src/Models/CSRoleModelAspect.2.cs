/*
 * Narrows a role's permissions to one aspect of a concept, with its own edit, meta-edit and view
 * flags. Each record is keyed by role, concept and aspect. ApplyCustomDefaults takes the role and
 * concept keys from a parent CSRoleModel, so an aspect rule is created under an existing
 * role-concept record. The aspect key is not set here and has to be assigned separately.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;


namespace talretra.cs.core.net.Models
{
    [ClientDisableAccessControl]
    public class CSRoleModelAspect : CSModelBaseT<CSRoleModelAspect>
    {
        #region Persistent Properties and Foreign Key Properties
        private Guid _AllowCSRoleId;
        private Guid _AllowCSConceptId;
        private Guid _AllowCSConceptAspectId;
        private bool _isEditAccessGranted;
        private bool _isMetaEditAccessGranted;
        private bool _isViewAccessGranted;
        #endregion

        #region Foriegn Key Properties
        [ForeignKey]
        public Guid AllowCSRoleId
        {
            get
            {
                return this._AllowCSRoleId;
            }
            set
            {
                SetProperty(ref this._AllowCSRoleId, value);
            }
        }

        [ForeignKey]
        public Guid AllowCSConceptId
        {
            get
            {
                return this._AllowCSConceptId;
            }
            set
            {
                SetProperty(ref this._AllowCSConceptId, value);
            }
        }

        /// <summary>
        /// ApplyCustomDefaults does not touch this key, so it stays Guid.Empty until a caller sets
        /// it.
        /// </summary>
        [ForeignKey]
        public Guid AllowCSConceptAspectId
        {
            get
            {
                return this._AllowCSConceptAspectId;
            }
            set
            {
                SetProperty(ref this._AllowCSConceptAspectId, value);
            }
        }
        #endregion

        #region Normal Properties
        /// <summary>
        /// Only edit, meta-edit and view exist at aspect level; add and delete stay on CSRoleModel.
        /// </summary>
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
        #endregion

        #region Methods

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            // Base defaults run before the parent check, so they are applied even when the check
            // throws.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
            // A null parent or one that is not a CSRoleModel throws ArgumentNullException.
            if (!(parentCSModel is CSRoleModel parentCSRoleModel))
            {
                throw new ArgumentNullException(nameof(parentCSModel), "The parentCSModel MUST be an object of type CSRoleModel for this class!");
            }

            // Both keys are copied from the parent. A parent with role R and concept C gives this
            // record role R and concept C.
            this.AllowCSRoleId = parentCSRoleModel.AllowCSRoleId;
            this.AllowCSConceptId = parentCSRoleModel.AllowCSConceptId;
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
