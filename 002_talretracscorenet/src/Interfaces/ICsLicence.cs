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
    /// Licence record. TrialLicenceNoOfDays is an int and carries no comment of its own.
    /// PopulateFromStringValuesAsync receives it as TrialLicenceNoOfDaysAsString, and receives the
    /// three boolean flags as strings as well. Every parameter after IsNewAsString is optional and
    /// defaults to an empty string.
    /// </summary>
    public interface ICsLicence : ICsModelT<ICsLicence>
    {
        /// <summary>
        /// Descriptive string.
        /// </summary>
        string LicenceName { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsDefaultLicence { get; set; }

        /// <summary>
        /// default value is false;
        /// </summary>
        bool IsTrialLicence { get; set; }

        /// <summary>
        /// Number of trial days, as an int. The contract does not tie it to IsTrialLicence.
        /// </summary>
        int TrialLicenceNoOfDays { get; set; }

        /// <summary>
        /// Is a node in the CS.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string LicenceNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string IsActiveAsString = "", string IsDefaultLicenceAsString = "", string IsTrialLicenceAsString = "", string TrialLicenceNoOfDaysAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
