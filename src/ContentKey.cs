/*
 * Passes a menu item's stored index to ContentController, then requests an interstitial ad.
 */
using UnityEngine;

public class ContentKey : MonoBehaviour {

	public int theContentKey;
	
	public void SelfClick()
	{
		ContentController.Current.MenuOnClick(theContentKey);
		AdMobIntersitialController.Current.ShowAds();
	}
}
