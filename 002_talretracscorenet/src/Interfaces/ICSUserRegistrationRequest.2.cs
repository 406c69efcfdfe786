/*
 * Registration request model: data region, workspace name, first and last name, email, password
 * with a confirmation field, and language, plus read-only resolved region and language excluded
 * from JSON.
 */
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSUserRegistrationRequest : ICSModelT<ICSUserRegistrationRequest>
    {
        Guid CSDataRegionId { get; set; }
        string WorkspaceName { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string EmailAddress { get; set; }
        string Password { get; set; }
        /// <summary>
        /// Separate confirmation field; the interface does not compare it with Password.
        /// </summary>
        string PasswordConfirm { get; set; }
        Guid CSLanguageId { get; set; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSDataRegion Selected_CSDataRegionId_CSDataRegion { get; }

        [talretra.cs.core.net.Attributes.ServerIgnoreForPersistence()]
        [talretra.cs.core.net.Attributes.ClientIgnoreForPersistence()]
        [JsonIgnore()]
        ICSLanguage Selected_CSLanguageId_CSLanguage { get; }
    }
}
