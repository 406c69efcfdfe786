using talretra.cs.core.net.Enums;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSAppDevicePlatformInformationProvider
    {
        // Note new CSDeviceHelper().CSDevicePlatformEnum = ? 
        CSEnums.CSDevicePlatformEnum CSDevicePlatformEnum { get; }
        // Not all devices can be positively identified and also platforms differ on their capability
        [JsonIgnore]
        string CSDeviceDeviceName { get; }
        [JsonIgnore]
        string CSDeviceOperatingSystemName { get; }
        [JsonIgnore]
        string CSDeviceOperatingSystemVersionNo { get; }
        // These 3 properties are closely linked (if more than one monitor, the system chooses which one to send you on - sometimes you can move it)
        [JsonIgnore]
        double CSDeviceDisplayHeight { get; }
        [JsonIgnore]
        double CSDeviceDisplayWidth { get; }
        [JsonIgnore]
        double CSDeviceDisplayDensity { get; }
        // Don't send notifications and stuff if it's a virtual device
        bool IsVirtualDevice { get; }
        string InternalAppVersion { get; }
        /// <summary>
        /// ExternalAppVersion is numeric and can be compared, while ExternalAppVersionString is for
        /// display.
        /// </summary>
        double ExternalAppVersion { get; }
        string ExternalAppVersionString { get; }
    }
}
