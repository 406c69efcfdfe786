/*
 * Declares the landing model contract. It adds no fields beyond those inherited through
 * ICsModelT<ICsLanding>, plus one asynchronous method that fills an instance from text forms of
 * those fields.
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
    /// Callers must supply IsNewAsString, while the remaining field strings may be omitted.
    /// </summary>
    public interface ICsLanding : ICsModelT<ICsLanding>
    {
        /// <summary>
        /// Is a node in the CS.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext,ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
