using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using Newtonsoft.Json;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Language record. IsDefaultLanguage, IsRightToLeftLanguage and IsActive default to false.
    /// PopulateFromStringValuesAsync takes every field as text, with the boolean flags passed as
    /// strings such as IsActiveAsString. Each parameter after IsNewAsString defaults to an empty
    /// string, so the order of the named parameters must stay in step with implementations.
    /// </summary>
    public interface ICsLanguage : ICsModelT<ICsLanguage>
    {
        /// <summary>
        /// A descriptive string identifying a valid value in a particular language.
        /// </summary>
        string LanguageName { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsDefaultLanguage { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsRightToLeftLanguage { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// Is a node in the CS.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string LanguageNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsDefaultLanguageAsString = "", string IsRightToLeftLanguageAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
