/*
 * Private URL parts and cookies; GetPrivateUrl joins the URL parts.
 */
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsPrivateUrl : ICsPrivateUrl
  {
    public CsCookie[] Cookies { get; set; }
    public string BaseUrl { get; set; }
    public string Token { get; set; }

    public string GetPrivateUrl()
    {
      // Concatenates without escaping, so "/f" and "k=1" give "/f?k=1", and any null part becomes
      // empty.
      return BaseUrl + "?" + Token;
    }
    
  }
}
