/*
 * Holds one email address validator for the login request, created per instance and exposed
 * through a virtual read-only property.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Validator
{
    public class CsUserLoginRequestCsValidators : ICsValidators<CsUserLoginRequest>
    {
        public virtual CsUserLoginRequest_EmailAddressValidator EmailAddressValidator { get; } = new CsUserLoginRequest_EmailAddressValidator();
    }
}
