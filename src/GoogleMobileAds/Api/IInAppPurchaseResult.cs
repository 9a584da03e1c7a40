/*
 * Result of a completed purchase, exposing its product id and a finishing call.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
public interface IInAppPurchaseResult {
  string ProductId { get; }

  void FinishPurchase();
}
}
