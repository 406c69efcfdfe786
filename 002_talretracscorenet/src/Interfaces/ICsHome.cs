/*
 * Declares the home model contract. It inherits its model members through ICsModelT<ICsHome> and
 * adds one asynchronous method that fills an instance from string forms of its id, code, database
 * and timestamp fields.
 */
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
    /// Only IsNewAsString is required, and every other field string is optional.
    /// </summary>
    public interface ICsHome : ICsModelT<ICsHome>
    {
        /// <summary>
        /// Is a node in the CS.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
