// Stand-in for DOTween's static API and tween manager, stepped by a hidden object in the engine's player loop.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate T DOGetter<T>();
	public delegate void DOSetter<T>(T pNewValue);

	static class TweenManager
	{
		internal static readonly List<Tween> tweens = new List<Tween>();
		static TweenRunner runner;

		internal static T Add<T>(T t) where T : Tween
		{
			if (runner == null)
			{
				// First use, or the runner died with its world (PlayerLoop.Reset): old tweens go with it.
				tweens.Clear();
				GameObject go = new GameObject("[DOTween]");
				go.hideFlags = HideFlags.HideInHierarchy;
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<TweenRunner>();
			}
			tweens.Add(t);
			return t;
		}

		internal static void Step(UpdateType phase)
		{
			if (tweens.Count == 0) return;
			foreach (Tween t in tweens.ToArray())
			{
				if (t.killed || t.nested || t.isPaused) continue;
				// Independent Fixed tweens run in Update: the engine runs no fixed step at timeScale 0.
				if ((t.isIndependentUpdate && t.updateType == UpdateType.Fixed ? UpdateType.Normal : t.updateType) != phase) continue;
				if (t.target is UnityEngine.Object o && o == null) { Remove(t); continue; }
				// deltaTime already carries Time.timeScale; the number of fixed steps does too.
				float dt = t.isIndependentUpdate ? Time.unscaledDeltaTime : phase == UpdateType.Fixed ? Time.fixedDeltaTime : Time.deltaTime;
				if (t.Advance((double)dt * t.timeScale))
				{
					Remove(t);
					t.onComplete?.Invoke();
				}
			}
		}

		internal static void Remove(Tween t)
		{
			t.killed = true;
			tweens.Remove(t);
		}

		// Kill with complete snaps to the end first but does not call OnComplete (Bullet.cs, DOKill(true)).
		internal static void Kill(Tween t, bool complete)
		{
			if (t.killed) return;
			if (complete) t.Seek(t.duration);
			Remove(t);
		}

		internal static List<Tween> ByTarget(object target, bool playingOnly)
		{
			if (target == null) return null;
			List<Tween> found = tweens.FindAll(t => ReferenceEquals(t.target, target) && !t.killed && !(playingOnly && t.isPaused));
			return found.Count > 0 ? found : null;
		}

		internal static int Kill(object target, bool complete)
		{
			List<Tween> found = ByTarget(target, false);
			if (found == null) return 0;
			foreach (Tween t in found) Kill(t, complete);
			return found.Count;
		}

		internal static int Pause(object target)
		{
			List<Tween> found = ByTarget(target, false);
			if (found == null) return 0;
			foreach (Tween t in found) t.isPaused = true;
			return found.Count;
		}
	}

	sealed class TweenRunner : MonoBehaviour
	{
		void Update() { TweenManager.Step(UpdateType.Normal); }
		void LateUpdate() { TweenManager.Step(UpdateType.Late); }
		void FixedUpdate() { TweenManager.Step(UpdateType.Fixed); }
	}
}

namespace DG.Tweening
{
	public static class DOTween
	{
		public static UpdateType defaultUpdateType = UpdateType.Normal;

		public static Sequence Sequence() { return TweenManager.Add(new Sequence()); }

		/// <summary>
		/// Tweens are matched only by reference to the target they were made for. DOTween also
		/// matches tween ids, but no id is looked at here, so an id finds nothing and the call
		/// returns 0.
		/// </summary>
		public static int Kill(object targetOrId, bool complete = false) { return TweenManager.Kill(targetOrId, complete); }

		public static List<Tween> TweensByTarget(object target, bool playingOnly = false) { return TweenManager.ByTarget(target, playingOnly); }

		/// <summary>
		/// The destroy argument is ignored. This only marks every tween killed and empties the
		/// list, leaving the hidden runner in place. With true, DOTween also destroys its own game
		/// object and resets its settings.
		/// </summary>
		public static void Clear(bool destroy = false)
		{
			foreach (Tween t in TweenManager.tweens) t.killed = true;
			TweenManager.tweens.Clear();
		}

		static Tweener To<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			return TweenManager.Add(new ValueTweener<T>(null, getter, setter, endValue, duration, lerp));
		}

		// Virtual tween: starts from startValue, not from a getter.
		public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) { return To(() => startValue, setter, endValue, duration); }

		public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			return To(() => getter().a, a => { Color c = getter(); c.a = a; setter(c); }, endValue, duration);
		}

		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<uint> getter, DOSetter<uint> setter, uint endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<ulong> getter, DOSetter<ulong> setter, ulong endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Vector4> getter, DOSetter<Vector4> setter, Vector4 endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Quaternion endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<Rect> getter, DOSetter<Rect> setter, Rect endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
		public static Tweener To(DOGetter<RectOffset> getter, DOSetter<RectOffset> setter, RectOffset endValue, float duration) { return To(getter, setter, endValue, duration, Interpolate.Lerp); }
	}
}
