/*
 * Registration response tying a request to a device validation result and a registration user,
 * with a success flag and a message. Three read-only Selected_ members resolve those ids and are
 * excluded from JSON.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserRegistrationResponse : ICSModelT<ICSUserRegistrationResponse>
    {
        Guid CSUserRegistrationRequestId { get; set; }
        /// <summary>
        /// Resolved below to an ICSValidationResult through
        /// Selected_CSDeviceCSValidationResultId_CSValidationResult.
        /// </summary>
        Guid CSDeviceCSValidationResultId { get; set; }
        Guid RegistrationCSUserId { get; set; }
        bool IsRegistrationSuccessful { get; set; }
        string RegistrationMessage { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUserRegistrationRequest Selected_CSUserRegistrationRequestId_CSUserRegistrationRequest { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSValidationResult Selected_CSDeviceCSValidationResultId_CSValidationResult { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUser Selected_RegistrationCSUserId_CSUser { get; }
    }
}
