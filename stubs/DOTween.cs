// Stand-in for DOTween: linear tweens stepped each frame by a behaviour of its own, relative ends,
// yoyo loops and sequences.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using N = System.Numerics.Vector4;

namespace DG.Tweening {
	public enum LoopType { Yoyo }
	public enum LogBehaviour { ErrorsOnly }

	public class Tween {
		internal float duration, created = Time.time;
		internal int loops = 1;
		internal bool relative, yoyo, begun, done;
		Func<N> get;
		Action<N> set;
		N from, to;

		internal Tween() { DOTween.Init(); DOTween.tweens.Add(this); }
		internal Tween(Func<N> get, Action<N> set, N to, float duration) : this() => (this.get, this.set, this.to, this.duration) = (get, set, to, duration);

		// Puts the tween at a time since its start, over its loops; its start value is read first.
		internal void Goto(float time)
		{
			if (!begun) { begun = true; Begin(); }
			float k = (float)Math.Floor(time / duration), p = time / duration - k;
			if (loops >= 0 && time >= loops * duration - 0.0001f) { done = true; At(yoyo && loops % 2 == 0 ? 0 : 1); }
			else At(yoyo && k % 2 == 1 ? 1 - p : p);
		}

		protected virtual void Begin() { from = get(); if (relative) to += from; }
		/// <summary>
		/// Progress maps linearly to the value here. DOTween's default ease is OutQuad, so its
		/// midway values lie further along.
		/// </summary>
		protected virtual void At(float part) => set(part >= 1 ? to : N.Lerp(from, to, part));
	}

	public class Sequence : Tween {
		List<(float at, Tween tween)> tweens = new();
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

		protected override void Begin() {}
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

		/// <summary>
		/// The settings are ignored here, whereas DOTween's Init applies them, such as recycling,
		/// safe mode and log behaviour.
		/// </summary>
		public static void Init(params object[] settings)
		{
			if (tweens == null) { tweens = new(); new GameObject().AddComponent<Stepper>(); }
		}

		public static Sequence Sequence() => new();

		static N V(Vector3 v) => new(v.x, v.y, v.z, 0);
		public static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) =>
			new(() => V(getter()), v => setter(new(v.X, v.Y, v.Z)), V(endValue), duration);
	}

	public static class ShortcutExtensions {
		public static Tween DOMove(this Transform t, Vector3 to, float duration) => DOTween.To(() => t.position, v => t.position = v, to, duration);
		public static Tween DORotate(this Transform t, Vector3 to, float duration) => DOTween.To(() => t.eulerAngles, v => t.eulerAngles = v, to, duration);
		public static Tween DOMoveX(this Transform t, float to, float duration) => new(() => new(t.position.x), v => t.position.x = v.X, new(to), duration);
		public static Tween DOMoveY(this Transform t, float to, float duration) => new(() => new(t.position.y), v => t.position.y = v.X, new(to), duration);
		public static Tween DOScaleY(this Transform t, float to, float duration) => new(() => new(t.localScale.y), v => t.localScale.y = v.X, new(to), duration);
		public static Tween DOColor(this Image image, UnityEngine.Vector4 to, float duration) => new(() => C(image.color), v => image.color = new(v.X, v.Y, v.Z, v.W), C(to), duration);
		static N C(UnityEngine.Vector4 c) => new(c.x, c.y, c.z, c.w);

		public static T SetRelative<T>(this T t) where T : Tween { t.relative = true; return t; }
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.yoyo = loopType == LoopType.Yoyo; return t; }
	}
}
