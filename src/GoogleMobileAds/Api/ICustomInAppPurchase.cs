/*
 * Contract for a purchase whose outcome is reported back through a resolution value.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
public interface ICustomInAppPurchase {
  string ProductId { get; }

  void RecordResolution(PurchaseResolutionType resolution);
}
}
