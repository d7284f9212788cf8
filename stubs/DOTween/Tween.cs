// Stand-in for DOTween's Tween, Tweener and Sequence: delay, ease, loops (Restart) and nested timelines.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();
	public delegate void TweenCallback<T>(T value);

	public enum Ease { Linear, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart }
	public enum UpdateType { Normal, Late, Fixed }
	public enum LoopType { Restart }
	public enum RotateMode { Fast }
	public enum PathType { Linear }
	public enum PathMode { Full3D }

	public abstract class Tween
	{
		public float timeScale = 1f;
		public TweenCallback onComplete;
		internal TweenCallback<int> onWaypointChange;
		internal object target;
		internal float duration, delay;
		internal double delayElapsed, position;
		internal int loops = 1, loopsDone;
		internal Ease ease = Ease.OutQuad;
		internal UpdateType updateType = DOTween.defaultUpdateType;
		internal bool isIndependentUpdate, isPaused, started, killed, nested;

		internal Tween() { }

		// Reads start values; runs once, on the first update after the delay.
		internal abstract void Begin();
		// Shows the state at time (0..duration) of the current loop.
		internal abstract void Goto(float time);
		// Back to the loop's start for LoopType.Restart.
		internal virtual void Rewind() { if (started) Goto(0f); }

		// Top-level step by dt (already scaled); true once the last loop has ended.
		internal bool Advance(double dt)
		{
			if (delayElapsed < delay)
			{
				delayElapsed += dt;
				if (delayElapsed < delay) return false;
				dt = delayElapsed - delay;
				delayElapsed = delay;
			}
			if (!started) { started = true; Begin(); }
			while (true)
			{
				if (position + dt < duration) { position += dt; Goto((float)position); return false; }
				dt -= duration - position;
				position = duration;
				Goto(duration);
				if (loops >= 0 && ++loopsDone >= loops) return true;
				if (duration <= 0f) return false;
				position = 0f;
				Rewind();
			}
		}

		// Nested step: t is the time since the tween's place in its sequence; true once it has ended.
		internal bool Seek(float t)
		{
			if (!started) { started = true; Begin(); }
			Goto(t < duration ? t : duration);
			return t >= duration;
		}
	}

	public abstract class Tweener : Tween
	{
		internal Tweener() { }
	}

	sealed class ValueTweener<T> : Tweener
	{
		readonly DOGetter<T> getter;
		readonly DOSetter<T> setter;
		readonly Func<T, T, float, T> lerp;
		readonly T end;
		T start;

		internal ValueTweener(object target, DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
		{
			this.target = target; this.getter = getter; this.setter = setter; this.end = end; this.duration = duration; this.lerp = lerp;
		}

		internal override void Begin() { start = getter(); }
		internal override void Goto(float time) { setter(time >= duration ? end : lerp(start, end, EaseMath.Evaluate(ease, time / duration))); }
	}

	sealed class PathTweener : Tweener
	{
		readonly Transform transform;
		readonly Vector3[] waypoints;
		LinearPath path;
		int reached;

		internal PathTweener(Transform transform, Vector3[] waypoints, float duration)
		{
			target = this.transform = transform; this.waypoints = waypoints; this.duration = duration;
		}

		internal override void Begin() { path = new LinearPath(transform.position, waypoints); reached = -1; }
		internal override void Rewind() { reached = -1; base.Rewind(); }

		internal override void Goto(float time)
		{
			bool end = time >= duration;
			float d = end ? path.length : EaseMath.Evaluate(ease, time / duration) * path.length;
			transform.position = end ? path.points[path.points.Length - 1] : path.At(d);
			while (reached + 1 < path.points.Length && (end || path.distances[reached + 1] <= d))
				onWaypointChange?.Invoke(++reached);
		}
	}

	public sealed class Sequence : Tween
	{
		sealed class Item { internal float at; internal Tween tween; internal TweenCallback callback; internal bool done; }
		readonly List<Item> items = new List<Item>();

		internal Sequence() { }

		public Sequence Append(Tween t) { return Insert(duration, t); }
		public Sequence AppendInterval(float interval) { duration += interval; return this; }
		public Sequence AppendCallback(TweenCallback callback) { items.Add(new Item { at = duration, callback = callback }); return this; }

		public Sequence Insert(float atPosition, Tween t)
		{
			TweenManager.tweens.Remove(t);
			t.nested = true;
			items.Add(new Item { at = atPosition, tween = t });
			// The child adds only its own duration, and Seek later plays it once from its place.
			// Its loops are not repeated inside the sequence, whereas DOTween plays a nested
			// tween's finite loops there.
			duration = Math.Max(duration, atPosition + t.duration);
			return this;
		}

		internal override void Begin() { }

		/// <summary>
		/// The sequence's own ease is never applied: time reaches the children unchanged, so
		/// SetEase on a Sequence does nothing here. DOTween eases the whole sequence's timeline
		/// with it.
		/// </summary>
		internal override void Goto(float time)
		{
			for (int i = 0; i < items.Count; i++)
			{
				Item it = items[i];
				if (it.done || time < it.at) continue;
				// At the sequence's end every child is at its end too, whatever float sums say.
				if (it.callback != null) { it.done = true; it.callback(); }
				else if (it.tween.Seek(time >= duration ? it.tween.duration : time - it.at)) { it.done = true; it.tween.onComplete?.Invoke(); }
			}
		}

		internal override void Rewind()
		{
			for (int i = items.Count - 1; i >= 0; i--)
			{
				items[i].done = false;
				items[i].tween?.Rewind();
			}
		}
	}
}
