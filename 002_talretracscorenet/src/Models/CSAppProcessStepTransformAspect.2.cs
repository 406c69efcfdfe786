/*
 * Model describing one mapping within a process step transform. It names a source concept, view
 * and aspect, an optional group-by aspect, a target concept and view, an optional target aspect,
 * and a formula string for the target. Applying defaults links it to its owning
 * CSAppProcessStepTransform, which must be passed as the parent, by copying that transform's Id.
 * Like its parent model it throws instead of naming a default persistence database, and it is
 * listed by its formula text.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppProcessStepTransformAspect : CSModelBaseT<CSAppProcessStepTransformAspect>
    {
        /****************key*****************/
        private Guid _csAppProcessStepTransformId = default(Guid);
        private Guid _sourceCSAppConceptId = default(Guid);
        private Guid _sourceCSViewId = default(Guid);
        /// <summary>
        /// Nullable, unlike the other source keys, so a mapping can leave the group-by aspect
        /// unset; it starts as null rather than Guid.Empty.
        /// </summary>
        private Guid? _groupBySourceCSAppConceptAspectId = default(Guid?);
        /// <summary>
        /// Backs the SourceCSAppConceptAspectId property below.
        /// </summary>
        private Guid _sourceByCSAppConceptAspectId = default(Guid);

        private Guid _targetCSAppConceptId = default(Guid);
        private Guid _targetCSViewId = default(Guid);
        /// <summary>
        /// Nullable like the group-by key, so the target aspect may be absent, while the target
        /// concept and view are plain Guids that start as Guid.Empty.
        /// </summary>
        private Guid? _targetCSAppConceptAspectId = default(Guid?);


        /****************properties*****************/

        private string _targetTransformFormula = null;

        /****************accessors*****************/

        [ForeignKey]
        public Guid CSAppProcessStepTransformId
        { 
            get { return _csAppProcessStepTransformId; } 
            set { SetProperty(ref _csAppProcessStepTransformId, value); }
        }
        [ForeignKey]
        public Guid SourceCSAppConceptId
        { 
            get { return _sourceCSAppConceptId; } 
            set { SetProperty(ref _sourceCSAppConceptId, value); }
        }
        [ForeignKey]
        public Guid SourceCSViewId
        {
            get { return _sourceCSViewId; }
            set { SetProperty(ref _sourceCSViewId, value); }
        }

        [ForeignKey]
        public Guid? GroupBySourceCSAppConceptAspectId
        {
            get { return _groupBySourceCSAppConceptAspectId; }
            set { SetProperty(ref _groupBySourceCSAppConceptAspectId, value); }
        }

        [ForeignKey]
        public Guid SourceCSAppConceptAspectId
        { 
            get { return _sourceByCSAppConceptAspectId; } 
            set { SetProperty(ref _sourceByCSAppConceptAspectId, value); }
        }
        [ForeignKey]
        public Guid TargetCSAppConceptId
        {
            get { return _targetCSAppConceptId; }
            set { SetProperty(ref _targetCSAppConceptId, value); }
        }
        [ForeignKey]
        public Guid TargetCSViewId
        {
            get { return _targetCSViewId; }
            set { SetProperty(ref _targetCSViewId, value); }
        }
        [ForeignKey]
        public Guid? TargetCSAppConceptAspectId
        {
            get { return _targetCSAppConceptAspectId; }
            set { SetProperty(ref _targetCSAppConceptAspectId, value); }
        }


        public string TargetTransformFormula
        { 
            get { return _targetTransformFormula; } 
            set { SetProperty(ref _targetTransformFormula, value); }
        }

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            // A null parent, or one of any other type, gives null here and leads to the
            // ArgumentNullException.
            CSAppProcessStepTransform parentCSAppProcessStepTransform = parentCSModel as CSAppProcessStepTransform;
            if (parentCSAppProcessStepTransform == null)
            {
                throw new ArgumentNullException("parentCSModel", $"The parentCSModel MUST be an object of type {nameof(CSAppProcessStepTransform)} for this class!");
            }

            // Written after the base defaults, so this foreign key holds the parent transform's Id
            // whatever the base step set.
            this.CSAppProcessStepTransformId = parentCSAppProcessStepTransform.Id;
        }

        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // As in CSAppProcessStepTransform, requesting a default target database always throws
            // a BreakoutException.
            throw new BreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCSDatabaseEnum)}() because this model is not persistable!");
        }
        public override string GetUIListName()
        {
            // The list label is the formula itself, so a model whose formula was never set shows a
            // null label.
            return TargetTransformFormula;
        }

    }
}
