/*
 * Gets HTTP clients and request messages from an ICsHttpClientProvider resolved in the SimpleIoc
 * default container, logging each step, and adds default headers to requests. Both Get methods
 * resolve the provider on every call, so it must be registered before either method is used. Every
 * log call passes csContext.IsDebugging, so the trace prints only while debugging.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ModernHttpClient;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Helpers
{
    public static class CsHttpClientHelper
    {
        [JsonIgnore]
        private static string ClassName => _ClassName;

        private static readonly string _ClassName = "CsHttpClientHelper";

        /// <summary>
        /// Nothing is awaited, so the work runs on the caller's thread and the returned task is
        /// already finished.
        /// </summary>
        public static async Task<HttpClient> GetHttpClientAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum)
        {
            HttpClient httpClient = null;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "ENTERED", null);

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "Getting httpClientProvider from IoC", null);

                var httpClientProvider = SimpleIoc.Default.GetInstance<ICsHttpClientProvider>();

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "GOT httpClientProvider from IoC", null);

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "Calling: httpClientProvider.GetHttpClient", null);

                // The provider builds the client from the context, server configuration, database,
                // environment and data region, all passed through unchanged.
                httpClient = httpClientProvider.GetHttpClient(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum);

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "CALLED: httpClientProvider.GetHttpClient", null);

                // The ?. operator lets a client without a BaseAddress log an empty address instead
                // of throwing.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "httpClient.BaseAddress: " + httpClient.BaseAddress?.ToString(), null);
            }
            catch (Exception exception)
            {
                // Logs the exception and rethrows it with throw, which keeps its original stack
                // trace.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, "GetHttpClientAsync", null, exception);
                throw;
            }
            finally
            {
                // Runs on success and failure alike, so each ENTERED line gets a matching EXITED
                // line.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpClientAsync", "EXITED", null);
            }

            return httpClient;
        }

        /// <summary>
        /// Unlike the client method, this one has no try block, so an exception from the provider
        /// reaches the caller without being logged here.
        /// </summary>
        public static async Task<HttpRequestMessage> GetHttpRequestMessageAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, talretra.cs.core.net.Enums.CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, HttpClient httpClient, System.Net.Http.HttpMethod httpMethod, Uri requestUri, bool allowCors)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "Getting httpClientProvider from IoC", null);

            var httpClientProvider = SimpleIoc.Default.GetInstance<ICsHttpClientProvider>();

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetHttpRequestMessage", "GOT httpClientProvider from IoC", null);

            // The provider does all the work; this method adds only the lookup and its log lines.
            return await httpClientProvider.GetHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum, httpClient, httpMethod, requestUri, allowCors);
        }

        /// <summary>
        /// Adds the headers every request carries: the infrastructure provider's API key (when it
        /// names a header) and the server configuration's custom headers.
        /// </summary>
        public static Task AddDefaultHeadersAsync(this HttpRequestHeaders httpRequestHeaders, ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum, string baseAddress)
        {
            var csInfrastructureProvider = csServerConfiguration.CsInfrastructureProvider;
            // A null or empty header name skips the key, so no header with an empty name is added.
            if (!string.IsNullOrEmpty(csInfrastructureProvider.ApiKeyHeader))
            {
                httpRequestHeaders.Add(csInfrastructureProvider.ApiKeyHeader, csInfrastructureProvider.ApiKeyValue);
            }

            if (csServerConfiguration.CustomHeaders != null)
            {
                foreach (var customHeader in csServerConfiguration.CustomHeaders)
                {
                    // HttpRequestHeaders.Add validates each name and throws for a malformed or
                    // misused header name. A null Value is passed on as a null string.
                    httpRequestHeaders.Add(customHeader.Name, customHeader.Value?.ToString());
                }
            }

            // All the work above is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }

    }
}
