/*
 * Forwards pointer, selection and drag events from the Unity event system to public delegate
 * fields, so code can attach handlers to any GameObject. Get returns the listener already on the
 * object or adds one. Each override invokes its delegate only when one is assigned and passes the
 * event data through. The overrides do not call the base EventTrigger methods, so entries
 * configured on the trigger itself do not run for these ten events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIEventListener : EventTrigger
{
    #region

    /// <summary>
    /// Pointer and drag handlers receive PointerEventData typed as BaseEventData and can cast it
    /// back; select handlers get plain BaseEventData.
    /// </summary>
    public delegate void VoidDelegate(BaseEventData go);

    /// <summary>
    /// Plain delegate fields: assigning with = replaces earlier handlers, while += chains several.
    /// </summary>
    public VoidDelegate onClick;
    public VoidDelegate onDown;
    public VoidDelegate onEnter;
    public VoidDelegate onExit;
    public VoidDelegate onUp;
    public VoidDelegate onSelect;
    public VoidDelegate onUpdateSelect;
    public VoidDelegate onBeginDrag;
    public VoidDelegate onDrag;
    public VoidDelegate onEndDrag;

    #endregion

    /// <summary>
    /// Returns the existing component when there is one, so handlers set through earlier Get calls
    /// stay in place.
    /// </summary>
    static public UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();

        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(eventData);
        }
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(eventData);
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
        {
            onEnter(eventData);
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null)
        {
            onExit(eventData);
        }
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (onUp != null)
        {
            onUp(eventData);
        }
    }

    public override void OnSelect(BaseEventData eventData)
    {
        if (onSelect != null)
        {
            onSelect(eventData);
        }
    }

    public override void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelect != null)
        {
            onUpdateSelect(eventData);
        }
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(eventData);
        }
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(eventData);
        }
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(eventData);
        }
    }
    
}
