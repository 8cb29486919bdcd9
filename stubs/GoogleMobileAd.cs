// Stand-in for the ads plug-in: no network; once initialised, each interstitial is printed and counted.
using System;

public static class GoogleMobileAd {
	static int shown;
	public static bool IsInited { get; private set; }
	public static void Init() => IsInited = true;
	public static void StartInterstitialAd() { if (IsInited) Console.WriteLine("interstitial ad " + ++shown); }
}
