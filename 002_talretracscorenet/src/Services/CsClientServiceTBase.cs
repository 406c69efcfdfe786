/*
 * Provides a generic REST client base that turns operations on model type T into HTTP calls
 * against an API server. The operations cover existence checks, lookups, data queries, adds,
 * updates, deletes, validation and custom endpoints, and the server is chosen from the context's
 * server configuration, environment and data region. Each network operation reads its settings
 * through the virtual Get* hooks and builds an endpoint under {serverUrl}api/. It then asks the
 * context's HTTP client provider for one request message and sends it in a bounded retry loop. The
 * text reply becomes a bool, a T, a list or a string. Instances keep only the cached model type
 * and class name; everything else comes from the ICsContext and the arguments of each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Services
{
    /// <summary>
    /// Base for typed client services in which no member is abstract. T needs a public
    /// parameterless constructor because the constructor and several read methods create a fresh T
    /// as a default value. The virtual Get* methods are the points where a subclass can redirect
    /// which provider, configuration, environment or region a call uses.
    /// </summary>
    public abstract class CsClientServiceTBase<T> : ICsClientServiceT<T>, ICsClientService
        where T : new()
    {
        /// <summary>
        /// Runtime type of a freshly built T, set once in the constructor. Its Name becomes the
        /// controller segment of most endpoint URLs, so a T named Order gives paths such as
        /// api/Order/GetById/{id}.
        /// </summary>
        private readonly Type _GenericType;

        /// <summary>
        /// Lazily cached name of the concrete subclass, not of T. It is used as the class label in
        /// every log entry this class writes.
        /// </summary>
        private string _ClassName;
        public string ClassName
        {
            get
            {
                // Filled on first read. Two threads racing here both compute the same name from
                // GetType, so the worst case is the same value being written twice.
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }
                return _ClassName;
            }
        }

        /// <summary>
        /// Default http client Timeout is 100 seconds. So following is to
        /// ensure the 100 seconds Timeout is in multiples on new connectionys 
        /// unless the application restarts. Another option is to set
        /// ServicePointManager.DnsRefreshTimeout = N; // where N > 0
        /// </summary>
        protected CsClientServiceTBase()
        {
            // T's parameterless constructor runs once per service instance just to learn its type.
            // ServicePointManager is static, so the assignment that follows changes DNS refresh
            // behavior for the whole process and is repeated whenever any subclass is constructed.
            _GenericType = new T().GetType();

            // to ensure the 100 seconds Timeout is in multiples on new connectionys 
            // unless the application restarts.
            System.Net.ServicePointManager.DnsRefreshTimeout = 0;
        }

        /// <summary>
        /// Hook returning the provider that builds and sends request messages. Each operation calls
        /// it once per call, so an override can swap the transport per context.
        /// </summary>
        public virtual ICsHttpClientProvider GetCsHttpClientProvider(ICsContext csContext)
        {
            return csContext.CsHttpClientProvider;
        }

        /// <summary>
        /// Hook for the server configuration. Its GetApiServer result supplies the base URL, and
        /// its ClientServiceRetryNo bounds every retry loop below.
        /// </summary>
        public virtual ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext)
        {
            return csContext.CsServerConfiguration;
        }

        /// <summary>
        /// Hook reaching through the server configuration for its infrastructure provider. A null
        /// CsServerConfiguration makes this throw NullReferenceException, because the property is
        /// dereferenced directly.
        /// </summary>
        public virtual ICsInfrastructureProvider GetCsInfrastructureProvider(ICsContext csContext)
        {
            return csContext.CsServerConfiguration.CsInfrastructureProvider;
        }

        /// <summary>
        /// Hook for the environment code. It selects which API server GetApiServer returns and is
        /// passed again to GetServerUrl and to the request builder.
        /// </summary>
        public virtual CsEnums.CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(ICsContext csContext)
        {
            return csContext.CsEnvironmentCodeEnum;
        }

        /// <summary>
        /// Hook for the data region code, passed with the environment code to both GetServerUrl and
        /// the request builder.
        /// </summary>
        public virtual CsEnums.CsDataRegionCodeEnum GetCsDataRegionCodeEnum(ICsContext csContext)
        {
            return csContext.CsDataRegionCodeEnum;
        }

        /// <summary>
        /// Asks the server whether a T with the given id exists, through a POST to
        /// api/{TypeName}/DoesExist/Id/{id}. All double quotes are stripped from the reply before
        /// Convert.ToBoolean parses it, so a JSON-quoted "true" and a bare true both give true.
        /// Text such as 1 or yes throws FormatException.
        /// </summary>
        public async Task<bool> DoesExistAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid id, bool allowCors, bool allowCredentials)
        {
            // Returned unchanged as false when ClientServiceRetryNo is zero or negative: the loop
            // then never runs, lastException stays null and nothing is thrown.
            bool result = false;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                    nameof(DoesExistAsync), "ENTERED");

                // lastException holds the failure of the most recent attempt and is cleared on
                // success. noOfTimes counts failed attempts and is forced to the limit on success
                // so the loop ends.
                Exception lastException = null;
                int noOfTimes = 0;

                // Settings are read once before the loop, so every retry reuses the same server,
                // environment, region and URL.
                var csServerConfiguration = GetCsServerConfiguration(csContext);

                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                // A null server from GetApiServer surfaces here as a NullReferenceException. The
                // outer catch logs it and rethrows it, and no request is made.
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The server URL is joined to api/ with no separator, so it must end in a slash.
                // The id is written in the Guid's default form: 32 hex digits grouped 8-4-4-4-12
                // with hyphens. A server URL that does not form an absolute URI makes the Uri
                // constructor throw UriFormatException.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/DoesExist/Id/{id}");

                // The id travels in the URL, so the payload is only a NullCsRestPayload instance.
                // The text/plain media type is handed to the request builder as is.
                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                // The request message is built once and reused for every attempt; only its native
                // message is rebuilt after a failure.
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(
                        csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                // Trace with ClientServiceRetryNo = 3. Three failing sends leave noOfTimes at 3,
                // the loop ends and the third exception is thrown. A success on the second send
                // sets noOfTimes to 3 and clears the first failure, so nothing is thrown.
                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        // The provider's send returns the reply body as a string. Everything after
                        // it inside this try still counts as part of the same attempt.
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);
                        
                        // Forcing the counter to the limit is how success ends the loop, since
                        // there is no break.
                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Parsing runs after the counter reaches the limit. If the body is not a
                        // boolean, the catch raises noOfTimes past the limit, the loop ends
                        // without resending, and the FormatException is rethrown below. A null
                        // body fails the same way, with a NullReferenceException from Replace.
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        // CsBreakoutException skips all remaining attempts and goes straight to
                        // the outer catch, which logs it and rethrows it.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is recorded, logged with the serialized request
                        // message, and counted as one attempt. This includes failures inside the
                        // provider's send and in the parsing after it.
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(DoesExistAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        // The native request is rebuilt even after the final attempt. If
                        // rebuilding throws, that exception leaves the loop at once and reaches
                        // the caller instead of the send failure.
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                // Only the last attempt's exception is rethrown; the earlier ones were only
                // logged.
                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged here with a null message and passed on unchanged to the
                // caller. This includes errors before the loop, such as URL building or request
                // building. Loop failures are therefore logged twice.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), null, ex);
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, pairing with the ENTERED entry.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DoesExistAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Deletes the T with the given id through a POST to api/{TypeName}/Delete/Id/{id}. It uses
        /// the same retry loop and quote-stripping boolean parse as DoesExistAsync.
        /// </summary>
        public async Task<bool> DeleteModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            Guid id, CsDeleteModelOptions csDeleteModelOptions, bool allowCors, bool allowCredentials)
        {
            // Stays false if the loop never runs. Otherwise it holds the server's boolean answer.
            bool result = false;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                    nameof(DeleteModelAsync), "ENTERED");

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);

                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The id is written in the Guid's default hyphenated form, after a server URL that
                // must end in a slash.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/Delete/Id/{id}");

                // Unlike the lookup methods, the body carries the caller's delete options inside a
                // CsRestDeleteModelContainerT<T>. A null options object is wrapped as it is.
                object csRestPayload = new CsRestDeleteModelContainerT<T>() { CsDeleteModelOptions = csDeleteModelOptions };
                string mediaType = "text/plain";

                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(
                        csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                // At most ClientServiceRetryNo sends are made, and a CsBreakoutException stops the
                // loop at once.
                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // A reply of false is a normal result, not a failure, and is returned
                        // without a retry. Non-boolean text ends the loop and is rethrown without
                        // a resend.
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(DeleteModelAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(DeleteModelAsync), null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(DeleteModelAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Fetches one T by an aspect name and value, which become the last two path segments. For
        /// example, name Email and value x give api/{TypeName}/Email/x. The reply is deserialized
        /// with the shared Json.NET settings.
        /// </summary>
        public async Task<T> GetModelByAspectNameAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string aspectName, object aspectValue, bool allowCors, bool allowCredentials)
        {
            // The new T() default survives only when the loop never runs. If the body is the JSON
            // literal null, result becomes null for reference types.
            T result = new T();

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelByAspectNameAsync),
                    "ENTERED");

                Exception lastException = null;
                int noOfTimes = 0;

                // The provider and settings are fetched once, so every attempt targets the same
                // URL.
                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // aspectValue is formatted with ToString under the current culture, so dates and
                // decimals vary by culture. A null value leaves an empty last segment. The value
                // is not escaped, so a slash inside it adds extra path segments.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/{aspectName}/{aspectValue}");

                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Malformed JSON throws after the counter was set to the limit, so it ends
                        // the loop and is rethrown without a resend.
                        result = JsonConvert.DeserializeObject<T>(sendResult, CsJsonSerializerSettings.SharedInstance);
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(GetModelByAspectNameAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        // Rebuilding lets the same request wrapper be sent again on the next pass
                        // of the loop.
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(GetModelByAspectNameAsync), null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelByAspectNameAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Sends the same request as GetModelByAspectNameAsync, to the identical URL, but reads the
        /// body as a JSON array of T.
        /// </summary>
        public async Task<List<T>> GetModelsByAspectNameAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string aspectName, object aspectValue, bool allowCors, bool allowCredentials)
        {
            // The empty list is returned when the loop never runs. A JSON body of null yields a
            // null list instead.
            var results = new List<T>();

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelsByAspectNameAsync),
                    "ENTERED");

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // Same URL rules as the single-model variant: culture-formatted, unescaped value,
                // and an empty segment for null.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/{aspectName}/{aspectValue}");

                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // A body that is a single object rather than an array makes Json.NET
                        // throw. That failure ends the loop and is rethrown without a resend.
                        results = JsonConvert.DeserializeObject<List<T>>(sendResult, CsJsonSerializerSettings.SharedInstance);
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(GetModelsByAspectNameAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception Ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(GetModelsByAspectNameAsync), null, Ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelsByAspectNameAsync), "EXITED");
            }

            return results;
        }

        /// <summary>
        /// Reads one T by id from api/{TypeName}/GetById/{id}, with the usual retry loop.
        /// </summary>
        public async Task<T> GetModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, Guid modelId, bool allowCors, bool allowCredentials)
        {
            T result = new T();

            // An empty Guid returns a new default T at once, before any logging or network call.
            // Callers therefore get an object rather than an exception for that id.
            if (modelId.Equals(Guid.Empty))
            {
                return result;
            }

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelAsync),
                    "ENTERED");

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);

                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The id is written in its default hyphenated form; the server URL must end in a
                // slash.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/GetById/{modelId}");

                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // If the body is the JSON literal null, result becomes null for reference
                        // types. Callers may thus see either a default T (empty id) or null (no
                        // match body).
                        result = JsonConvert.DeserializeObject<T>(sendResult, CsJsonSerializerSettings.SharedInstance);
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(GetModelAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(GetModelAsync), null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Reads one T by code from api/{TypeName}/GetByCode/{code}. Unlike most operations, it
        /// writes no ENTERED entry, only EXITED and error entries.
        /// </summary>
        public async Task<T> GetModelByCodeAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string code, bool allowCors, bool allowCredentials)
        {
            T result = new T();

            // Only null short-circuits, returning a default T. An empty string still makes a
            // request, to a URL ending in GetByCode/.
            if (code == null)
            {
                return result;
            }

            try
            {
                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);

                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The code is inserted unescaped, so characters such as / or ? change the path or
                // start a query string.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/GetByCode/{code}");

                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // A JSON null body yields null for reference types. Malformed JSON ends
                        // the loop without a resend, as in the other methods.
                        result = JsonConvert.DeserializeObject<T>(sendResult, CsJsonSerializerSettings.SharedInstance);
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(GetModelByCodeAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(GetModelByCodeAsync), null, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetModelByCodeAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Calls a named endpoint under the type's controller with an HTTP method the caller
        /// chooses. It returns whatever the provider's send returns, as an object, without parsing.
        /// getResultAsString is passed through to the provider, which decides the shape of that
        /// result.
        /// </summary>
        public async Task<object> GetCustomEndpointAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, CsEnums.CsHttpMethodEnum csHttpMethodEnum, string customEndpointName,
            bool allowCors, bool allowCredentials, bool getResultAsString)
        {
            // Stays null when the loop never runs.
            object result = null;

            try
            {
                // Equivalent to string.IsNullOrEmpty, so whitespace-only names pass. The
                // CsBreakoutException is thrown inside the try, so the outer catch logs its
                // message and rethrows it before any request is made.
                if (customEndpointName == null || customEndpointName.Equals(string.Empty))
                {
                    throw new CsBreakoutException("Cannot call GetCustomEndpointAsync with null customEndpointName parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);

                // Here a missing API server is reported as a CsBreakoutException naming the
                // environment, rather than as a NullReferenceException from GetServerUrl.
                var csApiServer = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum);
                if (csApiServer == null)
                {
                    throw new CsBreakoutException($"csApiServer could not be determined for {csEnvironmentCodeEnum.ToString()}");
                }

                var serverAddress = csApiServer.GetServerUrl
                    (CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // customEndpointName is inserted unescaped and may contain several segments or a
                // query string.
                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/{customEndpointName}");

                object csRestPayload = new NullCsRestPayload();
                string mediaType = "text/plain";

                // The CALLING and CALLED entries bracket each of the two provider calls, so the
                // log shows how far an attempt got.
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), "CALLING: csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync");
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        csHttpMethodEnum, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), "CALLED: csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync");

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), "CALLING: var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync");
                        // This is the only send call in the class that passes the extra
                        // getResultAsString argument.
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage, getResultAsString);
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), "CALLED: var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync");

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // The raw send result is stored as it is. No quote stripping or
                        // deserialization happens, so nothing after the send can throw inside this
                        // attempt.
                        result = sendResult;
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(GetCustomEndpointAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(GetCustomEndpointAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Wraps one model in a one-item list and delegates to AddModelsAsync. A null csModel
        /// therefore passes the count check there and fails later, at csModels[0].GetType().
        /// </summary>
        public async Task<bool> AddModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsAddModelOptions csAddModelOptions, bool allowCors, bool allowCredentials)
        {
            var csModels = new List<ICsModel>() { csModel };

            return await AddModelsAsync(csContext, persistenceCsDatabaseEnum, csModels, csAddModelOptions, allowCors, allowCredentials);
        }

        /// <summary>
        /// Posts models to api/{ModelTypeName}/AddModelsAsync inside a
        /// CsRestAddModelsContainerT&lt;T&gt; together with the add options. The boolean reply is
        /// parsed as in DoesExistAsync.
        /// </summary>
        public async Task<bool> AddModelsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, List<ICsModel> csModels, CsAddModelOptions csAddModelOptions, bool allowCors, bool allowCredentials)
        {
            bool result = false;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(AddModelsAsync),
                    "ENTERED");

                // A null or empty list is an error here, whereas UpdateModelsAsync returns false
                // for the same input. The NullReferenceException is logged with its message and
                // rethrown by the outer catch.
                if (csModels == null || csModels.Count < 1)
                {
                    throw new NullReferenceException("csModels parameter cannot be null or empty!");
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The controller segment comes from the first model's runtime type, not from T. A
                // subclass of T routes to its own controller, and a mixed list is sent entirely to
                // the first item's controller.
                var csModelType = csModels[0].GetType();
                var apiEndpoint = new Uri($"{serverAddress}api/{csModelType.Name}/AddModelsAsync");

                // Cast<T> requires every model to be a T. One that is not makes ToList throw
                // InvalidCastException before any request is built.
                var csRestAddModelsContainerT = new CsRestAddModelsContainerT<T>()
                {
                    CsModels = csModels.Cast<T>().ToList(),
                    CsAddModelOptions = csAddModelOptions
                };

                string mediaType = "text/plain";

                // The container, not the bare list, is the payload, so the models and the options
                // go to the server in one body.
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestAddModelsContainerT, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // A reply of false is returned without a retry; only exceptions lead to
                        // another attempt.
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(AddModelsAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(AddModelsAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(AddModelsAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Wraps one model in a list and delegates to UpdateModelsAsync. A null csModel passes the
        /// count check there and then fails at csModels[0].GetType().
        /// </summary>
        public async Task<bool> UpdateModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, CsUpdateModelOptions csUpdateModelOptions, bool allowCors, bool allowCredentials)
        {
            var csModels = new List<ICsModel>() { csModel };

            return await UpdateModelsAsync(csContext, persistenceCsDatabaseEnum, csModels, csUpdateModelOptions, allowCors, allowCredentials);
        }

        /// <summary>
        /// Posts models with update options, inside a CsRestUpdateModelsContainerT&lt;T&gt;, to
        /// api/{ModelTypeName}/UpdateModelsAsync. It returns the server's parsed boolean reply.
        /// </summary>
        public async Task<bool> UpdateModelsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, List<ICsModel> csModels, CsUpdateModelOptions csUpdateModelOptions, bool allowCors, bool allowCredentials)
        {
            bool result = false;

            try
            {
                // Returning inside the try still runs the finally. An EXITED entry is logged with
                // no request sent, and there is no ENTERED entry before it.
                if (csModels == null || csModels.Count < 1)
                {
                    return false;
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // As in AddModelsAsync, the first model's runtime type names the controller, and
                // every model must cast to T or the call throws before sending.
                var csModelType = csModels[0].GetType();
                var apiEndpoint = new Uri($"{serverAddress}api/{csModelType.Name}/UpdateModelsAsync");

                var csRestUpdateModelsContainerT = new CsRestUpdateModelsContainerT<T>()
                {
                    CsModels = csModels.Cast<T>().ToList(),
                    CsUpdateModelOptions = csUpdateModelOptions
                };

                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestUpdateModelsContainerT, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Only a boolean body is accepted. Other text ends the loop without a
                        // resend and is rethrown.
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(UpdateModelsAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(UpdateModelsAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(UpdateModelsAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Posts the data query as the request payload to
        /// api/{TypeName}/UpdateModelsByCsDataQueryAsync. It returns the reply parsed as a boolean,
        /// with the usual retry loop.
        /// </summary>
        public async Task<bool> UpdateModelsByCsDataQueryAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery, bool allowCors, bool allowCredentials)
        {
            bool result = false;

            try
            {
                // A null query returns false without a request, unlike the two query-posting
                // methods below, which throw ArgumentException.
                if (csDataQuery == null)
                {
                    return false;
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/UpdateModelsByCsDataQueryAsync");

                string mediaType = "text/plain";

                // The query object itself is the payload, with no container around it.
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csDataQuery, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(UpdateModelsByCsDataQueryAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(UpdateModelsByCsDataQueryAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(UpdateModelsByCsDataQueryAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Posts the data query to api/{TypeName}/PostCsDataQueryParametersAndGetIds and reads the
        /// reply as a JSON array of Guids.
        /// </summary>
        public async Task<List<Guid>> PostCsDataQueryAndGetIdsAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery, bool allowCors, bool allowCredentials)
        {
            // Empty when the loop never runs. A JSON body of null yields a null list.
            var results = new List<Guid>();

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryAndGetIdsAsync),
                    "ENTERED");

                // The ArgumentException is thrown inside the try, so it is logged with its message
                // and rethrown, and finally still logs EXITED.
                if (csDataQuery == null)
                {
                    throw new ArgumentException("You cannot pass NULL csDataQuery Parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // T names the controller here, since there is no model instance to inspect.
                var csModelType = this._GenericType;
                var apiEndpoint = new Uri($"{serverAddress}api/{csModelType.Name}/PostCsDataQueryParametersAndGetIds");

                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csDataQuery, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Each element must parse as a Guid. Otherwise Json.NET throws, and
                        // because the counter is already at the limit, that exception is rethrown
                        // without a resend.
                        results = JsonConvert.DeserializeObject<List<Guid>>(sendResult, CsJsonSerializerSettings.SharedInstance);
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(PostCsDataQueryAndGetIdsAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryAndGetIdsAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryAndGetIdsAsync), "EXITED");
            }

            // Returns whichever list the loop left: the initial empty one, or the one deserialized
            // from the reply.
            return results;
        }

        /// <summary>
        /// Posts the data query to api/{TypeName}/PostCsDataQueryParametersAndGetResults and reads
        /// the reply as a list of T.
        /// </summary>
        public async Task<List<T>> PostCsDataQueryParametersAndGetResultsAsync(ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsDataQuery csDataQuery, bool allowCors, bool allowCredentials)
        {
            var results = new List<T>();

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryParametersAndGetResultsAsync),
                    "ENTERED");

                if (csDataQuery == null)
                {
                    // Same null-query rule as PostCsDataQueryAndGetIdsAsync: ArgumentException,
                    // logged and rethrown.
                    throw new ArgumentException("You cannot pass NULL csDataQuery Parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                var csModelType = this._GenericType;
                var apiEndpoint = new Uri($"{serverAddress}api/{csModelType.Name}/PostCsDataQueryParametersAndGetResults");

                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csDataQuery, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;

                        // A null or empty body counts as a successful call that leaves the empty
                        // list in place, so Json.NET is not called on empty input. A body of JSON
                        // null still yields a null list.
                        if (!string.IsNullOrEmpty(sendResult))
                        {
                            results = JsonConvert.DeserializeObject<List<T>>(sendResult, CsJsonSerializerSettings.SharedInstance);
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(PostCsDataQueryParametersAndGetResultsAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryParametersAndGetResultsAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PostCsDataQueryParametersAndGetResultsAsync), "EXITED");
            }

            return results;
        }

        /// <summary>
        /// Sends a PUT to api/{path}/{id} and parses the boolean reply as DoesExistAsync does. T
        /// plays no part in this URL.
        /// </summary>
        public async Task<bool> PutModelSpecialAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, string path,
            Guid id, bool allowCors, bool allowCredentials)
        {
            bool result = false;

            try
            {
                // An empty id returns false inside the try, so only EXITED is logged and nothing
                // is sent.
                if (id.Equals(Guid.Empty))
                {
                    return false;
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // path comes from the caller unescaped and may span several segments. For example,
                // Order/Archive gives api/Order/Archive/ followed by the hyphenated id.
                var apiEndpoint = new Uri($"{serverAddress}api/{path}/{id}");

                // The payload is an empty string here rather than a NullCsRestPayload.
                object csRestPayload = String.Empty;
                string mediaType = "text/plain";

                // PUT is the only fixed verb other than POST that this class uses.
                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync(csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.PUT, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);

                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Non-boolean text ends the loop without a resend and is rethrown; false
                        // is returned as a normal answer.
                        result = Convert.ToBoolean(sendResult.Replace("\"", string.Empty));
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(PutModelSpecialAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(PutModelSpecialAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PutModelSpecialAsync), "EXITED");
            }

            return result;
        }

        /// <summary>
        /// Posts a caller object as the payload to api/{TypeName}/{customEndpointName}. It returns
        /// the reply text with one pair of surrounding quotes removed, without JSON parsing.
        /// </summary>
        public async Task<string> PostCustomEndpointAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, 
            string customEndpointName, object postObject, bool allowCors, bool allowCredentials)
        {
            string result = null;

            try
            {
                // Same null-or-empty rule as GetCustomEndpointAsync: the CsBreakoutException is
                // logged and rethrown before any request is made.
                if (customEndpointName == null || customEndpointName.Equals(string.Empty))
                {
                    throw new CsBreakoutException("Cannot call PostCustomEndpointAsync with null customEndpointName parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                var apiEndpoint = new Uri($"{serverAddress}api/{_GenericType.Name}/{customEndpointName}");

                // postObject is handed to the request builder as it is, including when it is null.
                object csRestPayload = postObject;
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                // to handle ssl/network transient errors
                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);
                        // The whole reply is logged at INFO level after every successful send. A
                        // null reply is logged as empty text and then makes StartsWith throw.
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(PostCustomEndpointAsync), $"sendResult:\n{sendResult}");

                        // Note: Since we are not deserialising it, we need to get rid of quotes on both ends
                        // of the string given to us because they are not quoted marked
                        if (sendResult.StartsWith("\"") && sendResult.EndsWith("\""))
                        {
                            // Example: a reply of "abc", quotes included, becomes abc. Escaped
                            // quotes or backslashes inside are left as sent, because no JSON
                            // unescaping is done.
                            sendResult = sendResult.Substring(1, sendResult.Length - 2);
                        }

                        // Set only after the quote handling. Unlike the boolean and JSON methods,
                        // any exception in that handling still leaves room for a resend.
                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;

                        result = sendResult;
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(PostCustomEndpointAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                    nameof(PostCustomEndpointAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName,
                    nameof(PostCustomEndpointAsync), "EXITED");
            }

            // null only when the loop never runs; otherwise the reply text, possibly stripped of
            // its outer quotes.
            return result;
        }

        /// <summary>
        /// Posts the model itself to api/{ModelTypeName}/Validate/{Id}. The reply is deserialized
        /// into a CsValidationResult and returned through the ICsValidationResult interface.
        /// </summary>
        public async Task<ICsValidationResult> ValidateModelAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, ICsModel csModel, bool allowCors, bool allowCredentials)
        {
            // Stays null if the loop never runs or the body is the JSON literal null.
            ICsValidationResult result = null;
            Exception lastException = null;

            try
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(ValidateModelAsync), "ENTERED");

                // The model check is delegated to the context's CsModelHelper. A rejected model
                // raises ArgumentException, which the outer catch logs with its message and
                // rethrows.
                if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csModel))
                {
                    throw new ArgumentException("Can't Validate a null or empty csModel");
                }

                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(ValidateModelAsync),
                    $"persistenceCsDatabaseEnum: {persistenceCsDatabaseEnum.ToString()}");

                int noOfTimes = 0;

                var csServerConfiguration = GetCsServerConfiguration(csContext);
                var csHttpClientProvider = GetCsHttpClientProvider(csContext);
                var csEnvironmentCodeEnum = GetCsEnvironmentCodeEnum(csContext);
                var csDataRegionCodeEnum = GetCsDataRegionCodeEnum(csContext);
                var serverAddress = csServerConfiguration.GetApiServer(csEnvironmentCodeEnum)
                    .GetServerUrl(CsEnums.CsApiServerAddressTypeEnum.External, csDataRegionCodeEnum, csEnvironmentCodeEnum);

                // The controller comes from the model's runtime type, not from T, and the model's
                // Id completes the path.
                var csModelType = csModel.GetType();
                var apiEndpoint = new Uri($"{serverAddress}api/{csModelType.Name}/Validate/{csModel.Id}");

                var csRestPayload = csModel;
                string mediaType = "text/plain";

                var csHttpRequestMessage = await csHttpClientProvider.GetCsHttpRequestMessageAsync
                    (csContext, csServerConfiguration, persistenceCsDatabaseEnum, csEnvironmentCodeEnum, csDataRegionCodeEnum,
                        CsEnums.CsHttpMethodEnum.POST, csRestPayload, mediaType, apiEndpoint, allowCors, allowCredentials);

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        var sendResult = await csHttpClientProvider.SendCsHttpRequestMessageAsync(csContext, csHttpRequestMessage);
                        noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                        lastException = null;
                        // Deserialized into the concrete CsValidationResult class. Malformed JSON
                        // ends the loop without a resend, because the counter is already at the
                        // limit.
                        var csValidationResult = JsonConvert.DeserializeObject<CsValidationResult>(sendResult, CsJsonSerializerSettings.SharedInstance);
                        result = csValidationResult;
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName,
                            nameof(ValidateModelAsync), $"lastException - retrying! , csHttpRequestMessage: {JsonConvert.SerializeObject(csHttpRequestMessage, CsJsonSerializerSettings.SharedInstance)}", lastException);
                        noOfTimes++;
                        await csHttpRequestMessage.RecreateNativeHttpRequestMessage(csContext);
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, csContext.IsDebugging, ClassName, nameof(ValidateModelAsync), ex.Message, ex);
                throw;
            }
            finally
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, nameof(ValidateModelAsync), "EXITED");
            }

            return result;
        }
    }
}
