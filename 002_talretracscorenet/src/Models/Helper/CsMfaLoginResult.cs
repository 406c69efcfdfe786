/*
 * Reports whether an MFA login succeeded, together with a message string.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsMfaLoginResult
    {
        public bool IsAuthenticated { get; set; }
        public string AuthenticationMessage { get; set; }
    }
}
