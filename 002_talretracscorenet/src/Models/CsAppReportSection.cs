/*
 * Models a named section of an app report that is tied to an app concept. Applying defaults
 * requires the parent to be the CsAppReport and copies its Id into CsAppReportId; the concept id
 * is not set here. The section name is shown in UI lists.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppReportSection : CsModelBaseT<CsAppReportSection>
    {
        #region public properties
        /// <summary>
        /// Owning report id, copied from the parent CsAppReport when defaults are applied.
        /// </summary>
        private Guid _csAppReportId;
        [ForeignKey]
        public Guid CsAppReportId
        {
            get
            {
                return _csAppReportId;
            }
            set
            {
                SetProperty(ref _csAppReportId, value);
            }
        }

        /// <summary>
        /// Concept that this section reports on. ApplyCustomDefaultsAsync leaves it as it is.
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

        private string _appReportSectionName;
        public string AppReportSectionName
        {
            get
            {
                return _appReportSectionName;
            }
            set
            {
                SetProperty(ref _appReportSectionName, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Base defaults come first. Then a null parent, or one that is not a CsAppReport, throws
        /// ArgumentNullException before CsAppReportId is assigned.
        /// </summary>
        public override async Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // base
            await base.ApplyCustomDefaultsAsync(csContext, existingCsPersistenceConnectionWrappersContainer, parentCsModel);

            // class specific:
            var feedback = parentCsModel as CsAppReport;
            if (feedback == null)
            {
                throw new ArgumentNullException(nameof(parentCsModel), $"The {nameof(parentCsModel)} MUST be an object of type {nameof(CsAppReport)} for this class!");
            }
            CsAppReportId = feedback.Id;
        }
        
        /// <summary>
        /// Returns the section name with no fallback.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return AppReportSectionName;
        }
        #endregion
    }
}
