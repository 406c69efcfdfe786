/*
 * Models one mapping within a process step transform. The source side has a concept, a view and a
 * concept aspect, plus an optional aspect to group by. The target side has a concept, a view and
 * an optional aspect, plus formula text. Applying defaults takes the Id of the parent
 * CsAppProcessStepTransform and rejects any other parent. A default target database can't be
 * requested, because that call always throws. The formula text is what UI lists show.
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
    public class CsAppProcessStepTransformAspect : CsModelBaseT<CsAppProcessStepTransformAspect>
    {
        #region public properties
        /// <summary>
        /// Owning transform's id. It is the only link that ApplyCustomDefaultsAsync sets here.
        /// </summary>
        private Guid _csAppProcessStepTransformId;
        [ForeignKey]
        public Guid CsAppProcessStepTransformId
        {
            get
            {
                return _csAppProcessStepTransformId;
            }
            set
            {
                SetProperty(ref _csAppProcessStepTransformId, value);
            }
        }

        /// <summary>
        /// Source concept for this mapping. It is set independently of the owning transform's own
        /// source concept id, and nothing here keeps the two equal.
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

        private Guid _sourceCsViewId;
        [ForeignKey]
        public Guid SourceCsViewId
        {
            get
            {
                return _sourceCsViewId;
            }
            set
            {
                SetProperty(ref _sourceCsViewId, value);
            }
        }

        /// <summary>
        /// Nullable, unlike the source aspect id, so this field can stay unset while the other
        /// source ids hold values.
        /// </summary>
        private Guid? _groupBySourceCsAppConceptAspectId;
        [ForeignKey]
        public Guid? GroupBySourceCsAppConceptAspectId
        {
            get
            {
                return _groupBySourceCsAppConceptAspectId;
            }
            set
            {
                SetProperty(ref _groupBySourceCsAppConceptAspectId, value);
            }
        }


        /// <summary>
        /// Backing field for SourceCsAppConceptAspectId. The field name differs from the property
        /// name, so search for both when tracing reads and writes.
        /// </summary>
        private Guid _sourceByCsAppConceptAspectId;
        [ForeignKey]
        public Guid SourceCsAppConceptAspectId
        {
            get
            {
                return _sourceByCsAppConceptAspectId;
            }
            set
            {
                SetProperty(ref _sourceByCsAppConceptAspectId, value);
            }
        }

        /// <summary>
        /// Target concept and view are plain Guids, so they always hold a value, even if it is
        /// Guid.Empty.
        /// </summary>
        private Guid _targetCsAppConceptId;
        [ForeignKey]
        public Guid TargetCsAppConceptId
        {
            get
            {
                return _targetCsAppConceptId;
            }
            set
            {
                SetProperty(ref _targetCsAppConceptId, value);
            }
        }

        private Guid _targetCsViewId;
        [ForeignKey]
        public Guid TargetCsViewId
        {
            get
            {
                return _targetCsViewId;
            }
            set
            {
                SetProperty(ref _targetCsViewId, value);
            }
        }

        /// <summary>
        /// Nullable like the group-by id, so a mapping can name a target concept and view without
        /// naming a specific target aspect.
        /// </summary>
        private Guid? _targetCsAppConceptAspectId;
        [ForeignKey]
        public Guid? TargetCsAppConceptAspectId
        {
            get
            {
                return _targetCsAppConceptAspectId;
            }
            set
            {
                SetProperty(ref _targetCsAppConceptAspectId, value);
            }
        }


        /// <summary>
        /// Free-form formula text. Nothing here parses or checks it, and the same text is used as
        /// the list title.
        /// </summary>
        private string _targetTransformFormula;
        public string TargetTransformFormula
        {
            get
            {
                return _targetTransformFormula;
            }
            set
            {
                SetProperty(ref _targetTransformFormula, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Runs the base defaults, then requires a CsAppProcessStepTransform parent. A null parent
        /// or one of any other type throws ArgumentNullException and leaves
        /// CsAppProcessStepTransformId unset.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppProcessStepTransform;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppProcessStepTransform)} for this class!");
            }
            CsAppProcessStepTransformId = feedback.Id;
        }

        /// <summary>
        /// Throws CsBreakoutException on every call.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            throw new CsBreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCsDatabaseEnum)}() because this model is not persistable!");
        }

        /// <summary>
        /// Returns the formula text unchanged, so an aspect without a formula appears in lists as
        /// null.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return TargetTransformFormula;
        }
        #endregion
    }
}
