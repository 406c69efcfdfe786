using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Providers
{ 
    /// <summary>
    /// Base for platform-specific app and device details. Only the app version, platform and
    /// virtual-device flags appear in JSON output.
    /// </summary>
    public abstract class CsAppDevicePlatformInformationProviderBase : ICsAppDevicePlatformInformationProvider
    {
        /// <summary>
        /// As set in the respective native version's info.plist
        /// </summary>
        public abstract string InternalAppVersion { get; }
        
        /// <summary>
        /// The friendly version of the app, e.g. 3.1.16
        /// </summary>
        public abstract string ExternalAppVersionString { get; }
        
        /// <summary>
        /// double value of the app version
        /// </summary>
        public abstract double ExternalAppVersion { get; }
        
        /// <summary>
        /// Tells you which platform this runtime is running on/hosted, e.g. iOs, Android, etc
        /// </summary>
        public abstract CsEnums.CsDevicePlatformEnum CsDevicePlatformEnum { get; }  
        
        /// <summary>
        /// The device and display values below are marked JsonIgnore, so they stay on the device
        /// when the provider is serialized.
        /// </summary>
        [JsonIgnore]     
        public abstract string CsDeviceDeviceName { get; }
        [JsonIgnore]
        public abstract string CsDeviceOperatingSystemName { get; }
        [JsonIgnore]
        public abstract string CsDeviceOperatingSystemVersionNo { get; }
        [JsonIgnore]
        public abstract double CsDeviceDisplayHeight { get; }
        [JsonIgnore]
        public abstract double CsDeviceDisplayWidth { get; }
        [JsonIgnore]
        public abstract double CsDeviceDisplayDensity { get; }
        public abstract bool IsVirtualDevice { get; }
        
        /// <summary>
        /// Implementations are expected to fill the properties here, so read them only after this
        /// task completes.
        /// </summary>
        public abstract Task InitAsync(); 
    }
}
