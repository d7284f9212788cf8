/*
 * Subscribes one handler per EasyTouch event in OnInit and removes those same handlers in
 * OnTerminate, which also empties the listener list. Each handler passes its gesture to Dispatch
 * with a lambda that calls the matching TouchListener method. Dispatch stamps LastTouchEventTime,
 * prunes listeners that compare equal to null and stops at the first method returning true.
 * AddTouchListener and RemoveTouchListener keep the list ordered, so Dispatch never sorts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Relays the EasyTouch gestures to the registered listeners, higher priority first, until one
/// handles the gesture.
/// </summary>
public class TouchDispatcher : UnityAllSceneSingleton<TouchDispatcher>
{
    /// <summary>
    /// Higher numbers are served first, so a SceneHandler listener gets a gesture before a Camera
    /// listener.
    /// </summary>
    public static class Priority
    {
        public const int Camera = 1;
        public const int SceneHandler = 2;
    }

    private class Entry
    {
        public TouchListener listener;
        public int priority;
    }

    // Sorted by priority, highest first; equal priorities keep their order of adding.
    private List<Entry> _listeners = new List<Entry>();

    public float LastTouchEventTime { get; set; }

    public void AddTouchListener(TouchListener listener, int priority)
    {
        if (listener == null)
        {
            return;
        }
        // Removing first means that re-adding a listener moves it to its new priority instead of
        // creating a duplicate entry.
        RemoveTouchListener(listener);
        // The entry goes before the first entry of strictly lower priority: with priorities 2, 2,
        // 1 a new 2 lands at index 2, after both existing 2s; with no lower entry it is appended.
        int index = _listeners.FindIndex(e => e.priority < priority);
        Entry entry = new Entry();
        entry.listener = listener;
        entry.priority = priority;
        _listeners.Insert(index < 0 ? _listeners.Count : index, entry);
    }

    public void RemoveTouchListener(TouchListener listener)
    {
        // ReferenceEquals matches the exact instance and bypasses any overloaded equality on the
        // listener type.
        _listeners.RemoveAll(e => ReferenceEquals(e.listener, listener));
    }

    public override void OnInit()
    {
        EasyTouch.On_TouchStart += TouchStart;
        EasyTouch.On_TouchUp += TouchUp;
        EasyTouch.On_Swipe += Swipe;
        EasyTouch.On_SwipeStart += SwipeStart;
        EasyTouch.On_SwipeEnd += SwipeEnd;
        EasyTouch.On_SimpleTap += SimpleTap;
        EasyTouch.On_LongTapStart += LongTapStart;
        EasyTouch.On_LongTapEnd += LongTapEnd;
        EasyTouch.On_Pinch += Pinch;
        EasyTouch.On_PinchEnd += PinchEnd;
        EasyTouch.On_Twist += Twist;
    }

    public override void OnTerminate()
    {
        EasyTouch.On_TouchStart -= TouchStart;
        EasyTouch.On_TouchUp -= TouchUp;
        EasyTouch.On_Swipe -= Swipe;
        EasyTouch.On_SwipeStart -= SwipeStart;
        EasyTouch.On_SwipeEnd -= SwipeEnd;
        EasyTouch.On_SimpleTap -= SimpleTap;
        EasyTouch.On_LongTapStart -= LongTapStart;
        EasyTouch.On_LongTapEnd -= LongTapEnd;
        EasyTouch.On_Pinch -= Pinch;
        EasyTouch.On_PinchEnd -= PinchEnd;
        EasyTouch.On_Twist -= Twist;
        _listeners.Clear();
    }

    private void Dispatch(Gesture gesture, Func<TouchListener, Gesture, bool> handler)
    {
        // Stamped before any listener is asked, so it updates even when no listener handles the
        // gesture.
        LastTouchEventTime = Time.fixedTime;
        // Destroyed listeners are dropped; a handler may add or remove listeners, so a copy is
        // walked.
        _listeners.RemoveAll(e => e.listener == null);
        Entry[] entries = _listeners.ToArray();
        for (int i = 0; i < entries.Length; ++i)
        {
            TouchListener listener = entries[i].listener;
            // A listener removed during this pass stays in the copy and may still be asked if it
            // comes later; disabled or inactive listeners are skipped without ending the walk.
            if (listener != null && listener.enabled && listener.gameObject.activeInHierarchy && handler(listener, gesture))
            {
                break;
            }
        }
    }

    private void TouchStart(Gesture g) { Dispatch(g, (l, x) => l.On_TouchStart(x)); }
    private void TouchUp(Gesture g) { Dispatch(g, (l, x) => l.On_TouchUp(x)); }
    private void Swipe(Gesture g) { Dispatch(g, (l, x) => l.On_Swipe(x)); }
    private void SwipeStart(Gesture g) { Dispatch(g, (l, x) => l.On_SwipeStart(x)); }
    private void SwipeEnd(Gesture g) { Dispatch(g, (l, x) => l.On_SwipeEnd(x)); }
    private void SimpleTap(Gesture g) { Dispatch(g, (l, x) => l.On_SimpleTap(x)); }
    private void LongTapStart(Gesture g) { Dispatch(g, (l, x) => l.On_LongTapStart(x)); }
    private void LongTapEnd(Gesture g) { Dispatch(g, (l, x) => l.On_LongTapEnd(x)); }
    private void Pinch(Gesture g) { Dispatch(g, (l, x) => l.On_Pinch(x)); }
    private void PinchEnd(Gesture g) { Dispatch(g, (l, x) => l.On_PinchEnd(x)); }
    private void Twist(Gesture g) { Dispatch(g, (l, x) => l.On_Twist(x)); }
}
