/*
 * Declares checks and requests for location, storage, push notification, biometric and phone
 * permissions, each taking the current context.
 */
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsPermissionsHelper
    {
        Task<bool> RequestLocationPermissionsAsync(ICsContext csContext);
        Task<bool> CheckLocationPermissionsGrantedAsync(ICsContext csContext);

        Task<bool> RequestStoragePermissionsAsync(ICsContext csContext);
        Task<bool> CheckStoragePermissionsGrantedAsync(ICsContext csContext);

        /// <summary>
        /// Both push notification members return a plain bool rather than a Task, so callers get
        /// the answer synchronously and have nothing to await despite the Async suffix.
        /// </summary>
        bool RequestPushNotificationPermissionsAsync(ICsContext csContext);
        bool CheckPushNotificationsEnabledAsync(ICsContext csContext);

        Task<bool> CheckBiometricAuthenticationAvailabilityAsync(ICsContext csContext);
        Task<bool> RequestPhonePermissionsAsync(ICsContext csContext);
        Task<bool> CheckPhonePermissionGrantedAsync(ICsContext csContext);
    }
}
