/*
 * Declares a manager that turns a private-URL request into a response.
 */
namespace talretra.cs.core.net.Interfaces;

public interface ICsPrivateUrlCsActionManagerT : ICsActionManagerT<Models.Helper.CsPrivateUrl> {
    Task<ICsPrivateUrlResponse> CreateAsync(ICsContext csContext, ICsPrivateUrlRequest csPrivateUrlRequest);
}
