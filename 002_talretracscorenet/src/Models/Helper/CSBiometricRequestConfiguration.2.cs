/*
 * Options for a biometric prompt. The reason text is fixed by the constructor and has no setter,
 * while both flags start false.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CSBiometricRequestConfiguration
    {
        private string _reason;

        public string Reason
        {
            get
            {
                return _reason;
            }
        }

        public bool UseDialog { get; set; }

        public bool AllowAlternativeAuthentication { get; set; }

        public CSBiometricRequestConfiguration(string reason)
        {
            _reason = reason;
        }
    }
}
