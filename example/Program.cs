// The start: sets up the scene as the editor would, one content entry per argument ("Header|Text"),
// then plays the host's part with one command a line and prints what the screen shows after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

T Add<T>(Transform parent = null) where T : Component, new()
{
	var o = new GameObject();
	if (parent != null) o.transform.parent = parent;
	return o.AddComponent<T>();
}

new GameObject().AddComponent<AdMobIntersitialController>();
var menu = Add<MenuToggle>();
var container = new GameObject();
container.transform.parent = menu.transform;
var prefab = Add<ContentKey>();
prefab.gameObject.AddComponent<Text>();
GameObject.Scene.Remove(prefab.gameObject);

var entries = args.Select(a => a.Split('|', 2)).ToArray();
var content = Add<ContentController>();
content.Menu = menu.gameObject;
content.MenuContainer = container;
content.MenuPrefab = prefab.gameObject;
content.ContentScrollBar = Add<Scrollbar>(content.transform);
content.ContentImage = Add<Image>(content.transform);
content.ContentHeader = Add<Text>(content.transform);
content.ContentText = Add<Text>(content.transform);
content.ImageSet = entries.Select(e => new Sprite()).ToArray();
content.HeaderSet = entries.Select(e => e[0]).ToArray();
content.ContentSet = entries.Select(e => e[^1]).ToArray();

var splash = Add<Image>().gameObject.AddComponent<SplashController>();
splash.AppIcon = Add<Image>(splash.transform);
splash.AppTitle = Add<Image>(splash.transform);
splash.StartButton = Add<Image>(splash.transform);
splash.RatingButton = Add<Image>(splash.transform);

var basics = Add<Basics>();
basics.cubeA = new GameObject().transform;
basics.cubeB = new GameObject().transform;
var sequences = Add<Sequences>();
sequences.target = new GameObject().transform;

string N(float v) => (Math.Round(v, 2) + 0).ToString("0.##", CultureInfo.InvariantCulture);
string V(Vector3 v) => $"({N(v.x)}, {N(v.y)}, {N(v.z)})";

MonoBehaviour.Wait(Time.deltaTime);
string line;
while ((line = Console.ReadLine()) != null) {
	var word = line.Split(' ');
	switch (word[0]) {
		case "start": splash.StartClick(); break;
		case "rate": splash.RatingClick(); break;
		case "home": splash.HomeClick(); break;
		case "menu": menu.ToggleClick(); break;
		case "item": container.transform.GetChild(int.Parse(word[1]) - 1).gameObject.GetComponent<ContentKey>().SelfClick(); break;
		case "back": MonoBehaviour.Press(KeyCode.Escape); break;
		case "wait": MonoBehaviour.Wait(float.Parse(word[1], CultureInfo.InvariantCulture)); break;
		default: Console.WriteLine("commands: start, rate, home, menu, item N (1 = first), back, wait S (seconds)"); break;
	}
	Console.WriteLine($"splash {(splash.gameObject.activeSelf ? "on" : "off")} icon {V(splash.AppIcon.transform.position)} alpha {N(splash.AppIcon.color.w)} buttons {N(splash.StartButton.color.w)}");
	Console.WriteLine($"menu x {N(menu.transform.position.x)} entries {container.transform.childCount}");
	Console.WriteLine($"content {content.ContentHeader.text} | {content.ContentText.text.Replace("\n", "\\n")} | scroll {N(content.ContentScrollBar.value)}");
	Console.WriteLine($"demo cubeA {V(basics.cubeA.position)} cubeB {V(basics.cubeB.position)} target {V(sequences.target.position)} rotation {V(sequences.target.eulerAngles)} scale {V(sequences.target.localScale)}");
}
