/*
 * Carries the outcome of a second-factor login: a success flag and a message.
 */
using Newtonsoft.Json;

namespace talretra.cs.core.net.Models.Helper
{
    [Serializable]
    public class CS2FALoginResult
    {
        public bool IsAuthenticated { get; set; }

        public string AuthenticationMessage { get; set; }
    }
}
