/*
 * Runs the splash screen. The buttons start out transparent, the icon and title slide up after one
 * second, and then the buttons fade in. StartClick fades every image out over three seconds,
 * requests an ad and deactivates the splash once the fade ends. HomeClick closes the menu,
 * reactivates the splash, fades it back in over two seconds and requests an ad after that fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class SplashController : MonoBehaviour {

	public Image AppIcon;
	public Image AppTitle;
	public Image StartButton;
	public Image RatingButton;
	float MoveSize;
	
	void Awake ()
	{
		DOTween.Init();
		// Alpha 0 hides both buttons until the intro coroutine fades them in.
		StartButton.GetComponent<Image>().color = new Vector4(0,0,0,0);
		RatingButton.GetComponent<Image>().color = new Vector4(0,0,0,0);
	}
	
	void Start ()
	{
		StartCoroutine("IconSlideUpAndFadeIn");
	}
	
	IEnumerator IconSlideUpAndFadeIn()
	{
		yield return new WaitForSeconds (1);
		// Uses integer math, so a screen 1920 pixels tall gives 1920*100/480 = 400, the distance
		// moved upward.
		MoveSize = Screen.height*100/480;
		AppIcon.transform.DOMoveY(MoveSize,2).SetRelative();
		AppTitle.transform.DOMoveY(MoveSize,2).SetRelative();
		// Starts the button fade one second into the two-second slide, so the two overlap.
		yield return new WaitForSeconds (1);
		StartButton.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		RatingButton.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
	}
	
	IEnumerator FadeOffSplashScreen()
	{
		yield return new WaitForSeconds (0.2f);
		AppIcon.GetComponent<Image>().DOColor (new Vector4(0,0,0,0),3);
		AppTitle.GetComponent<Image>().DOColor (new Vector4(0,0,0,0),3);
		StartButton.GetComponent<Image>().DOColor (new Vector4(0,0,0,0),3);
		RatingButton.GetComponent<Image>().DOColor (new Vector4(0,0,0,0),3);
		this.gameObject.GetComponent<Image>().DOColor (new Vector4(0,0,0,0),3);
		// The ad request fires as soon as the fade begins, not after it ends.
		AdMobIntersitialController.Current.ShowAds();
		// Starts the coroutine by name, so this string must match the method name.
		StartCoroutine("TurnOffSplashScreen");
	}
	
	IEnumerator TurnOffSplashScreen()
	{
		// Waits for the 3-second fade to end.
		yield return new WaitForSeconds (3);
		this.gameObject.SetActive(false);
	}
	
	public void HomeClick ()
	{
		MenuToggle.Current.CloseMenu();
		this.gameObject.SetActive(true);
		AppIcon.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		AppTitle.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		StartButton.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		RatingButton.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		this.gameObject.GetComponent<Image>().DOColor (new Vector4(255,255,255,1),2);
		// The two-second delay matches the fade-in, so the ad appears once the splash is fully
		// visible.
		StartCoroutine("ShowDelayAds");
	}
	
	IEnumerator ShowDelayAds()
	{
		yield return new WaitForSeconds (2);
		AdMobIntersitialController.Current.ShowAds();
	}
	
	public void StartClick ()
	{
		StartCoroutine("FadeOffSplashScreen");
	}

	public void RatingClick ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalbetra.touchretouchapptutorial"); 
	}
}
