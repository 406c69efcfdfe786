/*
 * Abstract base describing the running app and device. It exposes app versions in internal,
 * display-string and numeric forms, the platform, device and OS names, the display size and
 * density, and whether the device is virtual. Subclasses supply every value. The device name, OS
 * and display members are excluded from JSON serialization.
 */
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;

using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Providers
{
	public abstract class CSAppDevicePlatformInformationProviderBase : ICSAppDevicePlatformInformationProvider
	{
		public abstract string InternalAppVersion { get; }
		public abstract string ExternalAppVersionString { get; }
		public abstract double ExternalAppVersion { get; }

		public abstract Enums.CSEnums.CSDevicePlatformEnum CSDevicePlatformEnum { get; }
		[JsonIgnore]
		public abstract string? CSDeviceDeviceName { get; }
		[JsonIgnore]
		public abstract string? CSDeviceOperatingSystemName { get; }
		[JsonIgnore]
		public abstract string? CSDeviceOperatingSystemVersionNo { get; }
		[JsonIgnore]
		public abstract double CSDeviceDisplayHeight { get; }
		[JsonIgnore]
		public abstract double CSDeviceDisplayWidth { get; }
		[JsonIgnore]
		public abstract double CSDeviceDisplayDensity { get; }

		public abstract bool IsVirtualDevice { get; }
	}
}
