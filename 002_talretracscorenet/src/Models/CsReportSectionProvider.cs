/*
 * Holds a report section provider record (a display name, a class name and an active flag) on the
 * shared CS model base. Every setter goes through the base SetProperty, and the display name
 * doubles as the UI list label.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    public class CsReportSectionProvider : CsModelBaseT<CsReportSectionProvider>
    {
        private string _reportSectionProviderName;
        private string _reportSectionProviderClassName;
        private bool _isActive;

        public string ReportSectionProviderName
        {
            get => _reportSectionProviderName;
            set => SetProperty(ref _reportSectionProviderName, value);
        }

        /// <summary>
        /// The public name is ReportProviderSectionClassName, while the value is stored in
        /// _reportSectionProviderClassName.
        /// </summary>
        public string ReportProviderSectionClassName
        {
            get => _reportSectionProviderClassName;
            set => SetProperty(ref _reportSectionProviderClassName, value);
        }

        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }

        /// <summary>
        /// The list label is ReportSectionProviderName itself, so a provider whose name was never
        /// set yields null.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return ReportSectionProviderName;
        }
    }
}
