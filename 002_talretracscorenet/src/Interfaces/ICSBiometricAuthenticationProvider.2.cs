/*
 * Contract for biometric sign-in. It checks availability, optionally counting alternative
 * authentication, and finds the authentication type. It also authenticates with a request
 * configuration, which callers may cancel through a token.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System.Threading;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSBiometricAuthenticationProvider
    {
        Task<CSEnums.CSBiometricAuthenticationAvailabilityEnum> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);
        Task<CSBiometricAuthenticationResult> AuthenticateAsync(CSBiometricRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
        Task<CSEnums.CSBiometricAuthenticationTypeEnum> GetAuthenticationTypeAsync();
    }
}
