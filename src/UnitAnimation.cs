/*
 * Relays animation event calls, each with one string parameter, to listeners. OnAnimationStart and
 * OnAnimationEnd go only to the AnimationEventHandler. OnAnimation fans out, in order, to that
 * handler, to the Handler delegate with this GameObject, and to a BattleUnit on the same object
 * cached in Awake, skipping any that are null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnitAnimation : MonoBehaviour
{
    public delegate void UnitAnimationEventHandler(GameObject obj, string eventName);
    public List<string> Animations = new List<string>();
    public AnimationEventHandler EventHandler;
    public UnitAnimationEventHandler Handler;
    private BattleUnit _target;

    void Awake()
    {
        this._target = this.GetComponent<BattleUnit>();
    }

    public void OnAnimationEnd(string strParam)
    {
        if (this.EventHandler != null)
        {
            this.EventHandler.OnAnimationEnd(strParam);
        }
    }

    public void OnAnimationStart(string strParam)
    {
        if (this.EventHandler != null)
        {
            this.EventHandler.OnAnimationStart(strParam);
        }
    }

    public void OnAnimation(string strParam)
    {
        if (this.EventHandler != null)
        {
            // The handler's first argument is an empty string here; only the parameter is passed
            // on.
            this.EventHandler.OnAnimation(string.Empty, strParam);
        }

        if (this.Handler != null)
        {
            this.Handler(gameObject, strParam);
        }

        if (this._target != null)
        {
            this._target.OnAnimation(strParam);
        }
    }
}
