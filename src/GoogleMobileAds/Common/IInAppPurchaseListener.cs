/*
 * Internal hooks a client calls to report finished purchases and to validate SKUs.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	internal interface IInAppPurchaseListener {
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool FireIsValidPurchase(string sku);
	}
}
