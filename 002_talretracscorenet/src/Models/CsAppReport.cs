/*
 * Models a named report that belongs to an app, holding the owning app's id and a report-provider
 * id. The class overrides no defaults method, so it does not fill CsAppId from a parent the way
 * the process models do. The report name is the UI list title.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsAppReport : CsModelBaseT<CsAppReport>
    {        
        #region public properties
        private Guid _csAppId;
        [ForeignKey]
        public Guid CsAppId
        {
            get
            {
                return _csAppId;
            }
            set
            {
                SetProperty(ref _csAppId, value);
            }
        }

        private string _reportName;
        public string ReportName
        {
            get
            {
                return _reportName;
            }
            set
            {
                SetProperty(ref _reportName, value);
            }
        }
        
        private Guid _csReportProviderId;
        [ForeignKey]
        public Guid CsReportProviderId
        {
            get
            {
                return _csReportProviderId;
            }
            set
            {
                SetProperty(ref _csReportProviderId, value);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns the report name unchanged, with no fallback when it is null.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return ReportName;
        }
        #endregion
    }
}
