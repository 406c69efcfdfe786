/*
 * Model for a named report that belongs to an app and is tied to a report provider by foreign
 * keys; it is labelled in lists by its report name.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppReport : CSModelBaseT<CSAppReport>
    {
        /****************key*****************/

        private Guid _csAppId = default(Guid);

        /// <summary>
        /// Starts as null, so GetUIListName returns null until a name is assigned.
        /// </summary>
        private string _reportName = default(string);

        /// <summary>
        /// Stays Guid.Empty until a provider id is assigned; nothing in this class fills it.
        /// </summary>
        private Guid _csReportProviderId = default(Guid);

        /****************accessors*****************/
        [ForeignKey]
        public Guid CSAppId
        {
            get { return _csAppId; }
            set { SetProperty(ref _csAppId, value); }
        }

        [ForeignKey]
        public Guid CSReportProviderId
        {
            get { return _csReportProviderId; }
            set { SetProperty(ref _csReportProviderId, value); }
        }

        public string ReportName
        {
            get { return _reportName; }
            set { SetProperty(ref _reportName, value); }
        }

        public override string GetUIListName()
        {
            return ReportName;
        }

    }
}
