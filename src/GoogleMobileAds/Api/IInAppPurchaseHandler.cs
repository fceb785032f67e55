/*
 * Callbacks for a finished in-app purchase and for SKU validation, plus an Android public key.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseHandler {
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
		string AndroidPublicKey { get; }
	}
}
