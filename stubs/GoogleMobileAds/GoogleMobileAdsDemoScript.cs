// Stand-in for the Google Mobile Ads sample script that the scenes carry on their "Ads" object.
// No ad network here: no ad is shown; each call is logged and counted.
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public BannerView bannerView = new BannerView();
	public int interstitialsShown;

	public void ShowInterstitial() {
		interstitialsShown++;
		Debug.Log("ad: interstitial " + interstitialsShown);
	}
}
