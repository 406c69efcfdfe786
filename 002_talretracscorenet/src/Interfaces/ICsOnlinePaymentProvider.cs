/*
 * Declares a payment-provider contract covering customers, products, prices, subscriptions and
 * checkout sessions. Each Add call returns a string, and the Exists, Update and status calls take
 * string ids.
 */
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Interfaces;

public interface ICsOnlinePaymentProvider {
    Task<string> AddCustomerAsync(ICsContext csContext, string email, string fullName);
    Task<bool> ExistsCustomerAsync(ICsContext csContext, string customerId);

    Task<string> AddProductAsync(ICsContext csContext, string productName, string productDescription, bool isActive);
    Task<bool> ExistsProductAsync(ICsContext csContext, string productId);
    Task<string> UpdateProductAsync(ICsContext csContext, string productId, string productName, string productDescription, bool isActive);

    /// <summary>
    /// A price is created for a product id and needs a recurrence option object, a billing scheme,
    /// a tax behavior, a currency and a decimal unit amount.
    /// </summary>
    Task<string> AddPriceAsync(ICsContext csContext, string productId, Models.Helper.CsOnlinePaymentProviderPriceRecurrenceOptions csOnlinePaymentProviderPriceRecurrenceOptions, CsEnums.CsOnlinePaymentProviderPriceBillingSchemeEnum csOnlinePaymentProviderPriceBillingScheme, CsEnums.CsOnlinePaymentProviderPriceTaxBehaviorEnum csOnlinePaymentProviderPriceTaxBehavior, ICsCurrency csCurrency, decimal unitAmount, bool isActive);
    Task<bool> ExistsPriceAsync(ICsContext csContext, string priceId);
    /// <summary>
    /// Unlike AddPriceAsync, the update takes no billing scheme, currency or amount, so only
    /// recurrence, tax behavior and active state can be passed.
    /// </summary>
    Task<string> UpdatePriceAsync(ICsContext csContext, string priceId, Models.Helper.CsOnlinePaymentProviderPriceRecurrenceOptions csOnlinePaymentProviderPriceRecurrenceOptions, CsEnums.CsOnlinePaymentProviderPriceTaxBehaviorEnum csOnlinePaymentProviderPriceTaxBehavior, bool isActive);

    Task<bool> ExistsSubscriptionAsync(ICsContext csContext, string customerId, string priceId);
    Task<bool> ValidateSubscriptionAsync(ICsContext csContext, string customerId, string priceId);

    /// <summary>
    /// A session is opened for a customer with a session type, a sequence of items, and success and
    /// cancel URLs. The two session calls below take a checkout session id.
    /// </summary>
    Task<string> AddCheckoutSessionAsync(ICsContext csContext, string customerId, CsEnums.CsOnlinePaymentProviderCheckoutSessionTypeEnum csOnlinePaymentProviderCheckoutSessionTypeEnum, IEnumerable<Models.Helper.CsOnlinePaymentProviderCheckoutSessionItem> csOnlinePaymentProviderCheckoutSessionItems, string successUrl, string cancelUrl);
    Task<bool> ExistsCheckoutSessionAsync(ICsContext csContext, string checkoutSessionId);
    Task<bool> PaymentStatusCheckoutSessionAsync(ICsContext csContext, string checkoutSessionId);
}
