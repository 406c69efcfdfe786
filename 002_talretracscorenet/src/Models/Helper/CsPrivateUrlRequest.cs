/*
 * Request for a private URL: a type enum, distribution domain, base URL and duration, where both
 * duration parts are strings, the number included.
 */
using talretra.cs.core.net.Interfaces;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsPrivateUrlRequest : ICsPrivateUrlRequest
  {
    public CsPrivateUrlRequestTypeEnum CsPrivateUrlRequestTypeEnum { get; set; }
    public string DistributionDomain { get; set; }
    public string BaseUrl { get; set; }

    public string DurationUnits { get; set; }
    public string DurationNumber { get; set; }
  }

}
