/*
 * Models a section inside a process step. It links the step, a section provider and an app
 * concept, and gives the section a name. Applying defaults requires the parent to be the owning
 * CsAppProcessStep and copies its Id into CsAppProcessStepId; the provider id and concept id are
 * left as they were. The section name is used as the UI list title.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppProcessStepSection : CsModelBaseT<CsAppProcessStepSection>
    {
        #region public properties
        /// <summary>
        /// Owning step's id. It is the only foreign key that this class fills in by itself.
        /// </summary>
        private Guid _csAppProcessStepId;
        [ForeignKey]
        public Guid CsAppProcessStepId
        {
            get
            {
                return _csAppProcessStepId;
            }
            set
            {
                SetProperty(ref _csAppProcessStepId, value);
            }
        }


        private Guid _csProcessStepSectionProviderId;
        [ForeignKey]
        public Guid CsProcessStepSectionProviderId
        {
            get
            {
                return _csProcessStepSectionProviderId;
            }
            set
            {
                SetProperty(ref _csProcessStepSectionProviderId, value);
            }
        }

        /// <summary>
        /// Concept this section works on. ApplyCustomDefaultsAsync here does not set it, so it
        /// keeps whatever value was assigned elsewhere.
        /// </summary>
        private Guid _csAppConceptId;
        [ForeignKey]
        public Guid CsAppConceptId
        {
            get
            {
                return _csAppConceptId;
            }
            set
            {
                SetProperty(ref _csAppConceptId, value);
            }
        }

        private string _appProcessStepSectionName;
        public string AppProcessStepSectionName
        {
            get
            {
                return _appProcessStepSectionName;
            }
            set
            {
                SetProperty(ref _appProcessStepSectionName, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Calls the base defaults first, then requires a CsAppProcessStep parent. A null or
        /// differently typed parent throws ArgumentNullException before any id is copied.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppProcessStep;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppProcessStep)} for this class!");
            }
            CsAppProcessStepId = feedback.Id;
        }        

        /// <summary>
        /// Shows the section name unchanged in UI lists.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppProcessStepSectionName;
        }
        #endregion
    }
}
