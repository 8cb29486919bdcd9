/*
 * Exposes a static handle through which other scripts request interstitial ads, and initializes
 * the ad plugin once.
 */
using UnityEngine;

public class AdMobIntersitialController : MonoBehaviour {

	public static AdMobIntersitialController Current;
	
	void Awake ()
	{
		Current = this;
		
		if (! GoogleMobileAd.IsInited) {
			GoogleMobileAd.Init();
		}
	}
	
	public void ShowAds ()
	{
		GoogleMobileAd.StartInterstitialAd();
	}
}
