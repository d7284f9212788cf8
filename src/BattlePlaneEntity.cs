/*
 * Adds a UnitAnimation on Start and registers itself as its event handler, so each animation end
 * makes the assigned BattlePlane move; other animation events do nothing.
 */
using UnityEngine;

public class BattlePlaneEntity : MonoBehaviour, AnimationEventHandler
{
    private BattlePlane _battlePlane;

    public BattlePlaneEntity()
    { }

    public BattlePlane Plane
    {
        get
        {
            return _battlePlane;
        }
        set
        {
            _battlePlane = value;
        }
    }

    private void Start()
    {
        UnitAnimation anim = gameObject.AddComponent<UnitAnimation>();
        anim.EventHandler = this;
    }

    public void OnAnimationEnd(string strParam)
    {
        // Ends arriving before Plane is set are dropped.
        if(_battlePlane != null)
        {
            _battlePlane.MovePlane();
        }
    }

    public void OnAnimationStart(string strParam)
    {
        
    }

    public void OnAnimation(string animation, string strParam)
    {
        
    }
}
