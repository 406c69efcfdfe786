/*
 * Model linking a process step to a source concept with an ordering value, built on CSModelBaseT.
 * When defaults are applied it must be given its owning CSAppProcessStep, whose Id it copies into
 * its own foreign key. It offers no default persistence database and is labelled in lists by its
 * inherited Code.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppProcessStepTransform : CSModelBaseT<CSAppProcessStepTransform>
    {
        /****************key*****************/
        private Guid _csAppProcessStepId = default(Guid);
        /// <summary>
        /// Both key fields start as Guid.Empty until they are set, or, for the step id, until
        /// ApplyCustomDefaults fills it.
        /// </summary>
        private Guid _sourceCSAppConceptId = default(Guid);


        /****************properties*****************/
        private int _processStepTransformOrder = default(int);

        /****************accessors*****************/

        [ForeignKey]
        public Guid CSAppProcessStepId
        { 
            get { return _csAppProcessStepId; } 
            set { SetProperty(ref _csAppProcessStepId, value); }
        }
        [ForeignKey]
        public Guid SourceCSAppConceptId
        { 
            get { return _sourceCSAppConceptId; } 
            set { SetProperty(ref _sourceCSAppConceptId, value); }
        }

        public int ProcessStepTransformOrder
        { 
            get { return _processStepTransformOrder; } 
            set { SetProperty(ref _processStepTransformOrder, value); }
        }

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            // The base defaults run first, so the step id assigned below takes precedence over
            // anything the base step sets.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            CSAppProcessStep parentCSAppProcessStep = parentCSModel as CSAppProcessStep;
            // The as-cast yields null both for a missing parent and for a parent of another type,
            // so both cases end in this ArgumentNullException.
            if (parentCSAppProcessStep == null)
            {
                throw new ArgumentNullException("parentCSModel", $"The parentCSModel MUST be an object of type {nameof(CSAppProcessStep)} for this class!");
            }

            this.CSAppProcessStepId = parentCSAppProcessStep.Id;
        }

        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // Any caller asking this model for a default persistence database gets a
            // BreakoutException rather than a value.
            throw new BreakoutException($"Can't {nameof(GetDefaultTargetPersistenceCSDatabaseEnum)}() because this model is not persistable!");
        }

        public override string GetUIListName()
        {
            return Code;
        }

    }
}
