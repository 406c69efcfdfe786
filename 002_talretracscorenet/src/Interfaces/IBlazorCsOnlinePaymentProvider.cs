/*
 * Adds to ICsOnlinePaymentProvider one asynchronous operation that takes a context and a checkout
 * session id.
 */
using talretra.cs.core.net.Models;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface IBlazorCsOnlinePaymentProvider : ICsOnlinePaymentProvider
    {
        Task GoToCheckoutSessionAsync(ICsContext csContext, string checkoutSessionId);
    }
}
