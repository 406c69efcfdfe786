/*
 * Login request model carrying a data region, email, password, an MFA request id and a remember
 * flag. AuthenticatedMFACSUser is stored as a string, and GetAuthenticatedMFACSUser returns a
 * typed MFACSUser.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserLoginRequest : ICSModelT<ICSUserLoginRequest>
    {
        string AuthenticatedMFACSUser { get; set; }

        Models.Helper.MFACSUser GetAuthenticatedMFACSUser();

        Guid CSDataRegionId { get; set; }
        string EmailAddress { get; set; }
        string Password { get; set; }
        Guid MFACSUserLoginRequestId { get; set; }

        bool IsResponseRemembered { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSDataRegion Selected_CSDataRegionId_CSDataRegion { get; }
    }
}
