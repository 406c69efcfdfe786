/*
 * Declares a multi-factor authentication provider: AuthenticateWithMfaAsync returns an IMfaCsUser
 * for a login request, and AfterAuthenticateWithMfaAsync receives that request with an
 * isAuthorised flag and the authenticated user.
 */
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces;

public interface ICsAuthMfaProvider
{
    String AuthMfaProviderName { get; }

    Task<IMfaCsUser> AuthenticateWithMfaAsync(ICsContext csContext,
        ICsActionManager callingCsActionManager, ICsUserLoginRequest csUserLoginRequest);

    Task AfterAuthenticateWithMfaAsync(ICsContext csContext,
        ICsActionManager callingCsActionManager,
        ICsUserLoginRequest csUserLoginRequest, Boolean isAuthorised, IMfaCsUser authenticatedMfaCsUser);
}
