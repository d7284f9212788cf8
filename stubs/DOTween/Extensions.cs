// Stand-in for DOTween's extension methods: chained tween settings and the Transform/Component shortcuts.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
		public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
		public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween { t.updateType = updateType; t.isIndependentUpdate = isIndependentUpdate; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
		public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { t.onWaypointChange = action; return t; }
		public static T Pause<T>(this T t) where T : Tween { t.isPaused = true; return t; }
		public static T Play<T>(this T t) where T : Tween { t.isPaused = false; return t; }
		public static void Kill(this Tween t, bool complete = false) { TweenManager.Kill(t, complete); }
	}

	public static partial class ShortcutExtensions
	{
		static Tweener Make<T>(Component target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
		{
			return TweenManager.Add(new ValueTweener<T>(target, getter, setter, endValue, duration, lerp));
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.position, v => target.position = Interpolate.Snap(v, snapping), endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.localPosition, v => target.localPosition = Interpolate.Snap(v, snapping), endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.localPosition.x, x => { Vector3 p = target.localPosition; p.x = Interpolate.Snap(x, snapping); target.localPosition = p; }, endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Make(target, () => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = Interpolate.Snap(y, snapping); target.localPosition = p; }, endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Make(target, () => target.localScale, v => target.localScale = v, endValue, duration, Interpolate.Lerp);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		// RotateMode.Fast: the shortest way to the end rotation.
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return Make(target, () => target.rotation, q => target.rotation = q, Quaternion.Euler(endValue), duration, Interpolate.Lerp);
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return Make(target, () => target.localRotation, q => target.localRotation = q, Quaternion.Euler(endValue), duration, Interpolate.Lerp);
		}

		// Straight segments from the position at start through path, at constant speed before the ease.
		public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
		{
			return TweenManager.Add(new PathTweener(target, path, duration));
		}

		public static int DOKill(this Component target, bool complete = false) { return TweenManager.Kill(target, complete); }
		public static int DOPause(this Component target) { return TweenManager.Pause(target); }
	}
}
