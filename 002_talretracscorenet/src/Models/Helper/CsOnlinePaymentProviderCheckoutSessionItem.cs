/*
 * Checkout line item: a price id and an optional Int64 quantity.
 */
using System;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsOnlinePaymentProviderCheckoutSessionItem
  {
    public String PriceId { get; set; }
    public Int64? Quantity { get; set; }
  }
}
