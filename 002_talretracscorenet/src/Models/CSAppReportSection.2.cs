/*
 * Model for one named section of a report, pointing by foreign key at its owning CSAppReport and
 * at a concept. Applying defaults requires the parent report and copies its Id into CSAppReportId.
 * The section name serves as the list label.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppReportSection : CSModelBaseT<CSAppReportSection>
    {
        /****************key*****************/
        private Guid _csAppReportId = default(Guid);
        /// <summary>
        /// Unlike the report id, this key is not filled by ApplyCustomDefaults and stays Guid.Empty
        /// until it is set.
        /// </summary>
        private Guid _csAppConceptId = default(Guid);


        /****************properties*****************/
        private string _appReportSectionName = default(string);

        /****************accessors*****************/

        [ForeignKey]
        public Guid CSAppReportId
        { 
            get { return _csAppReportId; } 
            set { SetProperty(ref _csAppReportId, value); }
        }
        [ForeignKey]
        public Guid CSAppConceptId
        { 
            get { return _csAppConceptId; } 
            set { SetProperty(ref _csAppConceptId, value); }
        }

        public string AppReportSectionName
        { 
            get { return _appReportSectionName; } 
            set { SetProperty(ref _appReportSectionName, value); }
        }

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            CSAppReport parentCSAppReport = parentCSModel as CSAppReport;
            // Covers both a missing parent and a parent that is not a CSAppReport, since the
            // as-cast gives null for either.
            if (parentCSAppReport == null)
            {
                throw new ArgumentNullException("parentCSModel", $"The parentCSModel MUST be an object of type {nameof(CSAppReport)} for this class!");
            }

            // Set after the base defaults run, so the parent report's Id is what remains in this
            // key.
            this.CSAppReportId = parentCSAppReport.Id;
        }

        public override string GetUIListName()
        {
            return AppReportSectionName;
        }

    }
}
