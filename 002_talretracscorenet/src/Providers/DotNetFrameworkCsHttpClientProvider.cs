/*
 * Builds HttpClient instances and request messages for one API server, chosen from the server
 * configuration by environment. The client uses a ModernHttpClient native handler with caching off
 * and gzip decompression. Untrusted certificates are accepted exactly when the chosen server says
 * so. Its base address is that server's external URL for the data region. Request messages get the
 * default headers, which are computed from the client's base address. GetHttpRequestMessageAsync
 * therefore needs a client that has a BaseAddress, such as one returned by GetHttpClient.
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

namespace talretra.cs.core.net.Providers
{ 
    public class DotNetFrameworkCsHttpClientProvider : ICsHttpClientProvider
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
            // Picks the server for this environment. Its settings drive the certificate flag and
            // the base URL below.
            var csApiServer = csServerConfiguration.GetApiServer(csContext, csEnvironmentCodeEnum);

            var httpClientHandler = new ModernHttpClient.NativeMessageHandler();
            httpClientHandler.DisableCaching = true;
            httpClientHandler.AutomaticDecompression = DecompressionMethods.GZip;
            httpClientHandler.EnableUntrustedCertificates = csApiServer.IsUntrustedCertificatesEnabled;

            // ConnectionTimeout is read as whole seconds, so a value of 120 gives a two-minute
            // request timeout.
            var httpClient = new HttpClient(httpClientHandler)
            {
                BaseAddress = new Uri(csApiServer.GetServerUrl(csContext, CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum)),
                Timeout = new TimeSpan(0, 0, csServerConfiguration.ConnectionTimeout)
            };
            
            return httpClient;
        }  
        
        public async Task<HttpRequestMessage> GetHttpRequestMessageAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, HttpClient httpClient, HttpMethod httpMethod, Uri requestUri, bool allowCors)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Creating HttpRequestMessage");
		    // allowCors is only logged; it changes nothing on the message built here.
		    CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Ignoring allowCors of " + allowCors + " as its not possible to control this on this platform");
            
            var httpRequestMessage = new HttpRequestMessage(httpMethod, requestUri);
		            
            // Default headers are derived from the context, configuration, database, environment,
            // region and the client's base address. This throws if BaseAddress was never set.
            await httpRequestMessage.Headers.AddDefaultHeadersAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum, httpClient.BaseAddress.ToString());
            
            // Logs only the header names, never their values.
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "httpRequestMessage.Headers: " + string.Join(", ", httpRequestMessage.Headers.Select(h => h.Key)));
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Created HttpRequestMessage");
            
            return httpRequestMessage;
        }
    }
}
