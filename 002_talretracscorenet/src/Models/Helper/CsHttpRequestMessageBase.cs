/*
 * Abstract, serializable description of an HTTP request. It holds context, server configuration,
 * target database, environment and region codes, method, URI, media type, payload and CORS flags.
 * Subclasses supply RecreateNativeHttpRequestMessage, which receives an ICsContext.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{

  public abstract class CsHttpRequestMessageBase : ICsHttpRequestMessage
  {

    public abstract Task RecreateNativeHttpRequestMessage(ICsContext csContext);

    /// <summary>
    /// Newtonsoft.Json skips this property, so a deserialized request has a null context until one
    /// is assigned.
    /// </summary>
    [JsonIgnore]
    public ICsContext CsContext { get; set; }
    


    public ICsServerConfiguration CsServerConfiguration { get; set; }

    public CsDatabaseEnum PersistenceCsDatabaseEnum { get; set; }

    public CsEnvironmentCodeEnum CsEnvironmentCodeEnum { get; set; }
    public CsDataRegionCodeEnum CsDataRegionCodeEnum { get; set; }


    #region HttpRequestMessage Properties

    public CsHttpMethodEnum CsHttpMethodEnum { get; set; }



    public Uri RequestUri { get; set; }
    







    public String MediaType { get; set; }

    public object Payload { get; set; }

    public string PayloadAsCsRestBodyBase64String { get; set; }

    public Boolean AllowCors { get; set; }

    public Boolean AllowCredentials { get; set; }


    #endregion
    
    /// <summary>
    /// Also skipped by Newtonsoft.Json, and typed as object, so any request type fits.
    /// </summary>
    [JsonIgnore]
    public object NativeHttpRequestMessage { get; set; }


    protected CsHttpRequestMessageBase() : base()
    {
    }
  }
}
