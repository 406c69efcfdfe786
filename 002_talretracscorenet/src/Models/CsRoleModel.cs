/*
 * Holds the permissions a role grants on one concept: a role id, a concept id, and five flags for
 * add, edit, view, delete and meta edit. When defaults are applied with a CsRole parent, the role
 * id is copied from that parent, which ties the permission row to it; the concept id is not set
 * here.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    #region INHERITED MODEL

    /// <summary>
    /// The bool backing fields start false by language default, so a new row grants nothing until
    /// its flags are set.
    /// </summary>
    public class CsRoleModel : CsModelBaseT<CsRoleModel>
    {
        #region CONSTRUCTORS Without Parameters

        #endregion CONSTRUCTORS Without Parameters

        #region PROPERTIES

        #region Foreign Keys

        /// <summary>
        /// Marked ForeignKey; ApplyCustomDefaultsAsync fills this one from the parent CsRole, while
        /// AllowCsConceptId is left for the caller to set.
        /// </summary>
        private Guid _allowCsRoleId;

        [ForeignKey]
        public Guid AllowCsRoleId
        { get => _allowCsRoleId; set => SetProperty(ref _allowCsRoleId, value); }

        private Guid _allowCsConceptId;

        [ForeignKey]
        public Guid AllowCsConceptId
        { get => _allowCsConceptId; set => SetProperty(ref _allowCsConceptId, value); }

        #endregion Foreign Keys

        #region PrimitiveTypes

        private bool _isAddAccessGranted;

        public bool IsAddAccessGranted
        { get => _isAddAccessGranted; set => SetProperty(ref _isAddAccessGranted, value); }

        private bool _isEditAccessGranted;

        public bool IsEditAccessGranted
        { get => _isEditAccessGranted; set => SetProperty(ref _isEditAccessGranted, value); }

        private bool _isViewAccessGranted;

        public bool IsViewAccessGranted
        { get => _isViewAccessGranted; set => SetProperty(ref _isViewAccessGranted, value); }

        private bool _isDeleteAccessGranted;

        public bool IsDeleteAccessGranted
        { get => _isDeleteAccessGranted; set => SetProperty(ref _isDeleteAccessGranted, value); }

        private bool _isMetaEditAccessGranted;

        public bool IsMetaEditAccessGranted
        { get => _isMetaEditAccessGranted; set => SetProperty(ref _isMetaEditAccessGranted, value); }

        #endregion PrimitiveTypes

        #endregion PROPERTIES

        /// <summary>
        /// Runs the base defaults first, then overwrites AllowCsRoleId with the parent's Id. A null
        /// parent, or one of another type, fails the is-not check and throws ArgumentNullException
        /// before anything is assigned.
        /// </summary>
        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            if (parentCsModel is not CsRole)
            {
                throw new ArgumentNullException(nameof(parentCsModel), "The parentCsModel MUST be an object of type CsRole for this class!");
            }

            this.AllowCsRoleId = (parentCsModel as CsRole).Id;
        }

        /// <summary>
        /// Returns Code as it is, with no persistence access.
        /// </summary>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }
    }

    #endregion INHERITED MODEL
}
