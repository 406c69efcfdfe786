/*
 * Recurrence settings for a payment provider price: the interval kind with an Int32 count, the
 * aggregate usage and the usage type. Unset enum properties hold their zero member, and
 * IntervalCount holds 0.
 */
using System;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models.Helper;

using talretra.cs.core.net.Types;

using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models.Helper
{
  public class CsOnlinePaymentProviderPriceRecurrenceOptions
  {
    public CsOnlinePaymentProviderPriceRecurrenceIntervalEnum IntervalEnum { get; set; }
    public Int32 IntervalCount { get; set; }
    public CsOnlinePaymentProviderPriceRecurrenceAggregateUsageEnum AggregateUsageEnum { get; set; }
    public CsOnlinePaymentProviderPriceRecurrenceUsageTypeEnum UsageTypeEnum { get; set; }
  }
}
