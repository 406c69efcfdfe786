/*
 * Gathers the outcome of device permission and capability checks, with a flag that marks the
 * checks as completed.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public sealed class CsPermissionsResult
    {
        public bool IsLocationEnabled { get; set; }
        public bool IsStorageEnabled { get; set; }
        public bool IsBiometricAuthenticationAvailable { get; set; }
        public bool IsChecksCompleted { get; set; }
        public bool IsPhoneEnabled { get; set; }
    }
}
