using System;
using talretra.cs.core.net.Models.Helper;
using System.Threading.Tasks;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Currency record, typed both as a general model and as an app-scoped model.
    /// </summary>
    public interface ICsCurrency : ICsModelT<ICsCurrency>, ICsModel, ICsAppModelT<ICsCurrency>
    {
        /// <summary>
        /// Official name of the currency. The only name allowed for visual representation in a financial application, along with its symbol attribute. For Example:
        ///US Dollar
        /// </summary>
        string CurrencyName { get; set; }

        /// <summary>
        /// Currency symbol used for visual representations of this currency attribute. For Example:
        /// $
        /// </summary>
        string CurrencySymbol { get; set; }

        /// <summary>
        /// whether the currency entity is active
        /// </summary>
        bool IsActive { get; set; }
        /// <summary>
        /// Text-based population for currencies. Only IsNewAsString is required, and IsActive
        /// arrives as a string.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string CurrencyNameAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CurrencySymbolAsString = "", string IsActiveAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
