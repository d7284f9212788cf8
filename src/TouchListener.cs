using UnityEngine;

/// <summary>
/// Receives the gestures TouchDispatcher relays. Each handler returns true when it used the
/// gesture, which stops the listeners of lower priority.
/// </summary>
public class TouchListener : MonoBehaviour
{
    public virtual bool On_TouchStart(Gesture gesture) { return false; }
    public virtual bool On_TouchUp(Gesture gesture) { return false; }
    public virtual bool On_Swipe(Gesture gesture) { return false; }
    public virtual bool On_SwipeStart(Gesture gesture) { return false; }
    public virtual bool On_SwipeEnd(Gesture gesture) { return false; }
    public virtual bool On_SimpleTap(Gesture gesture) { return false; }
    public virtual bool On_LongTapStart(Gesture gesture) { return false; }
    public virtual bool On_LongTapEnd(Gesture gesture) { return false; }
    public virtual bool On_Pinch(Gesture gesture) { return false; }
    public virtual bool On_PinchEnd(Gesture gesture) { return false; }
    public virtual bool On_Twist(Gesture gesture) { return false; }
}
