/*
 * A purchase result that exposes its product ID and a call that finishes it.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		void FinishPurchase();
		string ProductId { get; }
	}
}
