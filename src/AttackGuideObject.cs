/*
 * Runs an attack tutorial step in two phases, UI and Target, tracked in guideType. Assigning
 * targetShip sets _finishInit, which marks the guide ready. The Update override here replaces the
 * base delay-and-stillness check. Once per phase, it places the finger at the mask's start or end
 * point and switches scene camera control on or off. In the UI phase, a guide request pauses the
 * replay scene; a trigger then switches to Target and asks Lua to start the attack guide for
 * targetShip. A trigger in Target unpauses and returns to UI.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GalvaTra;


public class AttackGuideObject : UIGuideObject, IBeginDragHandler, IEndDragHandler
{
    public GuideMask _maskObj;
    /// <summary>
    /// Setting a non-null mask also caches its attack-guide start and end points; a null mask keeps
    /// the previously cached points.
    /// </summary>
    public GuideMask maskObj
    {
        get
        {
            return _maskObj;
        }
        set
        {
            _maskObj = value;
            if (_maskObj != null)
            {
                _fingetStartPos = maskObj.GetAttackGuideStartPos();
                _fingetEndPos = maskObj.GetAttackGuideEndPos();
            }
        }
    }


    public RectTransform finger;

    BattleShip _targetShip;
    
    /// <summary>
    /// Nothing else in this class sets _finishInit, so Update and _OnRequestGuide do nothing until
    /// a ship is assigned.
    /// </summary>
    public BattleShip targetShip { get { return _targetShip; } set { _targetShip = value; _finishInit = true; } }

    Vector2 _fingetStartPos;
    Vector2 _fingetEndPos;

    public GuideType guideType = GuideType.Target;

    public enum GuideType
    {
        UI = 0,
        Target = 1
    }

    public Vector2 GetFingerPos()
    {
        if (guideType == GuideType.UI)
        {
            return _fingetStartPos;
        }
        else
        {
            return _fingetEndPos;
        }
    }
    
    /// <summary>
    /// This flag is cleared on each phase change and on a paused UI request, so Update places the
    /// finger once for the new phase.
    /// </summary>
    bool _initFingerPos = false;

    float waitTime = 0f;

    protected override void Update()
    {
        if (GuideObject.EnableGuide)
        {
            if (_finishInit)
            {
                if (guideType == GuideType.UI)
                {
                    if (!_initFingerPos && finger != null)
                    {
                        finger.anchoredPosition = _fingetStartPos;
                        UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene.SceneCameraControl.EnableControl = true;
                        _initFingerPos = true;
                    }
                }
                else
                {
                    if (!_initFingerPos && finger != null)
                    {
                        // Assigning through the setter re-reads the start and end points from the
                        // mask before the end point is used.
                        maskObj = this.maskObj;
                        UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene.SceneCameraControl.EnableControl = false;
                        finger.anchoredPosition = _fingetEndPos;
                        _initFingerPos = true;
                    }
                }
            }
        }
    }

    protected override void _OnRequestGuide()
    {
        if (GuideObject.EnableGuide)
        {
            if (_finishInit)
            {
                if (guideType == GuideType.UI)
                {
                    // Only a ReplayScene is paused here; in any other scene the finger flag is
                    // left as it is, but the request still goes to the base.
                    ReplayScene scene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as ReplayScene;
                    if (scene)
                    {
                        scene.GamePause(true);
                        _initFingerPos = false;
                    }
                }
                base._OnRequestGuide();
            }

        }
    }

    public override void OnTriggerGuide()
    {
        if (GuideObject.EnableGuide)
        {
            // The base call notifies Lua and sets _isTriggeer; both branches below clear it and
            // _hasReqGuide so the next phase can be requested and triggered again.
            base.OnTriggerGuide();
            if (guideType == GuideType.Target)
            {
                ReplayScene scene = UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as ReplayScene;
                if (scene)
                {
                    scene.GamePause(false);
                    guideType = GuideType.UI;
                    _isTriggeer = false;
                    _hasReqGuide = false;
                    _initFingerPos = false;
                }
            }
            else
            {
                guideType = GuideType.Target;
                _hasReqGuide = false;
                _isTriggeer = false;
                _initFingerPos = false;
                LuaBridge.Invoke("startCurrentAttackGuide", targetShip, true);
            }
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (GuideObject.EnableGuide)
        {
            // The mask is reset and hidden for the duration of a drag; OnEndDrag rebuilds it.
            if ((maskObj != null) && (triggerType == GuideTriggerType.Drag) && guideType == GuideType.UI)
            {
                maskObj.ResetMask();
                maskObj.gameObject.SetActive(false);
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (GuideObject.EnableGuide)
        {
            // The mask comes back only if the guide has not been triggered yet; after a trigger it
            // stays hidden.
            if ((maskObj != null) && (triggerType == GuideTriggerType.Drag) && maskObj && !_isTriggeer && guideType == GuideType.UI)
            {
                maskObj.UpdateUIGuideMask(this);
                maskObj.gameObject.SetActive(true);
            }
        }
    }


    public bool IsUIStep()
    {
        return guideType == GuideType.UI;
    }

}
