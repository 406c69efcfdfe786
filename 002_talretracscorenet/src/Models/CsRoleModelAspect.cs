/*
 * Holds one role's permissions on a single aspect of a concept: role, concept and aspect ids, plus
 * edit, meta edit and view flags. Applying defaults under a CsRoleModel parent copies that
 * parent's role and concept ids, so an aspect row follows the role and concept of the permission
 * row above it. The aspect id is left for the caller to set.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    #region INHERITED MODEL

    /// <summary>
    /// Unlike CsRoleModel, it has no add or delete flags, only edit, meta edit and view.
    /// </summary>
    public class CsRoleModelAspect : CsModelBaseT<CsRoleModelAspect>
    {
        #region CONSTRUCTORS Without Parameters

        #endregion CONSTRUCTORS Without Parameters

        #region PROPERTIES

        #region Foreign Keys

        private Guid _AllowCsRoleId;

        [ForeignKey]
        public Guid AllowCsRoleId
        { get => _AllowCsRoleId; set => SetProperty(ref _AllowCsRoleId, value); }

        private Guid _AllowCsConceptId;

        [ForeignKey]
        public Guid AllowCsConceptId
        { get => _AllowCsConceptId; set => SetProperty(ref _AllowCsConceptId, value); }

        private Guid _AllowCsConceptAspectId;

        [ForeignKey]
        public Guid AllowCsConceptAspectId
        { get => _AllowCsConceptAspectId; set => SetProperty(ref _AllowCsConceptAspectId, value); }

        #endregion Foreign Keys

        #region PrimitiveTypes

        private bool _isEditAccessGranted;

        public bool IsEditAccessGranted
        { get => _isEditAccessGranted; set => SetProperty(ref _isEditAccessGranted, value); }

        private bool _isMetaEditAccessGranted;

        public bool IsMetaEditAccessGranted
        { get => _isMetaEditAccessGranted; set => SetProperty(ref _isMetaEditAccessGranted, value); }

        private bool _isViewAccessGranted;

        public bool IsViewAccessGranted
        { get => _isViewAccessGranted; set => SetProperty(ref _isViewAccessGranted, value); }

        #endregion PrimitiveTypes

        #endregion PROPERTIES

        /// <summary>
        /// The base defaults run first, then both ids are copied from the parent, so these are
        /// their values on return. A parent with AllowCsRoleId R and AllowCsConceptId C leaves this
        /// aspect with R and C. A null parent, or one that is not a CsRoleModel, throws
        /// ArgumentNullException.
        /// </summary>
        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            if (parentCsModel is not CsRoleModel)
            {
                throw new ArgumentNullException(nameof(parentCsModel), "The parentCsModel MUST be an object of type CsRoleModel for this class!");
            }

            // The as cast cannot yield null here, because the check above already rejected
            // anything that is not a CsRoleModel.
            var currentModel = (parentCsModel as CsRoleModel);
            this.AllowCsRoleId = currentModel.AllowCsRoleId;
            this.AllowCsConceptId = currentModel.AllowCsConceptId;
        }

        /// <summary>
        /// Returns Code as it is, without touching persistence.
        /// </summary>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }
    }

    #endregion INHERITED MODEL
}
