/*
 * Shows one content entry (image, header and body text) picked by index, and builds a clickable
 * menu item for each sprite in ImageSet. Each item stores its index in a ContentKey, and clicking
 * it calls MenuOnClick. MenuOnClick swaps the content, then half a second later resets the
 * scrollbar and closes the slide-in menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ContentController : MonoBehaviour {

	public static ContentController Current;
	public GameObject Menu;
	public GameObject MenuContainer;
	public GameObject MenuPrefab;
	public Scrollbar ContentScrollBar;
	public Image ContentImage;
	public Text ContentHeader;
	public Text ContentText;
	public Sprite[] ImageSet;
	public string[] HeaderSet;
	public string[] ContentSet;
	public int CurrentContentKey;
	GameObject CreatedMenu;
	
	void Awake ()
	{
		Current = this;
	}
	
	void Start()
	{
		ContentImage.sprite = ImageSet[CurrentContentKey];
		ContentHeader.text = HeaderSet[CurrentContentKey];
		// Body strings mark line breaks with *newline*, and this turns them into real breaks.
		ContentText.text = ContentSet[CurrentContentKey].Replace("*newline*","\n");
		ContentScrollBar.value = 1;
		
		int i=0;
		// HeaderSet needs at least as many entries as ImageSet, because i indexes both arrays.
		foreach (Sprite item in ImageSet){
			CreatedMenu = (GameObject)Instantiate(MenuPrefab, new Vector2(0,0), Quaternion.identity);
			CreatedMenu.GetComponentInChildren<Text>().text = HeaderSet[i];
			CreatedMenu.transform.parent = MenuContainer.transform;
			CreatedMenu.transform.localScale = new Vector3(1,1,1);
			CreatedMenu.GetComponent<ContentKey>().theContentKey = i;
			i += 1;
		}
	}
	
	public void MenuOnClick (int thekey)
	{
		CurrentContentKey = thekey;
		ContentImage.sprite = ImageSet[CurrentContentKey];
		ContentHeader.text = HeaderSet[CurrentContentKey];
		ContentText.text = ContentSet[CurrentContentKey].Replace("*newline*","\n");
		// Starts the coroutine by name, so this string must match the method name.
		StartCoroutine("MenuAutoLeave");
	}
	
	IEnumerator MenuAutoLeave() 
	{
		yield return new WaitForSeconds (0.5f);
		ContentScrollBar.value = 1;
		Menu.GetComponent<MenuToggle>().CloseMenu();
	}
}
