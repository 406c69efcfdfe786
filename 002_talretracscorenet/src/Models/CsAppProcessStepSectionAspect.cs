/*
 * Models an aspect placed within a process step section. It points at its section and at an app
 * concept aspect, and carries a group name and an order value. Applying defaults copies the Id of
 * the parent CsAppProcessStepSection into CsAppProcessStepSectionId and rejects any other parent.
 * Asking this model for a default target database always throws, and the group name is what UI
 * lists display.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppProcessStepSectionAspect : CsModelBaseT<CsAppProcessStepSectionAspect>
    {
        #region public properties
        /// <summary>
        /// Owning section id, copied from the parent when defaults are applied.
        /// </summary>
        private Guid _csAppProcessStepSectionId;
        [ForeignKey]
        public Guid CsAppProcessStepSectionId
        {
            get
            {
                return _csAppProcessStepSectionId;
            }
            set
            {
                SetProperty(ref _csAppProcessStepSectionId, value);
            }
        }

        /// <summary>
        /// Concept aspect that this section aspect refers to. The defaults method here leaves it
        /// untouched.
        /// </summary>
        private Guid _csAppConceptAspectId;
        [ForeignKey]
        public Guid CsAppConceptAspectId
        {
            get
            {
                return _csAppConceptAspectId;
            }
            set
            {
                SetProperty(ref _csAppConceptAspectId, value);
            }
        }

        /// <summary>
        /// Group label for the aspect. It also serves as the list title, so aspects in the same
        /// group appear under the same name.
        /// </summary>
        private string _appProcessStepSectionGroupName;
        public string AppProcessStepSectionGroupName
        {
            get
            {
                return _appProcessStepSectionGroupName;
            }
            set
            {
                SetProperty(ref _appProcessStepSectionGroupName, value);
            }
        }

        /// <summary>
        /// Position of the aspect within its section. It is not validated here and is not required
        /// to be unique.
        /// </summary>
        private int _processStepSectionAspectOrder;
        public int ProcessStepSectionAspectOrder
        {
            get
            {
                return _processStepSectionAspectOrder;
            }
            set
            {
                SetProperty(ref _processStepSectionAspectOrder, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Base defaults come first. After that, a null parent or one that is not a
        /// CsAppProcessStepSection throws ArgumentNullException.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppProcessStepSection;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppProcessStepSection)} for this class!");
            }
            CsAppProcessStepSectionId = feedback.Id;
        }

        /// <summary>
        /// Throws CsBreakoutException on every call, so any code path that asks this model for its
        /// default target database stops here.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCsDatabaseEnum)}() because this model is not persistable!");
        }

        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppProcessStepSectionGroupName;
        }
        #endregion
    }
}
