/*
 * Response carrying the private URL, its distribution domain and the cookies to set.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsPrivateUrlResponse : ICsPrivateUrlResponse
  {
    public CsPrivateUrl CsPrivateUrl { get; set; }
    public string DistributionDomain { get; set; }
    public CsCookie[] CookiesToSet { get; set; }

  }
}
