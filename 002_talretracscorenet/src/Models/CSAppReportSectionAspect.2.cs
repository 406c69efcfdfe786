/*
 * Model linking a report section to a concept aspect through two foreign keys. Applying defaults
 * needs the owning CSAppReportSection as parent and copies its Id into CSAppReportSectionId. The
 * list label is the inherited Code.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppReportSectionAspect : CSModelBaseT<CSAppReportSectionAspect>
    {
        /****************key*****************/
        private Guid _csAppReportSectionId = default(Guid);
        /// <summary>
        /// Left at Guid.Empty by the defaults step; only the section id is filled from the parent.
        /// </summary>
        private Guid _csAppConceptAspectId = default(Guid);


        /****************accessors*****************/

        [ForeignKey]
        public Guid CSAppReportSectionId
        { 
            get { return _csAppReportSectionId; } 
            set { SetProperty(ref _csAppReportSectionId, value); }
        }
        [ForeignKey]
        public Guid CSAppConceptAspectId
        { 
            get { return _csAppConceptAspectId; } 
            set { SetProperty(ref _csAppConceptAspectId, value); }
        }


        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            CSAppReportSection parentCSAppReportSection = parentCSModel as CSAppReportSection;
            // The as-cast returns null for a null parent or one of another type, and both raise
            // this exception.
            if (parentCSAppReportSection == null)
            {
                throw new ArgumentNullException("parentCSModel", $"The parentCSModel MUST be an object of type {nameof(CSAppReportSection)} for this class!");
            }

            this.CSAppReportSectionId = parentCSAppReportSection.Id;

        }

        public override string GetUIListName()
        {
            // No name field exists on this model, so the label comes from the Code member of the
            // base model.
            return Code;
        }
    }
}
