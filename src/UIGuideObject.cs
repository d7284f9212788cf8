/*
 * Guide behaviour for UI elements. AddListener places a one-shot hook on a Button's onClick, on a
 * UIEventListener's onClick, or on both, so the first click runs OnTriggerGuide. ClearListener
 * removes whichever hook is still in place. The fields keep what is needed to undo each hook.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class UIGuideObject : GuideObject
{
    UnityAction unityAction;
    UIEventListener.VoidDelegate voidDelegateOld;
    /// <summary>
    /// Shows whether onClick currently holds the wrapper. This is needed because voidDelegateOld is
    /// also null when no handler existed before the wrapper.
    /// </summary>
    bool listenerWrapped;

    public void ClearListener()
    {
        Button btn = gameObject.GetComponent<Button>();
        if (btn && unityAction != null)
        {
            btn.onClick.RemoveListener(unityAction);
            unityAction = null;
        }

        UIEventListener uigoUIEventListener = gameObject.GetComponent<UIEventListener>();
        if (uigoUIEventListener && listenerWrapped)
        {
            uigoUIEventListener.onClick = voidDelegateOld;
            voidDelegateOld = null;
            listenerWrapped = false;
        }
    }

    public override void AddListener()
    {
        // Clearing first stops repeated calls from stacking Button handlers. It also stops the
        // wrapper from wrapping itself, which would leave voidDelegateOld pointing at the earlier
        // wrapper.
        ClearListener();

        Button btn = gameObject.GetComponent<Button>();
        if (btn)
        {
            unityAction = new UnityAction(() =>
            {
                // The handler removes itself before it triggers, so each AddListener leads to at
                // most one trigger from the Button.
                if (unityAction != null)
                {
                    btn.onClick.RemoveListener(unityAction);
                    unityAction = null;
                }
                OnTriggerGuide();
            });
            btn.onClick.AddListener(unityAction);
        }        

        UIEventListener uigo = gameObject.GetComponent<UIEventListener>();
        if (uigo)
        {
            voidDelegateOld = uigo.onClick;
            // The wrapper runs the original handler first, puts it back, and only then triggers
            // the guide.
            uigo.onClick = delegate(BaseEventData data)
            {
                if (voidDelegateOld != null)
                {
                    voidDelegateOld(data);
                }
                uigo.onClick = voidDelegateOld;
                voidDelegateOld = null;
                listenerWrapped = false;
                OnTriggerGuide();
            };
            listenerWrapped = true;
        }
    }

    protected override void _OnRequestGuide()
    {
        // When triggerType is Disable, the guide request is dropped and the base request never
        // runs.
        if (triggerType != GuideObject.GuideTriggerType.Disable)
        {
            base._OnRequestGuide();
        }
    }
}
