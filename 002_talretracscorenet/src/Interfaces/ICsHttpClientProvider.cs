using System;
using System.Net.Http;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// This gives you the abstract HTTP client object.
    /// </summary>
    public interface ICsHttpClientProvider
    {
        /// <summary>
        /// This is the HTTP client.
        /// </summary>
        HttpClient GetHttpClient(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum);
        
        /// <summary>
        /// This is the HTTP request message. It has CORS. allowCors pass in true if you are developing otherwise set it to false.
        /// </summary>
        Task<HttpRequestMessage> GetHttpRequestMessageAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, HttpClient httpClient, HttpMethod httpMethod, Uri requestUri, bool allowCors);
    }
}
