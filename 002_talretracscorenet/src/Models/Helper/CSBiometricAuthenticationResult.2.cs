/*
 * Reports a biometric check. Authenticated is read-only and true only when Status is Succeeded, so
 * every other status counts as a failure.
 */
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public class CSBiometricAuthenticationResult
    {
        public bool Authenticated
        {
            get
            {
                return Status == CSBiometricAuthenticationResultStatus.Succeeded;
            }
        }

        public CSBiometricAuthenticationResultStatus Status { get; set; }

        public string? ErrorMessage { get; set; }
    }
}
