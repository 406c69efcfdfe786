/*
 * User model: user type, primary device, registration response, names, email, language, password,
 * flags for active, verified, locked out and blocked, and an incorrect login counter. Four
 * read-only Selected_ members resolve the referenced ids and carry JSON-ignore and both
 * persistence-ignore attributes.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUser : ICSModelT<ICSUser>
    {
        Guid CSUserTypeId { get; set; }
        Guid PrimaryCSDeviceId { get; set; }
        Guid CSUserRegistrationResponseId { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        Guid CSLanguageId { get; set; }
        string Password { get; set; }
        bool IsActive { get; set; }
        bool IsVerified { get; set; }
        /// <summary>
        /// Both the counter and IsLockedOut are settable on their own, and the interface does not
        /// link them.
        /// </summary>
        int IncorrectUserLoginCount { get; set; }
        bool IsLockedOut { get; set; }
        bool IsBlocked { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUserType Selected_CSUserTypeId_CSUserType { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSDevice Selected_PrimaryCSDeviceId_CSDevice { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSUserRegistrationResponse Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse { get; }

        /// <summary>
        /// Resolves CSLanguageId to its language model.
        /// </summary>
        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSLanguage Selected_CSLanguageId_CSLanguage { get; }
    }
}
