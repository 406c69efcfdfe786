/*
 * Models an ordered transform attached to a process step, naming the source app concept it reads
 * from. Applying defaults copies the Id of the parent CsAppProcessStep into CsAppProcessStepId and
 * rejects any other parent. Requesting a default target database throws. The UI list shows the
 * inherited Code, because the class has no name property of its own.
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
    public class CsAppProcessStepTransform : CsModelBaseT<CsAppProcessStepTransform>
    {
        #region public properties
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

        /// <summary>
        /// Concept that the transform takes as its source. The defaults method leaves it untouched.
        /// </summary>
        private Guid _sourceCsAppConceptId;
        [ForeignKey]
        public Guid SourceCsAppConceptId
        {
            get
            {
                return _sourceCsAppConceptId;
            }
            set
            {
                SetProperty(ref _sourceCsAppConceptId, value);
            }
        }

        /// <summary>
        /// Position among the step's transforms. No check here keeps these values unique or
        /// positive.
        /// </summary>
        private int _processStepTransformOrder;
        public int ProcessStepTransformOrder
        {
            get
            {
                return _processStepTransformOrder;
            }
            set
            {
                SetProperty(ref _processStepTransformOrder, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Runs the base defaults, then requires a CsAppProcessStep parent and copies its Id. A
        /// null parent or one of another type throws ArgumentNullException.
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
        /// Always throws CsBreakoutException, so callers can't obtain a default database for this
        /// model.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCsDatabaseEnum)}() because this model is not persistable!");
        }

        /// <summary>
        /// Uses the inherited Code as the list title, since this model has no name field.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }
        #endregion
    }
}
