// The start: sets up the scene as the editor would, one content entry per argument "Header|Text",
// then plays the host's part, one command a line, and prints the screen after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Each component gets a new GameObject of its own, which the constructor enters in the scene list
// that Wait runs.
T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

// Added first, so Wait reaches it first in each frame's Awake, Start and Update passes.
Add<AdMobIntersitialController>();
var menu = Add<MenuToggle>();
var container = new GameObject();
container.transform.parent = menu.transform;
var entry = Add<ContentKey>().gameObject;
entry.AddComponent<Text>();
// Out of the scene list, the template is never awoken or updated, but Instantiate still copies its
// ContentKey and Text.
GameObject.Scene.Remove(entry);

var content = Add<ContentController>();
// Split gives at most two parts. An argument without '|' gives one part, which then serves as both
// header and text below: "A" gives header "A" and text "A".
var entries = args.Select(a => a.Split('|', 2)).ToArray();
(content.Menu, content.MenuContainer, content.MenuPrefab) = (menu.gameObject, container, entry);
content.ContentScrollBar = Add<Scrollbar>();
content.ContentImage = Add<Image>();
(content.ContentHeader, content.ContentText) = (Add<Text>(), Add<Text>());
content.ImageSet = entries.Select(e => new Sprite()).ToArray();
content.HeaderSet = entries.Select(e => e[0]).ToArray();
content.ContentSet = entries.Select(e => e[^1]).ToArray();

var splash = Add<Image>().gameObject.AddComponent<SplashController>();
(splash.AppIcon, splash.AppTitle, splash.StartButton, splash.RatingButton) = (Add<Image>(), Add<Image>(), Add<Image>(), Add<Image>());
var basics = Add<Basics>();
(basics.cubeA, basics.cubeB) = (new GameObject().transform, new GameObject().transform);
var sequences = Add<Sequences>();
sequences.target = new GameObject().transform;

// Adding 0 turns a rounded -0 into 0, so a tiny negative such as -0.001 prints as 0, not -0.
string N(float v) => (Math.Round(v, 2) + 0).ToString("0.##");
string V(Vector3 v) => $"({N(v.x)}, {N(v.y)}, {N(v.z)})";

// One frame runs before the first command, so Awake and Start have run by the first printed
// screen.
MonoBehaviour.Wait(Time.deltaTime);
for (string line; (line = Console.ReadLine()) != null;) {
	var word = line.Split(' ');
	switch (word[0]) {
		case "start": splash.StartClick(); break;
		case "rate": splash.RatingClick(); break;
		case "home": splash.HomeClick(); break;
		case "menu": menu.ToggleClick(); break;
		case "item": container.transform.GetChild(int.Parse(word[1]) - 1).gameObject.GetComponent<ContentKey>().SelfClick(); break;
		case "back": MonoBehaviour.Wait(Time.deltaTime, KeyCode.Escape); break;
		// Runs round(S / 0.02) frames, so 2.5 gives 125 frames; a missing or bad number throws.
		case "wait": MonoBehaviour.Wait(float.Parse(word[1])); break;
		default: Console.WriteLine("commands: start, rate, home, menu, item N (from 1), back, wait S"); break;
	}
	Console.WriteLine($"splash {(splash.gameObject.activeSelf ? "on" : "off")} icon {V(splash.AppIcon.transform.position)} alpha {N(splash.AppIcon.color.w)} buttons {N(splash.StartButton.color.w)}\n" +
		$"menu x {N(menu.transform.position.x)} entries {container.transform.childCount}\n" +
		$"content {content.ContentHeader.text} | {content.ContentText.text.Replace("\n", "\\n")} | scroll {N(content.ContentScrollBar.value)}\n" +
		$"demo cubeA {V(basics.cubeA.position)} cubeB {V(basics.cubeB.position)} target {V(sequences.target.position)} rotation {V(sequences.target.eulerAngles)} scale {V(sequences.target.localScale)}");
}
