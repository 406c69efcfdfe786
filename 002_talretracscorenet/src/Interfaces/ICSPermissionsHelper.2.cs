/*
 * Checks and requests permissions for location, storage, phone and push notifications, and checks
 * biometric availability. The two push-notification members return bool synchronously; every other
 * member returns Task<bool>.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPermissionsHelper
    {
        Task<bool> RequestLocationPermissions();
        Task<bool> CheckLocationPermissionsGranted();

        Task<bool> RequestStoragePermissions();
        Task<bool> CheckStoragePermissionsGranted();

        bool RequestPushNotificationPermissions();
        bool CheckPushNotificationsEnabledAsync();
        Task<bool> CheckBiometricAuthenticationAvailabilityAsync();

        Task<bool> RequestPhonePermissions();
        Task<bool> CheckPhonePermissionGranted();
    }
}
