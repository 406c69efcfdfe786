/*
 * Declares the result of a private-URL request: the URL, its domain and cookies to set.
 */
namespace talretra.cs.core.net.Interfaces;

public interface ICsPrivateUrlResponse {
    Models.Helper.CsPrivateUrl CsPrivateUrl { get; set; }
    string DistributionDomain { get; set; }
    Models.Helper.CsCookie[] CookiesToSet { get; set; }
}
