/*
 * Boolean flags for device permissions and biometric availability, all false until set.
 * IsChecksCompleted is its own flag and is not derived from the others.
 */
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public sealed class CSPermissionsResult
    {
        public bool IsLocationEnabled { get; set; }

        public bool IsStorageEnabled { get; set; }

        public bool IsBiometricAuthenticationAvailable { get; set; }

        public bool IsChecksCompleted { get; set; }

        public bool IsPhoneEnabled { get; set; }
    }
}
