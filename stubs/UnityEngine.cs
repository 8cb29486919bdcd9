// Stand-in for the Unity engine: objects, components, a frame loop with coroutines, UI parts; no drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z);
	public record struct Vector4(float x, float y, float z, float w);
	public struct Quaternion { public static Quaternion identity; }
	public enum KeyCode { Escape }
	public class Sprite {}
	public static class Screen { public static int width = 480, height = 800; }
	public static class Time { public static float time, deltaTime = 0.02f; }

	/// <summary>
	/// A key given to Wait reads as down on every frame of that Wait here, whereas Unity's
	/// GetKeyDown is true only on the frame the press begins.
	/// </summary>
	public static class Input { internal static KeyCode? down; public static bool GetKeyDown(KeyCode key) => down == key; }

	public static class Application {
		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
		public static void Quit() { Console.WriteLine("quit"); Environment.Exit(0); }
	}

	public record WaitForSeconds(float seconds);

	public class Object {
		/// <summary>
		/// Position and rotation are ignored and children are not copied here, whereas Unity places
		/// the clone at the given pose and copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector2 position, Quaternion rotation)
		{
			var copy = new GameObject();
			foreach (var c in ((GameObject)original).components) copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> Scene = new();
		public Transform transform;
		internal List<Component> components = new();
		public bool activeSelf { get; private set; } = true;

		public GameObject() { transform = new Transform { gameObject = this }; Scene.Add(this); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) MonoBehaviour.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		internal T Add<T>(T c) where T : Component { c.gameObject = this; components.Add(c); return c; }
		public T AddComponent<T>() where T : Component, new() => Add(new T());
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() where T : class => GetComponent<T>(); // copies made here have no children
	}

	public class Transform : Object {
		public GameObject gameObject;
		public Vector3 position, eulerAngles, localScale = new(1, 1, 1);
		internal List<Transform> children = new();
		/// <summary>
		/// Unity also detaches the child from its old parent, but this stub only appends it to the
		/// new parent's list.
		/// </summary>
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
		internal static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new();
		bool awoken, started;

		public void StartCoroutine(string methodName) => Resume((IEnumerator)Call(methodName));
		object Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// Frames for the seconds, with the key held: Awake, Start once; Update; coroutines that are due.
		public static void Wait(float seconds, KeyCode? key = null)
		{
			Input.down = key;
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) {
				Time.time = (float)Math.Round(Time.time + Time.deltaTime, 2);
				List<MonoBehaviour> Live() => GameObject.Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
				foreach (var b in Live()) if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
				foreach (var b in Live()) if (!b.started) { b.started = true; b.Call("Start"); }
				foreach (var b in Live()) b.Call("Update");
				foreach (var r in routines.ToList()) if (r.due <= Time.time + 0.001f && routines.Remove(r)) r.owner.Resume(r.routine);
			}
			Input.down = null;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
		public Vector4 color = new(1, 1, 1, 1);
	}

	public class Text : Component { public string text; }
	public class Scrollbar : Component { public float value; }
}
