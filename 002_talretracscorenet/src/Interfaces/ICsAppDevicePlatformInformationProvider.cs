/*
 * Device and app facts for the current platform: the platform, device name, operating system,
 * display size and density, a virtual-device flag, and the internal and external app versions,
 * plus an InitAsync.
 */
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAppDevicePlatformInformationProvider
    {
        CsEnums.CsDevicePlatformEnum CsDevicePlatformEnum { get; }
        
        /// <summary>
        /// These six members are marked JsonIgnore; the platform, the virtual flag and the versions
        /// are not.
        /// </summary>
        [JsonIgnore] string CsDeviceDeviceName { get; }

        [JsonIgnore] string CsDeviceOperatingSystemName { get; }

        [JsonIgnore] string CsDeviceOperatingSystemVersionNo { get; }

        [JsonIgnore] double CsDeviceDisplayHeight { get; }

        [JsonIgnore] double CsDeviceDisplayWidth { get; }

        [JsonIgnore] double CsDeviceDisplayDensity { get; }

        bool IsVirtualDevice { get; }

        string InternalAppVersion { get; }

        double ExternalAppVersion { get; }

        string ExternalAppVersionString { get; }

        Task InitAsync();
    }
}
