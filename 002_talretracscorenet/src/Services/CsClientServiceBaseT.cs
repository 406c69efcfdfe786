/*
 * Generic REST client base that turns create, read, validate and query operations on model type T
 * into HTTP calls against {BaseAddress}api/{type name}/..., then unwraps the server's CsRestString
 * envelope. Each public operation reads the server configuration once and loops up to
 * ClientServiceRetryNo attempts. Each attempt creates and disposes its own HttpClient, builds the
 * request through the overridable GetHttpRequestMessageAsync, sends it, decrypts the response with
 * CsRestHelper and deserializes the payload with the shared JSON settings. A CsBreakoutException
 * leaves at once; other exceptions are logged, retried or not depending on when they occur, and
 * the last one is rethrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Services
{
    /// <summary>
    /// Subclasses fix T, the model type. T must be constructible through
    /// Activator.CreateInstance&lt;T&gt;, because the constructor and the single-model getters both
    /// create a blank T; otherwise construction throws. The class declares no abstract members, so
    /// a subclass can be empty, and its runtime name is what ClassName writes into every log entry.
    /// </summary>
    public abstract class CsClientServiceBaseT<T> : ICsClientServiceT<T>
    {
        /// <summary>
        /// Runtime type of a blank T. Its Name forms the controller segment of most request URIs:
        /// with T named Widget, requests go to {BaseAddress}api/Widget/.... AddModelsAsync,
        /// UpdateModelsAsync and ValidateModelAsync instead take the name from the model instances
        /// they receive, and PutModelSpecialAsync takes it from its path argument.
        /// </summary>
        private readonly Type _GenericType;

        /// <summary>
        /// Backing store for ClassName; it stays null until the first log call reads the property.
        /// </summary>
        private string _ClassName;

        /// <summary>
        /// GetType() returns the concrete subclass, so log entries name the subclass rather than
        /// this base class. A type name is never empty, so after the first read the cached value is
        /// reused and GetType is not called again.
        /// </summary>
        private string ClassName { get { if (string.IsNullOrEmpty(_ClassName)) { _ClassName = GetType().Name; }; return _ClassName; } }

        protected CsClientServiceBaseT()
        {
            // Creates and discards one T only to capture its type, so T's parameterless
            // constructor runs once per service instance. Activator.CreateInstance<T> throws
            // MissingMethodException when T has no public parameterless constructor, and it fails
            // for abstract types and interfaces, so such a T cannot be used here.
            _GenericType = Activator.CreateInstance<T>().GetType();
            // ServicePointManager holds process-wide static state, so every construction of any
            // subclass sets the DNS refresh timeout to zero milliseconds. Cached DNS answers then
            // expire at once. The setting applies to all ServicePointManager-based connections in
            // the process, not only those made by this class.
            System.Net.ServicePointManager.DnsRefreshTimeout = 0;
        }

        /// <summary>
        /// Virtual hook, read once per operation before its retry loop. An override therefore
        /// changes the configuration for every attempt of that call, including the retry count and
        /// the configuration handed to CsHttpClientHelper, CsRestString and CsRestHelper.
        /// </summary>
        public virtual ICsServerConfiguration GetCsServerConfiguration(ICsContext csContext)
        {
            return csContext.CsServerConfiguration;
        }

        /// <summary>
        /// Returns the infrastructure provider held by the context's server configuration. It reads
        /// csContext.CsServerConfiguration directly rather than calling GetCsServerConfiguration,
        /// so overriding that hook does not change what this method returns.
        /// </summary>
        public virtual ICsInfrastructureProvider CsInfrastructureProvider(ICsContext csContext)
        {
            return csContext.CsServerConfiguration.CsInfrastructureProvider;
        }

        /// <summary>
        /// Virtual hook called on every attempt, once when the HttpClient is created and again when
        /// the request message is built. A value that changes between calls could therefore differ
        /// across attempts or between those two steps.
        /// </summary>
        public virtual CsEnums.CsEnvironmentCodeEnum GetCsEnvironmentCodeEnum(ICsContext csContext)
        {
            return csContext.CsEnvironmentCodeEnum;
        }

        /// <summary>
        /// Same pattern for the data region. It is forwarded to CsHttpClientHelper for both the
        /// client and the request message on every attempt.
        /// </summary>
        public virtual CsEnums.CsDataRegionCodeEnum GetCsDataRegionCodeEnum(ICsContext csContext)
        {
            return csContext.CsDataRegionCodeEnum;
        }

        /// <summary>
        /// Creates the per-attempt HttpClient, passing the environment and region from the virtual
        /// hooks. Callers wrap the client in using, so it is disposed when the attempt ends.
        /// Callers append "api/" straight onto BaseAddress, so the base needs a trailing slash:
        /// {host}/v1/ gives {host}/v1/api/..., while {host}/v1 would give {host}/v1api/....
        /// </summary>
        private async Task<HttpClient> GetHttpClientAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum)
        {
            return await CsHttpClientHelper.GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum, csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext), csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext));
        }

        /// <summary>
        /// Overridable point for shaping each outgoing request; the base version forwards every
        /// argument, including allowCors, to CsHttpClientHelper. The POST and PUT callers assign
        /// Content to the returned message afterwards, so any content an override places on it is
        /// replaced before sending.
        /// </summary>
        public virtual async Task<HttpRequestMessage> GetHttpRequestMessageAsync(
            ICsContext csContext,
            ICsServerConfiguration csServerConfiguration,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            CsEnums.CsEnvironmentCodeEnum csEnvironmentCodeEnum,
            CsEnums.CsDataRegionCodeEnum csDataRegionCodeEnum,
            HttpClient httpClient,
            HttpMethod httpMethod,
            Uri requestUri,
            bool allowCors)
        {
            return await CsHttpClientHelper.GetHttpRequestMessageAsync(
                csContext: csContext,
                csServerConfiguration: csServerConfiguration,
                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                csEnvironmentCodeEnum: csEnvironmentCodeEnum,
                csDataRegionCodeEnum: csDataRegionCodeEnum,
                httpClient: httpClient,
                httpMethod: httpMethod,
                requestUri: requestUri,
                allowCors: allowCors);
        }

        /// <summary>
        /// Asks the server whether a T with this id exists, via GET api/{T name}/DoesExist/Id/{id},
        /// and returns the boolean carried in the decrypted envelope. An error status or a final
        /// failed attempt surfaces as an exception, not as false. False comes only from the
        /// server's payload, or from ClientServiceRetryNo being zero or less so that no request is
        /// sent.
        /// </summary>
        public async Task<bool> DoesExistAsync(ICsContext csContext, CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum, System.Guid id, bool allowCors)
        {
            bool fr_ReturnValue = false;

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "DoesExistAsync", message: "ENTERED", exception: null);

                // Holds the failure of the most recent attempt. It is cleared once a response
                // arrives and tested after the loop to choose between returning the result and
                // throwing.
                Exception lastException = null;
                // Counts failed attempts. The loop stops when the count reaches
                // ClientServiceRetryNo, or when a response arrives and the count is set straight
                // to that limit.
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                // Declared outside the loop so the retry log can serialize it. If an attempt fails
                // before building its own message, the log shows the previous attempt's message,
                // or null on the first attempt.
                HttpRequestMessage httpRequestMessage = null;

                // Example with ClientServiceRetryNo = 3. If SendAsync throws on attempts 1 and 2
                // and succeeds on attempt 3, noOfTimes goes 0, 1, 2, is then set to 3, and the
                // result of attempt 3 is returned. If it throws all three times, noOfTimes reaches
                // 3, the loop ends and the third exception is rethrown.
                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        // A new HttpClient per attempt. The using block disposes it on every exit
                        // path, including the throws further down.
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // The id is written in Guid's default hyphenated form, e.g.
                            // {BaseAddress}api/Widget/DoesExist/Id/xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
                            // A null BaseAddress leaves a relative string, which new Uri rejects
                            // with UriFormatException. That exception lands in the generic catch
                            // below and is retried like a network failure.
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/DoesExist/Id/" + id.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "DoesExistAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Get,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            // Failures up to and including this call are retried. Once it returns,
                            // the next line ends the loop for good.
                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // Setting noOfTimes to the limit means anything that goes wrong after
                            // this point ends the loop after this attempt: an error status, a
                            // decryption failure or an unparsable boolean. Such an exception still
                            // reaches the generic catch, which raises noOfTimes past the limit and
                            // stores the exception. It is then rethrown after the loop without
                            // another request.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            // The success status is only a first check; a successful response has
                            // this value replaced by the payload below.
                            fr_ReturnValue = httpResponseMessage.IsSuccessStatusCode;

                            if (fr_ReturnValue)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                // The body is decrypted into a CsRestString envelope. Its Result
                                // flag tells whether the server-side operation succeeded, and its
                                // EncryptedString holds the payload text that the code below
                                // parses directly.
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    // CsBreakoutException is the signal to stop. The catch right
                                    // below rethrows it, so a server that reports failure inside
                                    // the envelope is not asked again.
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // The payload is a JSON string such as "true" including its
                                // quotes. Stripping every double quote leaves true, which
                                // Convert.ToBoolean parses ignoring case. Any other text raises
                                // FormatException and a null payload raises
                                // NullReferenceException; either one ends the loop as described
                                // above and is rethrown.
                                fr_ReturnValue = Convert.ToBoolean(fr_CsRestString.EncryptedString.Replace("\"", string.Empty));
                            }
                            else
                            {
                                // An error status becomes a plain Exception whose message comes
                                // from ProcessError. Because noOfTimes already equals the limit,
                                // it is not retried.
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        // A bare throw keeps the breakout's stack trace and skips the generic
                        // catch below, so it is neither logged as a retry nor counted as an
                        // attempt.
                        throw;
                    }
                    catch (Exception exception)
                    {
                        // Stores the failure, logs it with the serialized request message, and
                        // counts the attempt; the loop condition then decides whether another
                        // attempt runs.
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "DoesExistAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                // Reached with a non-null value only when the last attempt failed. A successful
                // attempt cleared lastException, so null here means fr_ReturnValue holds the
                // answer.
                if (lastException != null)
                {
                    // Throws the stored exception object itself rather than a wrapper, so callers
                    // see the type the final attempt raised.
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                // Every exception leaving the method is logged here once more before being
                // rethrown unchanged, including CsBreakoutException and argument errors.
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "DoesExistAsync", message: null, exception: exception);

                throw;
            }
            finally
            {
                // Runs on every exit, including thrown exceptions and early returns, so each
                // ENTERED entry is paired with an EXITED one.
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "DoesExistAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Builds the message for a non-success response. It is the HTTP reason phrase alone, or,
        /// in the local environment, the phrase followed by a line break, a colon and the full
        /// request URI. Example: a 404 with reason phrase Not Found, called locally, gives Not
        /// Found, a newline, then a colon followed by the URI. If the reason phrase is null outside
        /// local, the message is null and Exception falls back to its default text.
        /// </summary>
        private static string ProcessError(ICsContext csContext, Uri requestUri, HttpResponseMessage httpResponseMessage)
        {
            string fr_ReturnValue = httpResponseMessage.ReasonPhrase;

            // Reads the context property directly rather than the virtual
            // GetCsEnvironmentCodeEnum, so overriding that hook does not change whether the URI is
            // included.
            if (csContext.CsEnvironmentCodeEnum == CsEnums.CsEnvironmentCodeEnum.local)
            {
                fr_ReturnValue = fr_ReturnValue + Environment.NewLine + ":" + requestUri?.ToString();
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Fetches one T by an arbitrary field, via GET api/{T name}/{aspectName}/{aspectValue}.
        /// Both parts are inserted as plain text, with aspectValue taken from ToString(). A value
        /// containing / or ? therefore changes the path or starts a query, and a null aspectValue
        /// leaves the URI ending in a slash.
        /// </summary>
        public async Task<T> GetModelByAspectNameAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            string aspectName,
            object aspectValue,
            bool allowCors)
        {
            // A blank T, returned as is only when no attempt runs. After a successful response it
            // is replaced by whatever the deserializer yields, which is null for a JSON null
            // payload.
            T fr_ReturnValue = Activator.CreateInstance<T>();

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByAspectNameAsync", message: "ENTERED", exception: null);

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // The same URI shape is used by GetModelsByAspectNameAsync. With T
                            // named Widget, aspectName Status and aspectValue 3, the URI is
                            // {BaseAddress}api/Widget/Status/3.
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/" + aspectName + "/" + aspectValue?.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByAspectNameAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Get,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // As in DoesExistAsync, from here on any failure ends the loop and is
                            // rethrown without another request: an error status, decryption or
                            // deserialization.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            // Unlike GetModelAsync, an error status here is not retried, because
                            // the limit was already set just above.
                            if (httpResponseMessage.IsSuccessStatusCode)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }
                                // Deserializes into T with the shared settings. A payload that
                                // does not fit T throws a JsonException, which the generic catch
                                // records but does not retry, since noOfTimes is already at the
                                // limit.
                                fr_ReturnValue = JsonConvert.DeserializeObject<T>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByAspectNameAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByAspectNameAsync", message: null, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByAspectNameAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// List counterpart of GetModelByAspectNameAsync. It uses the same URI shape but reads the
        /// payload as a JSON array of T. When the server sends exactly [], the result is an empty
        /// list, never null.
        /// </summary>
        public async Task<List<T>> GetModelsByAspectNameAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            string aspectName,
            object aspectValue,
            bool allowCors)
        {
            // Starts as an empty list, so both the [] case below and a loop that never runs return
            // an empty list rather than null.
            List<T> fr_ReturnValue = new List<T>();

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelsByAspectNameAsync", message: "ENTERED", exception: null);

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/" + aspectName + "/" + aspectValue?.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelsByAspectNameAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Get,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            if (httpResponseMessage.IsSuccessStatusCode)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // This is an exact string match on []. Other spellings of an empty
                                // array, such as [ ], skip this branch, go through the
                                // deserializer and still produce an empty list.
                                if (fr_CsRestString.EncryptedString.Equals("[]"))
                                {
                                    // continue does not start another request. noOfTimes was
                                    // already set to the limit, so the loop condition fails,
                                    // lastException is null, and the empty list from above is
                                    // returned. The using block still disposes the client on the
                                    // way out.
                                    continue;
                                }

                                // A JSON null payload deserializes to null, which is then returned
                                // in place of the empty list.
                                fr_ReturnValue = JsonConvert.DeserializeObject<List<T>>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelsByAspectNameAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelsByAspectNameAsync", message: null, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelsByAspectNameAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Fetches one T by id, via GET api/{T name}/{id}. Unlike most operations here, it keeps
        /// retrying on an error status, because the loop limit is set only after a success status.
        /// </summary>
        public async Task<T> GetModelAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            System.Guid modelId,
            bool allowCors)
        {
            // A blank T is the answer for Guid.Empty, and also when ClientServiceRetryNo is zero
            // or less.
            T fr_ReturnValue = Activator.CreateInstance<T>();

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelAsync", message: "ENTERED", exception: null);

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // This check sits inside the loop and the using block. An HttpClient
                            // is therefore created and disposed before the blank T is returned,
                            // with no request sent, and the finally still logs EXITED.
                            if (modelId.Equals(System.Guid.Empty))
                            {
                                return fr_ReturnValue;
                            }

                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/" + modelId.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Get,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // An error status skips the next two assignments, so the exception
                            // from ProcessError below is retried. With ClientServiceRetryNo = 3
                            // and a server that answers 500 every time, three requests are sent
                            // and the third ProcessError exception is rethrown.
                            if (httpResponseMessage.IsSuccessStatusCode)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                // The limit is set only after a success status and after the body
                                // has been read, so a failure while reading the body is also
                                // retried. Failures in decryption or deserialization after this
                                // line are not.
                                noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                                lastException = null;

                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                fr_ReturnValue = JsonConvert.DeserializeObject<T>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                // Retried, unlike the same throw in DoesExistAsync, because
                                // noOfTimes was not raised to the limit on this path.
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelAsync", message: null, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Fetches one T by its code, via GET api/{T name}/Code/{code}, with the same
        /// retry-on-error-status behaviour as GetModelAsync. It logs no ENTERED entry, but its
        /// finally still logs EXITED.
        /// </summary>
        public async Task<T> GetModelByCodeAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            string code,
            bool allowCors)
        {
            T fr_ReturnValue = Activator.CreateInstance<T>();

            try
            {
                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // Only null short-circuits here; an empty string still sends a request
                            // to .../Code/ with nothing after the slash. Like the Guid check in
                            // GetModelAsync, this check runs after an HttpClient has been created.
                            if (code == null)
                            {
                                return fr_ReturnValue;
                            }

                            // code is appended as plain text, so characters such as / or ? in it
                            // change the URI's path or start a query.
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/Code/" + code);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByCodeAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Get,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            if (httpResponseMessage.IsSuccessStatusCode)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                // Same placement as in GetModelAsync: error statuses and body-read
                                // failures are retried, while anything failing after this line is
                                // not.
                                noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                                lastException = null;

                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                fr_ReturnValue = JsonConvert.DeserializeObject<T>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByCodeAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByCodeAsync", message: null, exception: exception);
                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "GetModelByCodeAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Single-model form of AddModelsAsync. A null csModel still makes a one-element list, so
        /// it passes the empty check there and fails later, when the first element's type is read.
        /// That NullReferenceException occurs inside the retry loop, so it is retried up to the
        /// limit before being rethrown.
        /// </summary>
        public async Task<bool> AddModelAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsModel csModel,
            bool allowCors)
        {
            List<ICsModel> fr_Models = new List<ICsModel>() { csModel };
            return await AddModelsAsync(csContext: csContext, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum, csModels: fr_Models, allowCors: allowCors);
        }

        /// <summary>
        /// Sends all models in one POST to api/{type name of the first model}. The body is the
        /// serialized list, passed through CsRestString. Returns true when both the HTTP status and
        /// the envelope's Result report success; a false Result becomes a CsBreakoutException
        /// rather than a false return. This method's log entries carry the method name Init.
        /// </summary>
        public async Task<bool> AddModelsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            List<ICsModel> csModels,
            bool allowCors)
        {
            bool fr_ReturnValue = false;

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "ENTERED", exception: null);

                // Null or empty input is rejected with NullReferenceException before any
                // configuration is read or request is made. The throw happens inside the outer
                // try, so the outer catch logs it and rethrows it.
                if (csModels == null || csModels.Count < 1)
                {
                    throw new NullReferenceException("csModels parameter cannot be null or empty!");
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // The endpoint is named from the runtime type of the first model only,
                            // not from _GenericType. A first model that is a subclass of T
                            // therefore sends the whole list to the subclass's name.
                            Type modelType = csModels[0].GetType();

                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + modelType.Name);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            // Cast<T> throws InvalidCastException during ToList if any model is
                            // not a T. This happens before the send, so it is retried up to the
                            // limit, each time without a request, and then rethrown.
                            var modelJson = JsonConvert.SerializeObject(value: csModels.Cast<T>().ToList(), settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "modelJson:\n" + modelJson, exception: null);

                            // The list JSON goes through CsRestString's helper, and the string it
                            // returns is what goes on the wire. The server therefore receives that
                            // envelope form, not the raw list JSON logged above.
                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "json:\n" + json, exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            // Content is attached after the request message is built, replacing
                            // anything the builder set. It is sent as application/json encoded in
                            // UTF-8.
                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // From here on nothing is retried, as in DoesExistAsync.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            fr_ReturnValue = httpResponseMessage.IsSuccessStatusCode;

                            if (fr_ReturnValue)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // Result is always true at this point, since false threw above, so
                                // the method returns true on success.
                                fr_ReturnValue = fr_CsRestString.Result;
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: exception.Message, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Single-model form of UpdateModelsAsync. The same null-model behaviour as AddModelAsync
        /// applies, because a list holding one null is not empty.
        /// </summary>
        public async Task<bool> UpdateModelAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsModel csModel,
            bool allowCors
            )
        {
            List<ICsModel> fr_Models = new List<ICsModel>() { csModel };
            return await UpdateModelsAsync(csContext: csContext, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum, csModels: fr_Models, allowCors: allowCors);
        }

        /// <summary>
        /// Builds the same request as AddModelsAsync: a POST to api/{first model's type name} with
        /// the list passed through CsRestString. It differs only in handling: null or empty input
        /// returns false instead of throwing, no ENTERED entry is logged, and entries use this
        /// method's own name.
        /// </summary>
        public async Task<bool> UpdateModelsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            List<ICsModel> csModels,
            bool allowCors)
        {
            bool fr_ReturnValue = false;

            try
            {
                // Returns before any work except the finally's EXITED entry. No configuration is
                // read and no client is created.
                if (csModels == null || csModels.Count < 1)
                {
                    return false;
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            Type modelType = csModels[0].GetType();

                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + modelType.Name);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            // Same cast rule as AddModelsAsync: a model that is not a T fails here
                            // before the send and is retried up to the limit.
                            var modelJson = JsonConvert.SerializeObject(value: csModels.Cast<T>().ToList(), settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: "modelJson:\n" + modelJson, exception: null);

                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: "json:\n" + json, exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // From here failures end the loop and are rethrown without a further
                            // request.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            fr_ReturnValue = httpResponseMessage.IsSuccessStatusCode;

                            if (fr_ReturnValue)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // Always true when reached, as in AddModelsAsync.
                                fr_ReturnValue = fr_CsRestString.Result;
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: exception.Message, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "UpdateModelsAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Runs a server-side query for T and returns only the matching ids. The query object is
        /// serialized, passed through CsRestString and POSTed to api/{T
        /// name}/PostCsDataQueryParametersAndGetIds, and the payload is read as a JSON array of
        /// Guids. This method's log entries carry the method name Init.
        /// </summary>
        public async Task<List<System.Guid>> PostCsDataQueryAndGetIdsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsDataQuery csDataQuery,
            bool allowCors)
        {
            List<System.Guid> fr_ReturnValue = new List<System.Guid>();

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "ENTERED", exception: null);

                // A null query throws ArgumentException inside the outer try, so it is logged and
                // rethrown before any configuration is read.
                if (csDataQuery == null)
                {
                    throw new ArgumentException(message: "You cannot pass NULL csDataQuery Parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // The endpoint here comes from _GenericType, unlike Add and Update,
                            // which use the model instance's type.
                            Type modelType = _GenericType;

                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + modelType.Name + "/PostCsDataQueryParametersAndGetIds");

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            var modelJson = JsonConvert.SerializeObject(value: csDataQuery, settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "modelJson:\n" + modelJson, exception: null);

                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "json:\n" + json, exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // As in the other POSTs, the retry limit is reached as soon as
                            // SendAsync returns.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            // The comparison with true yields false for a null response, so a null
                            // response takes the error branch along with non-success statuses.
                            if (httpResponseMessage?.IsSuccessStatusCode == true)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // A payload of [] gives an empty list, and a JSON null payload
                                // gives null, which is returned as such.
                                fr_ReturnValue = JsonConvert.DeserializeObject<List<System.Guid>>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: exception.Message, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "Init", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Same query flow as PostCsDataQueryAndGetIdsAsync, posted to api/{T
        /// name}/PostCsDataQueryParametersAndGetResults. Here the payload is read as a JSON array
        /// of full T models, and log entries carry this method's own name.
        /// </summary>
        public async Task<List<T>> PostCsDataQueryParametersAndGetResultsAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsDataQuery csDataQuery,
            bool allowCors)
        {
            // Empty-list default, returned unchanged when the payload is empty or when the loop
            // never runs.
            List<T> fr_ReturnValue = new List<T>();

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "ENTERED", exception: null);

                if (csDataQuery == null)
                {
                    throw new ArgumentException(message: "You cannot pass NULL csDataQuery Parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            Type modelType = _GenericType;

                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + modelType.Name + "/PostCsDataQueryParametersAndGetResults");

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            var modelJson = JsonConvert.SerializeObject(value: csDataQuery, settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "modelJson:\n" + modelJson, exception: null);

                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);
                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "json:\n" + json, exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            if (httpResponseMessage?.IsSuccessStatusCode == true)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }

                                // A null or empty payload ends the method with the empty list.
                                // continue re-tests the loop condition, which fails because
                                // noOfTimes is at the limit, and lastException is null. A payload
                                // of [] does not match this check but still deserializes to an
                                // empty list.
                                if (string.IsNullOrEmpty(fr_CsRestString.EncryptedString))
                                {
                                    continue;
                                }

                                fr_ReturnValue = JsonConvert.DeserializeObject<List<T>>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: exception);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: exception.Message, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCsDataQueryParametersAndGetResultsAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Sends a PUT with a JSON empty-string body to api/{path}/{id}, where the caller supplies
        /// path and it is not tied to T. Returns true only when the status is a success and the
        /// envelope's Result is true. A false Result throws CsBreakoutException instead, so false
        /// is returned only for Guid.Empty or when no attempt runs.
        /// </summary>
        public async Task<bool> PutModelSpecialAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            string path,
            System.Guid id,
            bool allowCors
            )
        {
            bool fr_ReturnValue = false;

            try
            {
                // Guid.Empty returns false before the configuration is read or a client is
                // created. This method logs no ENTERED entry, but its finally logs EXITED.
                if (id.Equals(System.Guid.Empty))
                {
                    return false;
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // path is inserted verbatim between api/ and the id, so it may span
                            // several segments. For example, Widget/Archive gives
                            // {BaseAddress}api/Widget/Archive/{id}.
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + path + "/" + id.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PutModelSpecialAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Put,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            // Serializing string.Empty produces the two-character JSON text "", so
                            // the body is a JSON empty string rather than no content. Unlike the
                            // POST bodies, it is not passed through CsRestString.
                            httpRequestMessage.Content = new StringContent(content: JsonConvert.SerializeObject(value: string.Empty, settings: CsJsonSerializerSettings.SharedInstance), encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            fr_ReturnValue = httpResponseMessage.IsSuccessStatusCode;

                            if (fr_ReturnValue)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                // Result becomes the return value directly, and false is turned
                                // into a breakout. A received success response therefore never
                                // produces a false return.
                                fr_ReturnValue = fr_CsRestString.Result;
                                if (!fr_ReturnValue)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PutModelSpecialAsync", message: "lastException - retrying!" +
                             ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PutModelSpecialAsync", message: exception.Message, exception: exception);
                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PutModelSpecialAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// POSTs an arbitrary object, serialized and passed through CsRestString, to api/{T
        /// name}/{customEndpointName}, and returns whether the envelope reports success. Only the
        /// Result flag of the response is used; its payload is not read. Step-by-step log entries
        /// bracket request building, setting content and sending, so the last entry written shows
        /// how far an attempt got.
        /// </summary>
        public async Task<bool> PostCustomEndpointAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            string customEndpointName,
            object postObject,
            bool allowCors)
        {
            bool fr_ReturnValue = false;

            try
            {
                // A null or empty name raises CsBreakoutException before the loop; the outer catch
                // logs it and rethrows it like any other exception. A whitespace-only name passes
                // this check.
                if (customEndpointName == null || customEndpointName.Equals(string.Empty))
                {
                    throw new CsBreakoutException(message: "Cannot call PostCustomEndpointAsync with null customEndpointName parameter!");
                }

                Exception lastException = null;
                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + _GenericType.Name + "/" + customEndpointName);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            // A null postObject serializes to the JSON text null and is still
                            // sent.
                            var modelJson = JsonConvert.SerializeObject(value: postObject, settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "modelJson:\n" + modelJson, exception: null);

                            // As in the other POSTs, the string returned by CsRestString's helper,
                            // not modelJson, becomes the request body.
                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "json:\n" + json, exception: null);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "Calling: httpRequestMessage = GetHttpRequestMessage", exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "CALLED: httpRequestMessage = GetHttpRequestMessage", exception: null);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "Calling: httpRequestMessage.Content = new StringContent(json, Encoding.UTF8, CsConstants.String_ApplicationJSON);", exception: null);

                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "CALLED: httpRequestMessage.Content = new StringContent(json, Encoding.UTF8, CsConstants.String_ApplicationJSON);", exception: null);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "Calling: var httpResponseMessage = await httpClient.SendAsync(request: httpRequestMessage);", exception: null);

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(request: httpRequestMessage);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "CALLED: var httpResponseMessage = await httpClient.SendAsync(request: httpRequestMessage);", exception: null);

                            // As in the other POSTs, once a response arrives nothing is retried.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            fr_ReturnValue = httpResponseMessage.IsSuccessStatusCode;

                            if (fr_ReturnValue)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                // Same rule as PutModelSpecialAsync: a received success response
                                // yields true or a CsBreakoutException.
                                fr_ReturnValue = fr_CsRestString.Result;
                                if (!fr_ReturnValue)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "lastException - retrying!" +
                             ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: exception.Message, exception: exception);
                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "PostCustomEndpointAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }

        /// <summary>
        /// Asks the server to validate one model by POSTing it, passed through CsRestString, to
        /// api/{runtime type name}/Validate/{model Id}, and reads the payload as a
        /// CsValidationResult. An incomplete result that has an id is turned into a
        /// CsBreakoutException carrying its ResultMessage. Callers therefore receive only completed
        /// results, results without an id, or null.
        /// </summary>
        public async Task<ICsValidationResult> ValidateModelAsync(
            ICsContext csContext,
            CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
            ICsModel csModel,
            bool allowCors)
        {
            // Stays null when ClientServiceRetryNo is zero or less, since no attempt then runs.
            ICsValidationResult fr_ReturnValue = null;
            Exception lastException = null;

            try
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "ENTERED", exception: null);

                // The context's model helper decides validity. A null model, or one the helper
                // judges to have an empty id, is rejected with ArgumentException inside the outer
                // try, so it is logged and rethrown without a request.
                if (!csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csModel: csModel))
                {
                    throw new ArgumentException(message: "Can't Validate a null or empty csModel");
                }

                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "persistenceCsDatabaseEnum: " + persistenceCsDatabaseEnum.ToString(), exception: null);

                int noOfTimes = 0;
                ICsServerConfiguration csServerConfiguration = GetCsServerConfiguration(csContext: csContext);

                HttpRequestMessage httpRequestMessage = null;

                while (noOfTimes < csServerConfiguration.ClientServiceRetryNo)
                {
                    try
                    {
                        using (HttpClient httpClient = await GetHttpClientAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, persistenceCsDatabaseEnum: persistenceCsDatabaseEnum))
                        {
                            // The endpoint is named after the model's runtime type, as in Add and
                            // Update. A model that is a subclass of T therefore reaches the
                            // subclass's name.
                            Type modelType = csModel.GetType();

                            // Serialized as a single object, not wrapped in a list as in
                            // AddModelsAsync.
                            var modelJson = JsonConvert.SerializeObject(value: csModel, settings: CsJsonSerializerSettings.SharedInstance);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "modelJson:\n" + modelJson, exception: null);

                            string json = await CsRestString.GetNewAsJsonAndEncryptStringIfRequiredAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, source: modelJson);

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "json:\n" + json, exception: null);

                            // The model's Id is appended in its default string form; the check
                            // above ensures the model helper does not consider it empty.
                            Uri requestUri = new Uri(httpClient.BaseAddress?.ToString() + "api/" + modelType.Name + "/Validate/" + csModel.Id.ToString());

                            CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "requestUri:\n" + requestUri?.ToString(), exception: null);

                            httpRequestMessage = await GetHttpRequestMessageAsync(
                                csContext: csContext,
                                csServerConfiguration: csServerConfiguration,
                                persistenceCsDatabaseEnum: persistenceCsDatabaseEnum,
                                csEnvironmentCodeEnum: GetCsEnvironmentCodeEnum(csContext: csContext),
                                csDataRegionCodeEnum: GetCsDataRegionCodeEnum(csContext: csContext),
                                httpClient: httpClient,
                                httpMethod: HttpMethod.Post,
                                requestUri: requestUri,
                                allowCors: allowCors);

                            httpRequestMessage.Content = new StringContent(content: json, encoding: Encoding.UTF8, "application/json");

                            HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage);

                            // As in the other POSTs, the limit is reached once a response arrives,
                            // so the validation outcome below is never retried.
                            noOfTimes = csServerConfiguration.ClientServiceRetryNo;
                            lastException = null;

                            if (httpResponseMessage.IsSuccessStatusCode)
                            {
                                string fr_EncryptedString = await httpResponseMessage.Content.ReadAsStringAsync();
                                CsRestString fr_CsRestString = await CsRestHelper.SharedInstance.DecryptResponseStringAndReturnCsRestStringAsync(csContext: csContext, csServerConfiguration: csServerConfiguration, encryptedString: fr_EncryptedString);
                                if (!fr_CsRestString.Result)
                                {
                                    throw new CsBreakoutException(message: fr_CsRestString.Message);
                                }
                                // Always deserialized as the concrete CsValidationResult, whatever
                                // T is; the method's ICsValidationResult return value is this
                                // object.
                                CsValidationResult csValidationResult = JsonConvert.DeserializeObject<CsValidationResult>(value: fr_CsRestString.EncryptedString, settings: CsJsonSerializerSettings.SharedInstance);
                                // All three conditions must hold to reject: a non-null result, an
                                // id the model helper judges not empty, and IsCompleted false. For
                                // example, a result with an id and IsCompleted false throws with
                                // its ResultMessage, while the same result with an empty id is
                                // returned as is.
                                if (csValidationResult != null && csContext.CsModelHelper.IsModelNotNullAndIdNotEmpty(csModel: csValidationResult) && !csValidationResult.IsCompleted)
                                {
                                    throw new CsBreakoutException(message: csValidationResult.ResultMessage);
                                }
                                fr_ReturnValue = csValidationResult;
                            }
                            else
                            {
                                throw new Exception(ProcessError(csContext: csContext, requestUri: requestUri, httpResponseMessage: httpResponseMessage));
                            }
                        }
                    }
                    catch (CsBreakoutException)
                    {
                        // A rejected validation leaves through here without a retry; the outer
                        // catch then logs its message and rethrows it.
                        throw;
                    }
                    catch (Exception exception)
                    {
                        lastException = exception;
                        CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "lastException - retrying!" +
                            ", httpRequestMessage: " + JsonConvert.SerializeObject(value: httpRequestMessage, settings: CsJsonSerializerSettings.SharedInstance), exception: lastException);
                        noOfTimes += 1;
                    }
                }

                if (lastException != null)
                {
                    throw lastException;
                }
            }
            catch (Exception exception)
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.ERROR, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: exception.Message, exception: exception);

                throw;
            }
            finally
            {
                CsLogHelper.Log(logType: CsEnums.CsLogTypeEnum.INFO, debug: csContext.IsDebugging, className: ClassName, method: "ValidateModelAsync", message: "EXITED", exception: null);
            }

            return fr_ReturnValue;
        }
    }
}
