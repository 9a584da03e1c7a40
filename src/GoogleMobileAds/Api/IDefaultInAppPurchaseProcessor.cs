/*
 * Processor contract that validates SKUs, supplies an Android public key and handles completed
 * purchases.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
public interface IDefaultInAppPurchaseProcessor {
  void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

  bool IsValidPurchase(string sku);

  string AndroidPublicKey { get; }
}
}
