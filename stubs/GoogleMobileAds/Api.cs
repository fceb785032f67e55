// Stand-in for the Google Mobile Ads SDK's API (GoogleMobileAds.Api). No ad network here: no ad
// is shown; each call is logged and counted.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class BannerView {
		public int shown;

		public void Show() {
			shown++;
			Debug.Log("ad: banner " + shown);
		}
	}

	public class AdSize {
	}

	public class AdRequest {
	}
}
