/*
 * Biometric contract: check availability, optionally allowing alternative authentication, run an
 * authentication request, and report the sensor type. allowAlternativeAuthentication defaults to
 * false and the cancellation token to none.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System.Threading;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsBiometricAuthenticationProvider
    {
        Task<CsEnums.CsBiometricAuthenticationAvailabilityEnum> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);
        Task<CsBiometricAuthenticationResult> AuthenticateAsync(CsBiometricRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
        Task<CsEnums.CsBiometricAuthenticationTypeEnum> GetAuthenticationTypeAsync();
    }
}
