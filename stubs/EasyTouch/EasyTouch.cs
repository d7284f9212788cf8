// Stand-in for the EasyTouch plug-in: turns Input touches (or the mouse as one finger) into gesture events each frame.
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
	public Vector2 position, startPosition, deltaPosition, swipeVector;
	public int touchCount;
	public float twistAngle, deltaPinch;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchHandler(Gesture gesture);
	public static event TouchHandler On_TouchStart, On_TouchUp, On_Swipe, On_SwipeStart, On_SwipeEnd, On_SimpleTap,
		On_LongTapStart, On_LongTapEnd, On_Pinch, On_PinchEnd, On_Twist;

	public static bool autoUpdateUI { get; private set; } = true;
	public static void SetAutoUpdateUI(bool value) { autoUpdateUI = value; }

	public float tapTime = 0.3f;        // a tap is released within this many seconds...
	public float moveThreshold = 10f;   // ...and pixels of its press; past this distance a held finger swipes
	public float longTapTime = 1f;      // a finger held still this long starts a long tap

	class Finger { public int id; public Vector2 start, pos, delta; public float startTime; public bool released, multi, swiping, longTap; }
	readonly List<Finger> _fingers = new List<Finger>();
	bool _twoFingers, _pinching;
	float _distance, _angle;

	void Update()
	{
		float now = Time.unscaledTime;
		var down = new Dictionary<int, Vector2>();
		var ended = new Dictionary<int, Vector2>();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled ? ended : down)[t.fingerId] = t.position;
		}
		if (Input.touchCount == 0 && Input.GetMouseButton(0))
			down[-1] = Input.mousePosition;

		foreach (Finger f in _fingers)
		{
			Vector2 p;
			f.released = !down.TryGetValue(f.id, out p);
			if (f.released && !ended.TryGetValue(f.id, out p)) p = f.pos;
			f.delta = p - f.pos;
			f.pos = p;
		}
		int releasedCount = _fingers.FindAll(f => f.released).Count;
		foreach (var d in down)
		{
			if (_fingers.Exists(f => f.id == d.Key)) continue;
			var n = new Finger { id = d.Key, start = d.Value, pos = d.Value, startTime = now };
			_fingers.Add(n);
			Raise(On_TouchStart, n, _fingers.Count - releasedCount);
		}
		List<Finger> held = _fingers.FindAll(f => !f.released);
		if (held.Count >= 2) foreach (Finger f in held) f.multi = true;

		if (held.Count == 2)
		{
			Vector2 line = held[1].pos - held[0].pos;
			float distance = line.magnitude, angle = Mathf.Atan2(line.y, line.x) * Mathf.Rad2Deg;
			if (_twoFingers)
			{
				if (distance != _distance) { _pinching = true; Raise(On_Pinch, held[0], 2, distance - _distance); }
				float twist = Mathf.DeltaAngle(_angle, angle);
				if (twist != 0f) Raise(On_Twist, held[0], 2, 0f, twist);
			}
			_twoFingers = true;
			_distance = distance;
			_angle = angle;
		}
		else if (_twoFingers)
		{
			if (_pinching) Raise(On_PinchEnd, _fingers[0], 2);
			_twoFingers = _pinching = false;
		}

		if (held.Count == 1 && !held[0].multi)
		{
			Finger f = held[0];
			if (!f.swiping && (f.pos - f.start).magnitude > moveThreshold) { f.swiping = true; Raise(On_SwipeStart, f, 1); }
			if (f.swiping && f.delta != Vector2.zero) Raise(On_Swipe, f, 1);
			if (!f.swiping && !f.longTap && now - f.startTime >= longTapTime) { f.longTap = true; Raise(On_LongTapStart, f, 1); }
		}

		int count = _fingers.Count;
		foreach (Finger f in _fingers.FindAll(x => x.released))
		{
			if (f.swiping) Raise(On_SwipeEnd, f, count);
			if (f.longTap) Raise(On_LongTapEnd, f, count);
			else if (!f.multi && !f.swiping && now - f.startTime <= tapTime && (f.pos - f.start).magnitude <= moveThreshold) Raise(On_SimpleTap, f, count);
			Raise(On_TouchUp, f, count);
			_fingers.Remove(f);
		}
	}

	static void Raise(TouchHandler handler, Finger f, int touchCount, float deltaPinch = 0f, float twistAngle = 0f)
	{
		if (handler == null) return;
		handler(new Gesture
		{
			position = f.pos, startPosition = f.start, deltaPosition = f.delta, swipeVector = f.pos - f.start,
			touchCount = touchCount, deltaPinch = deltaPinch, twistAngle = twistAngle
		});
	}
}
