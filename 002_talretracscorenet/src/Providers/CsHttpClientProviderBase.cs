/*
 * Base for HTTP client providers: subclasses build and send request messages through the two
 * abstract methods, while this class supplies shared body encoding and error text. The body method
 * builds a CsRestHeader from context and request values and hands it, with the payload, to
 * CsRestBody, which returns a Base64 string, encrypted when its configuration requires it.
 * ProcessError turns a status code and reason phrase into a readable message.
 */
using System;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;

namespace talretra.cs.core.net.Providers
{
    public abstract class CsHttpClientProviderBase : ICsHttpClientProvider
    {
        private string _ClassName;
        /// <summary>
        /// Caches the runtime type name on first use, so log lines name the concrete subclass
        /// rather than this base.
        /// </summary>
        private string ClassName
        {
            get
            {
                if (string.IsNullOrEmpty(_ClassName))
                {
                    _ClassName = this.GetType().Name;
                }
                return _ClassName;
            }
        }

        public abstract Task<ICsHttpRequestMessage> GetCsHttpRequestMessageAsync(ICsContext csContext, ICsServerConfiguration csServerConfiguration, CsDatabaseEnum persistenceCsDatabaseEnum, CsEnvironmentCodeEnum csEnvironmentCodeEnum, CsDataRegionCodeEnum csDataRegionCodeEnum, CsHttpMethodEnum csHttpMethodEnum, Object payload, string mediaType, Uri requestUri, bool allowCors, bool allowCredentials);

        public abstract Task<string> SendCsHttpRequestMessageAsync(ICsContext csContext, ICsHttpRequestMessage csHttpRequestMessage, bool getResultAsString = false);

        public async Task<string> GetContentWithEncryptionIfRequiredAsBase64StringAsync(ICsContext csContext, ICsHttpRequestMessage csHttpRequestMessage)
        {
            Guid csLoggedInCsWksId = csContext.LoggedInCsWksId;

            CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetContentWithEncryptionIfRequiredAsBase64StringAsync", "Calling: var csRestHeader = new CsRestHeader");

            // The header is built before the body because CsRestBody takes it alongside the
            // payload; custom headers come from the request's server configuration.
            var csRestHeader = new CsRestHeader(csHttpRequestMessage.PersistenceCsDatabaseEnum,
            csContext.CsSdkIdentifiers,
            csContext.CsDeviceCsValidationResultId,
            csContext.CsUserLoginResponseCsValidationResultId,
            csLoggedInCsWksId,
            csHttpRequestMessage.CsDataRegionCodeEnum,
            csHttpRequestMessage.CsEnvironmentCodeEnum,
            csHttpRequestMessage.CsServerConfiguration.CustomHeaders);

            var csRestBodyBase64String = await CsRestBody.GetNewWithEncryptionIfRequiredAsBase64StringAsync(csContext, csHttpRequestMessage.CsServerConfiguration, csRestHeader, csHttpRequestMessage.Payload);
            CsLogHelper.Log(CsLogTypeEnum.INFO, csContext.IsDebugging, ClassName, "GetContentWithEncryptionIfRequiredAsBase64StringAsync", $"csRestBodyBase64String:\n{csRestBodyBase64String}");

            return csRestBodyBase64String;
        }

        protected string ProcessError(ICsContext csContext, Uri requestUri, string httpResponseMessageHttpStatusCode, string httpResponseMessageReasonPhrase)
        {
            // Example: reason "Not Found" with code "404" gives "Not Found (Http Status Code:
            // 404)".
            var error = $"{httpResponseMessageReasonPhrase} (Http Status Code: {httpResponseMessageHttpStatusCode})";
            // Only in the local environment is the request URI appended after a newline and colon;
            // a null URI leaves just the colon.
            if (csContext.CsEnvironmentCodeEnum == CsEnvironmentCodeEnum.local)
            {
                error += $"{Environment.NewLine}:{requestUri?.ToString()}";
            }
            return error;
        }
    }
}
