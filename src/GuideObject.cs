/*
 * Base class for tutorial guide targets. Once delayTime has passed and the object has not moved
 * since the previous frame, Update marks it initialised and asks Lua once to show the guide.
 * OnTriggerGuide reports the player's action to Lua once, guarded by _isTriggeer and needTriggeer.
 * The static EnableGuide switches all of this off for every guide object.
 */
using UnityEngine;
using GalvaTra;

public class GuideObject : MonoBehaviour
{
    public enum GuideObjectType
    {
        UnkwonGuideObject     = 0   ,
        UIGuideObject         = 1   ,
        SceneGuideObject      = 2   ,
        AttackGuideOBject     = 3   ,
        ServerGuideObject     = 4,
        WaitUIGuideObject     = 5   ,
    }

    public enum GuideTriggerType
    {
        Click       = 1,
        Drag        = 2,
        Disable     = 3,
        Special     = 4
    }

    public GuideObjectType guideObjectType
    {
        get
        {
            // AttackGuideObject is tested first because it derives from UIGuideObject and would
            // otherwise be reported as a UI guide.
            if (this as AttackGuideObject)
            {
                return GuideObjectType.AttackGuideOBject;
            }
            if (this as UIGuideObject)
            {
                return GuideObjectType.UIGuideObject;
            }
            if (this as SceneGuideObject)
            {
                return GuideObjectType.SceneGuideObject;
            }
            return GuideObjectType.UnkwonGuideObject;
        }
    }

    protected bool _finishInit;

    public static bool EnableGuide = false;

    public float delayTime;
    protected float _startTime;

    protected bool _hasReqGuide = false;
    protected bool _isTriggeer = false;

    public GuideTriggerType triggerType = GuideTriggerType.Click;

    public bool needTriggeer = true;

    public virtual void Reset()
    {
        _isTriggeer = false;
        _hasReqGuide = false;
        _finishInit = false;
        // Restarting the clock makes the delay apply again before the next request.
        _startTime = Time.time;
    }

    private void Start()
    {
        _startTime = Time.time;
    }

    Vector3 pos = Vector3.zero;

    protected virtual void Update()
    {
        if (EnableGuide && !_finishInit)
        {
            // pos holds the previous frame's position, so the request waits until delayTime has
            // passed and the object did not move between two frames.
            if (Time.time - _startTime > delayTime && transform.position == pos)
            {
                _finishInit = true;
                OnRequestGuide();
            }
            else
            {
                pos = transform.position;
            }
        }
    }

    public virtual void OnTriggerGuide()
    {
        if (EnableGuide && needTriggeer && !_isTriggeer)
        {
            LuaBridge.Invoke("OnTriggerGuide", this);
            _isTriggeer = true;
        }
    }

    protected virtual void _OnRequestGuide()
    {
        if (EnableGuide && _finishInit && !_hasReqGuide)
        {
            // Clearing the trigger flag on each new request lets the player trigger this guide
            // again.
            _isTriggeer = false;
            LuaBridge.Invoke("OnRequestGuide", this);
            _hasReqGuide = true;
        }
    }

    public void OnRequestGuide()
    {
        _OnRequestGuide();
    }

    public virtual void AddListener()
    {
    }


}
