// Stand-in for the DOTween library: linear tweens of positions, angles, scales and colours, stepped
// each frame by a behaviour of its own, with relative ends, yoyo loops and sequences.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening {

	public enum LoopType { Yoyo }
	public enum LogBehaviour { ErrorsOnly }

	public class Tween {
		internal float duration, created = Time.time;
		internal int loops = 1;
		internal bool relative, yoyo, begun, done;

		// Puts the tween at the given time since its start, over all its loops.
		internal void Goto(float time)
		{
			if (!begun) { begun = true; Begin(); }
			float k = (float)Math.Floor(time / duration), p = time / duration - k;
			if (loops >= 0 && time >= loops * duration - 0.0001f) {
				done = true;
				At(yoyo && loops % 2 == 0 ? 0 : 1);
			} else At(yoyo && k % 2 == 1 ? 1 - p : p);
		}

		protected virtual void Begin() {}
		protected virtual void At(float part) {}
	}

	public class Tweener : Tween {
		Func<float[]> get;
		Action<float[]> set;
		float[] from, to;

		internal Tweener(Func<float[]> get, Action<float[]> set, float[] to, float duration)
		{
			this.get = get; this.set = set; this.to = to; this.duration = duration;
			DOTween.Add(this);
		}

		protected override void Begin()
		{
			from = get();
			if (relative) to = to.Select((v, i) => from[i] + v).ToArray();
		}

		protected override void At(float part) => set(part >= 1 ? to : from.Select((v, i) => v + (to[i] - v) * part).ToArray());
	}

	public class Sequence : Tween {
		List<(float at, Tween tween)> tweens = new List<(float, Tween)>();
		float last;

		public Sequence Append(Tween t) => Insert(duration, t);
		public Sequence Join(Tween t) => Insert(last, t);

		public Sequence Insert(float at, Tween t)
		{
			DOTween.tweens.Remove(t);
			tweens.Add((last = at, t));
			duration = Math.Max(duration, at + t.duration);
			return this;
		}

		public float Duration() => duration;

		protected override void At(float part)
		{
			foreach (var (at, t) in tweens) if (t.begun || part * duration >= at) t.Goto(Math.Clamp(part * duration - at, 0, t.duration));
		}
	}

	public static class DOTween {
		internal static List<Tween> tweens;

		class Stepper : MonoBehaviour {
			void Update()
			{
				foreach (var t in tweens.ToList()) {
					t.Goto(Time.time - t.created);
					if (t.done) tweens.Remove(t);
				}
			}
		}

		public static void Init(bool recycleAllByDefault = false, bool useSafeMode = true, LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly)
		{
			if (tweens == null) {
				tweens = new List<Tween>();
				new GameObject().AddComponent<Stepper>();
			}
		}

		internal static void Add(Tween t) { Init(); tweens.Add(t); }

		public static Sequence Sequence()
		{
			var s = new Sequence();
			Add(s);
			return s;
		}

		public static Tweener To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) =>
			new Tweener(() => new[] { getter().x, getter().y, getter().z }, v => setter(new Vector3(v[0], v[1], v[2])), new[] { endValue.x, endValue.y, endValue.z }, duration);
	}

	public static class ShortcutExtensions {
		public static Tweener DOMove(this Transform t, Vector3 endValue, float duration) =>
			DOTween.To(() => t.position, v => t.position = v, endValue, duration);

		public static Tweener DOMoveX(this Transform t, float endValue, float duration) =>
			new Tweener(() => new[] { t.position.x }, v => t.position.x = v[0], new[] { endValue }, duration);

		public static Tweener DOMoveY(this Transform t, float endValue, float duration) =>
			new Tweener(() => new[] { t.position.y }, v => t.position.y = v[0], new[] { endValue }, duration);

		public static Tweener DORotate(this Transform t, Vector3 endValue, float duration) =>
			DOTween.To(() => t.eulerAngles, v => t.eulerAngles = v, endValue, duration);

		public static Tweener DOScaleY(this Transform t, float endValue, float duration) =>
			new Tweener(() => new[] { t.localScale.y }, v => t.localScale.y = v[0], new[] { endValue }, duration);

		public static Tweener DOColor(this Image image, Vector4 endValue, float duration) =>
			new Tweener(() => new[] { image.color.x, image.color.y, image.color.z, image.color.w },
				v => image.color = new Vector4(v[0], v[1], v[2], v[3]), new[] { endValue.x, endValue.y, endValue.z, endValue.w }, duration);

		public static T SetRelative<T>(this T t) where T : Tween { t.relative = true; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.yoyo = loopType == LoopType.Yoyo; return t; }
	}
}
