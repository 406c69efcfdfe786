/*
 * Declares a URL model built from a base URL, a token and cookies.
 */
namespace talretra.cs.core.net.Interfaces;

public interface ICsPrivateUrl {
    Models.Helper.CsCookie[] Cookies { get; set; }
    string BaseUrl { get; set; }
    string Token { get; set; }
    string GetPrivateUrl();
}
