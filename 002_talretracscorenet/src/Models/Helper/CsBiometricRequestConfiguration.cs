/*
 * Configures a biometric request: the reason is fixed at construction, while dialog use and
 * fallback to another authentication method stay settable.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsBiometricRequestConfiguration
    {
        private string _reason;
        public string Reason => _reason;
        public bool UseDialog { get; set; }
        public bool AllowAlternativeAuthentication { get; set; }

        public CsBiometricRequestConfiguration(string reason)
        {
            _reason = reason;
        }
    }
}
