/*
 * Models the link between a report section and one app concept aspect. Applying defaults copies
 * the Id of the parent CsAppReportSection into CsAppReportSectionId and rejects any other parent.
 * Because it has no name of its own, it shows the inherited Code in UI lists.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppReportSectionAspect : CsModelBaseT<CsAppReportSectionAspect>
    {
        #region public properties
        /// <summary>
        /// Owning report section id, filled from the parent when defaults are applied.
        /// </summary>
        private Guid _csAppReportSectionId;
        [ForeignKey]
        public Guid CsAppReportSectionId
        {
            get
            {
                return _csAppReportSectionId;
            }
            set
            {
                SetProperty(ref _csAppReportSectionId, value);
            }
        }

        /// <summary>
        /// Concept aspect that this report section includes. The defaults method does not set it.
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
        #endregion

        #region public methods
        /// <summary>
        /// Runs the base defaults first. After that, a null parent or one that is not a
        /// CsAppReportSection throws ArgumentNullException.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppReportSection;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppReportSection)} for this class!");
            }
            CsAppReportSectionId = feedback.Id;
        }

        /// <summary>
        /// Uses the inherited Code as the list title.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }
        #endregion
    }
}
