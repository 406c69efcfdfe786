/*
 * Describes an outgoing HTTP request as settable properties: URI, method, media type, payload,
 * CORS flags, and environment, region and database selectors, together with a platform request
 * object held as object.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsHttpRequestMessage
    {
        ICsContext CsContext { get; set; } 
        ICsServerConfiguration CsServerConfiguration { get; set; }
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum { get; set; }
        CsEnums.CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; set; }
        CsEnums.CsDataRegionCodeEnum CsDataRegionCodeEnum { get; set; }
        CsEnums.CsHttpMethodEnum CsHttpMethodEnum { get; set; }
        Uri RequestUri { get; set; }
        string MediaType { get; set; }
        object Payload { get; set; }
        string PayloadAsCsRestBodyBase64String { get; set; }
        bool AllowCors { get; set; }
        bool AllowCredentials { get; set; }
        object NativeHttpRequestMessage { get; set; }

        /// <summary>
        /// Takes its own context argument besides the CsContext property. NativeHttpRequestMessage
        /// is typed object, so callers must cast it.
        /// </summary>
        Task RecreateNativeHttpRequestMessage(ICsContext csContext);
    }
}
