/*
 * Reports a biometric check's status and error text; Authenticated is true only when the status is
 * Succeeded.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsBiometricAuthenticationResult
    {
        public bool Authenticated => Status == CsEnums.CsBiometricAuthenticationResultStatus.Succeeded;

        public CsEnums.CsBiometricAuthenticationResultStatus Status { get; set; }
        public string? ErrorMessage { get; set; }
    }
}
