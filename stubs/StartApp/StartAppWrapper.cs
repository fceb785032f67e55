// Stand-in for the StartApp ad SDK's wrapper. No ad network here: no ad is shown; each call is
// logged and counted.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		public static int loads, exits;

		public static void loadAd() {
			loads++;
			Debug.Log("ad: StartApp load " + loads);
		}

		/// <summary>Shows the exit ad, then quits.</summary>
		public static void showAdAndExit() {
			exits++;
			Debug.Log("ad: StartApp exit " + exits);
			Application.Quit();
		}
	}
}
