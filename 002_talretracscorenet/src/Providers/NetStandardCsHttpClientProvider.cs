/*
 * Builds HttpClient instances and request messages for one API server, chosen by environment from
 * the server configuration, on a ModernHttpClient native handler. The handler turns caching off,
 * enables gzip decompression and accepts untrusted certificates exactly when the chosen server
 * allows it. The connection timeout is set on the handler and copied to the client. The client's
 * base address is the server's external URL for the data region, and each request message gets
 * default headers computed from that address.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using ModernHttpClient;

namespace talretra.cs.core.net.Providers
{  
    // Uses the NuGet package 'modernhttpclient' to support self-signed SSL certificates
    public class NetStandardCsHttpClientProvider : ICsHttpClientProvider
    {
        private string _ClassName;

        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = GetType().Name;
                }

                return _ClassName;
            }
        }
        
        public HttpClient GetHttpClient(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum csDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
        {
            // The chosen server supplies both the certificate setting and the base URL used below.
            var csApiServer = csServerConfiguration.GetApiServer(csContext, csEnvironmentCodeEnum);
            
            var httpClientHandler = new ModernHttpClient.NativeMessageHandler
            {
                Timeout = new TimeSpan(0, 0, csServerConfiguration.ConnectionTimeout),
                EnableUntrustedCertificates = csApiServer.IsUntrustedCertificatesEnabled,
                DisableCaching = true,
                AutomaticDecompression = DecompressionMethods.GZip
            };

            var httpClient = new HttpClient(httpClientHandler);  
            
            var baseUrl = csApiServer.GetServerUrl(csContext, CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum);
            httpClient.BaseAddress = new Uri(baseUrl);
            // Copies the handler's timeout onto the client so both share it instead of
            // HttpClient's own default. The handler's Timeout is nullable, and Value reads the
            // TimeSpan set just above.
            httpClient.Timeout = httpClientHandler.Timeout.Value;
            
            return httpClient;
        }  
        
        public async Task<HttpRequestMessage> GetHttpRequestMessageAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, HttpClient httpClient, HttpMethod httpMethod, Uri requestUri, bool allowCors)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Creating HttpRequestMessage");
		    // allowCors is recorded in the log and has no effect on the message.
		    CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Ignoring allowCors of " + allowCors + " as its not possible to control this on this platform");
            
            var httpRequestMessage = new HttpRequestMessage(httpMethod, requestUri);
		            
            // Headers are computed from the client's BaseAddress, so the client must come from
            // GetHttpClient or otherwise have one set.
            await httpRequestMessage.Headers.AddDefaultHeadersAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum, httpClient.BaseAddress.ToString());
            
            // Only the header names are logged, not their values.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "httpRequestMessage.Headers: " + string.Join(", ", httpRequestMessage.Headers.Select(h => h.Key)));
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Created HttpRequestMessage");
            
            return httpRequestMessage;
        }
    }
}
