/*
 * Data source provider model that refers to its provider type by id. It carries a configuration
 * file name, a class name, a provider name and three flags.
 */
using System;
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSDataSourceProvider : ICSModelT<ICSDataSourceProvider>
    {
        Guid CSDataSourceProviderTypeId { get; set; }

        string ConfigurationFileName { get; set; }
        string DataSourceProviderClassName { get; set; }
        string DataSourceProviderName { get; set; }



        bool IsAppOfflineModeAllowed { get; set; }
        bool IsDefault { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Read-only resolved type object for CSDataSourceProviderTypeId, which JsonIgnore keeps
        /// out of JSON.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence] [JsonIgnore] ICSDataSourceProviderType Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType { get; }
    }
}
