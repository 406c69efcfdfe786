/*
 * Client-side settings and service holders: keyboard, permissions, location, app, pages and views
 * helpers, plus background services, retry and sync settings, and the selected language and
 * concept. It also resolves the device, root paths and server status.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSClientConfiguration
    {
        ICSKeyboardProvider CSKeyboardProvider { get; }
        ICSPermissionsHelper CSPermissionsHelper { get; }
        ICSLocationHelper CSLocationHelper { get; }
        ICSAppHelper CSAppHelper { get; }
        ICSPagesHelper CSPagesHelper { get; }
        ICSViewsHelper CSViewsHelper { get; }
        /// <summary>
        /// Members marked JsonIgnore are left out when Newtonsoft.Json serializes a configuration.
        /// These include the device information provider, permission results, recorded location and
        /// device notification token.
        /// </summary>
        [JsonIgnore]
        ICSAppDevicePlatformInformationProvider CSAppDevicePlatformInformationProvider { get; }
        List<ICSBackgroundService> CSBackgroundServices { get; }
        [JsonIgnore]
        CSPermissionsResult CSPermissionsResult { get; set; }
        [JsonIgnore]
        CSLocation RecordedCSLocation { get; set; }
        int CSClientServiceRetryNo { get; }
        int CSSyncFrequencySeconds { get; }
        [JsonIgnore]
        string CSDeviceNotificationToken { get; set; }
        ICSLanguage SelectedCSLanguage { get; set; }
        ICSModel SelectedCSConcept { get; set; }
        PostCSActionMessage PostCSActionMessage { get; set; }
        string RecordedMobileDeviceNotificationToken { get; set; }

        ICSDevice GetCSDevice(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer);
        string GetRootPath(ICSContext csContext);
        string GetRootPathWithoutEnvironment(ICSContext csContext);
        /// <summary>
        /// Takes the server configuration and SDK identifiers as arguments instead of reading them
        /// from this object.
        /// </summary>
        Task<CSServer> GetServerStatus(ICSContext csContext, ICSServerConfiguration csServerConfiguration, CSSDKIdentifiers csSDKIdentifiers);
    }
}
