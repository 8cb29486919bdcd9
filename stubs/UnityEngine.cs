// Stand-in for the Unity engine: the scene's objects and components, a frame loop that calls the
// behaviours and their coroutines, time, keys and the UI images and texts; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Vector4 {
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Quaternion { public static Quaternion identity; }
	public enum KeyCode { Escape }
	public class Sprite {}
	public static class Screen { public static int width = 480, height = 800; }
	public static class Time { public static float time, deltaTime = 0.02f; }

	public static class Input {
		internal static KeyCode? down;
		public static bool GetKeyDown(KeyCode key) => down == key;
	}

	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
		public static void Quit() { Console.WriteLine("quit"); Environment.Exit(0); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object {
		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation)
		{
			var copy = Copy((GameObject)original);
			copy.transform.position = new Vector3(position.x, position.y, 0);
			return copy;
		}

		static GameObject Copy(GameObject original)
		{
			var copy = new GameObject();
			copy.transform = (Transform)original.transform.MemberwiseClone();
			copy.transform.gameObject = copy;
			copy.transform.children = new List<Transform>();
			foreach (var c in original.components) {
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (var child in original.transform.children) Copy(child.gameObject).transform.parent = copy.transform;
			return copy;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> Scene = new List<GameObject>();
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject()
		{
			transform = new Transform { gameObject = this };
			Scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) MonoBehaviour.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() where T : class =>
			GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Transform : Object {
		public GameObject gameObject;
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		public Transform parent { set => value.children.Add(this); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		bool awoken, started;

		public void StartCoroutine(string methodName) => Resume((IEnumerator)Call(methodName));

		object Call(string name) =>
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// One frame of the engine: Awake, then Start, once each, then Update, for the behaviours of
		// active objects; then the coroutines whose wait is over.
		static void Frame()
		{
			Time.time = (float)Math.Round(Time.time + Time.deltaTime, 2);
			List<MonoBehaviour> Live() => GameObject.Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in Live()) if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
			foreach (var b in Live()) if (!b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in Live()) b.Call("Update");
			foreach (var r in routines.ToList()) if (r.due <= Time.time + 0.001f && routines.Remove(r)) r.owner.Resume(r.routine);
		}

		// Lets the given seconds pass in frames; the host calls it.
		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) Frame();
		}

		// Holds the key down for one frame; the host calls it.
		public static void Press(KeyCode key)
		{
			Input.down = key;
			Frame();
			Input.down = null;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
		public Vector4 color = new Vector4(1, 1, 1, 1);
	}

	public class Text : Component { public string text; }
	public class Scrollbar : Component { public float value; }
}
