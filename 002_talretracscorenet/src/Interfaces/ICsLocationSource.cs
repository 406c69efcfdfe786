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
    /// Location source record. It has three flags naming where a location came from: derived from
    /// the network connection, mocked through the UI, or derived from hardware. The contract does
    /// not make these flags mutually exclusive. In PopulateFromStringValuesAsync every flag arrives
    /// as a string, and each optional parameter defaults to an empty string.
    /// </summary>
    public interface ICsLocationSource : ICsModelT<ICsLocationSource>
    {
        /// <summary>
        /// Descriptive string.
        /// </summary>
        string SourceName { get; set; }

        /// <summary>
        /// The location is derived from the network conenction by the geolocation service (maxmind api).
        /// </summary>
        bool IsLocationConnectionDerived { get; set; }

        /// <summary>
        /// The location is entered via CS UI.
        /// </summary>
        bool IsLocationConnectionMocked { get; set; }

        /// <summary>
        /// If true location is derived from GPS hardware see not.
        /// </summary>
        bool IsLocationHardwareDerived { get; set; }

        /// <summary>
        /// Is a node in the CS.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string SourceNameAsString = "", string IsLocationConnectionDerivedAsString = "", string IsLocationConnectionMockedAsString = "", string IsLocationHardwareDerivedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
