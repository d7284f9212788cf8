/*
 * Guide behaviour for objects in the scene. After the base delay it requests the guide once. While
 * tap listening is on, each EasyTouch simple tap sets up a check that about 0.1 s later calls the
 * Lua function "OnCheckTriggerGuide" with this object. Triggering the guide removes the tap
 * handler.
 */
using UnityEngine;

public class SceneGuideObject : GuideObject {

    private bool _bCheckTriggerGuide;
    private float _fCheckTriggerGuideTime;

    public Vector2 size = new Vector2(100, 60);
	public Vector3 offset = new Vector3(0, 0, 0);

    /// <summary>
    /// Nothing listens for taps until this is called. Calling it twice adds the handler twice.
    /// </summary>
    public void EnableTap()
    {
        EasyTouch.On_SimpleTap += On_SimpleTap;
    }

    protected override void Update()
    {        
        if (EnableGuide && !_finishInit &&
            Time.time - _startTime > delayTime)
        {
            _finishInit = true;
            OnRequestGuide();
        }

        if (EnableGuide && _finishInit && _bCheckTriggerGuide &&
            Time.time > _fCheckTriggerGuideTime)
        {
            LuaBridge.Invoke("OnCheckTriggerGuide", this);
            // The flag is cleared, so one tap leads to one check. A second tap before the check
            // runs only pushes the time back.
            _bCheckTriggerGuide = false;
        }
    }

    void DisableTap()
    {
        EasyTouch.On_SimpleTap -= On_SimpleTap;
    }

    public override void OnTriggerGuide()
    {
        DisableTap();
        base.OnTriggerGuide();
    }

    void On_SimpleTap(Gesture gesture)
    {
        _bCheckTriggerGuide = true;
        // Example: a tap at 5.00 s makes the check run on the first frame where Time.time passes
        // 5.10.
        _fCheckTriggerGuideTime = Time.time + 0.1f;
    }    
}
