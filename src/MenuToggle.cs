/*
 * Slides the menu in and out horizontally, with MenuFlag set to 1 when open and 0 when closed.
 * Escape closes an open menu; when the menu is closed, it requests an ad and quits.
 */
using UnityEngine;
using DG.Tweening;

public class MenuToggle : MonoBehaviour {

	public static MenuToggle Current;
	int MenuFlag;
	float MoveSize;

	void Awake()
	{
		Current = this;
		DOTween.Init();
		// Uses integer math, so a screen 1080 pixels wide gives 1080*500/480 = 1125.
		MoveSize = Screen.width*500/480;
		// A duration of 0 hides the menu off to the left at once.
		this.transform.DOMoveX(MoveSize*-1,0).SetRelative();
	}
	
	public void ToggleClick()
	{
		if (MenuFlag == 0){
			this.transform.DOMoveX(MoveSize*1,1).SetRelative();
			MenuFlag = 1;
		} else {
			this.transform.DOMoveX(MoveSize*-1,1).SetRelative();
			MenuFlag = 0;
		}
	}
	
	public void CloseMenu()
	{
		if (MenuFlag == 1){
			this.transform.DOMoveX(MoveSize*-1,1).SetRelative();
			MenuFlag = 0;
		}
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (MenuFlag == 0){
				AdMobIntersitialController.Current.ShowAds();
				Application.Quit();
			} else {
				ToggleClick();
			}
		}
	}

}
