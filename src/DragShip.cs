/*
 * Lets a ship entry inside a ScrollRect list either scroll the list or be dragged upward onto the
 * water to place a ship in the formation editor scene. The first OnDrag of a gesture picks the
 * mode from the drag direction. Upward drags create a floating icon on the canvas, and other drags
 * are passed on to the parent ScrollRect. When the pointer rises m_halfHeight above its start, a
 * raycast against the water sets the position, the data is added to the scene and this entry is
 * destroyed. OnEndDrag resets the flags so the next gesture chooses again.
 */
using UnityEngine;
using UnityEngine.UI;
using PBCommon;
using UnityEngine.EventSystems;

public class DragShip : MonoBehaviour, IDragHandler, IPointerClickHandler, IEndDragHandler, IBeginDragHandler {

    ship_info _data;
    /// <summary>
    /// Non-null only when set through OtherData or AirData; OnAddShip checks them in that order to
    /// choose AddOtherShip, AddAirCraftCarrier or AddShip.
    /// </summary>
    ship_other_info _other_data;
    airship_info _air_data;

    public uint index;

    UnityEngine.Events.UnityEvent _clickCallBack = new UnityEngine.Events.UnityEvent();

    public ship_info Data {
        set {
            _data = value;
        }
    }

    public ship_other_info OtherData {
        set {
            // _data is also filled from the wrapped ship, so the drop position and the uuid lookup
            // work for every kind of entry.
            _data = value.ship;
            _other_data = value;
        }
    }

    public airship_info AirData {
        set {
            _data = value.shipInfo;
            _air_data = value;
        }
    }

    public GameObject m_iconGameObject;
    Canvas m_canvas;
    /// <summary>
    /// 父级画布
    /// </summary>
    RectTransform m_canvasTran;
    /// <summary>
    /// 用于拖拽的图片icon
    /// </summary>
    private GameObject m_draggingIcon = null;
    /// <summary>
    /// 用于整体滚动
    /// </summary>
    ScrollRect m_scrollRect;
    /// <summary>
    /// Pointer position in content space when the drag begins; OnDrag measures the upward offset
    /// from here.
    /// </summary>
    Vector2 m_PointerStartLocalCursor = Vector2.zero;
    /// <summary>
    /// Upward drag distance that triggers placement; Start sets it to half the rect height plus 10,
    /// for example 80 for an entry 140 tall.
    /// </summary>
    float m_halfHeight = 50f;
    RectTransform m_content;
    /// <summary>
    /// True when the current gesture is a ship drag rather than a scroll; m_isFirst marks that the
    /// next OnDrag must decide which it is.
    /// </summary>
    bool m_Dragging = false;
    /// <summary>
    /// False from OnBeginDrag until OnEndDrag, so OnPointerClick ignores clicks during that span.
    /// </summary>
    bool m_CanClick = true;
    bool m_isFirst = true;

    public UnityEngine.Events.UnityEvent OnClickCallBack {
        get {
            return _clickCallBack;
        }
        set {
            _clickCallBack = value;
        }
    }

    void Start() {
        RectTransform rt = transform as RectTransform;
        if (rt != null) {
            m_halfHeight = rt.sizeDelta.y / 2 + 10f;
        }
        // The drag handlers pass events to this ScrollRect, so the entry is expected to sit under
        // one.
        ScrollRect sr = transform.GetComponentInParent<ScrollRect>();
        if (sr != null) {
            m_content = sr.content;
            m_scrollRect = sr;
        }

        m_canvas = GalvaTra.HelperTool.FindInParents<Canvas>(gameObject);
        if (m_canvas != null) {
            m_canvasTran = m_canvas.transform as RectTransform;
        }
        if (m_iconGameObject == null) {
            // Falls back to a child named Icon, whose sprite the floating drag icon copies.
            m_iconGameObject = transform.Find("Icon").gameObject;
        }
    }

    public virtual void OnBeginDrag(PointerEventData eventData) {
        if (eventData.button != PointerEventData.InputButton.Left) {
            return;
        }
        // Passed on at once, so the list can still scroll if OnDrag decides the gesture is a
        // scroll.
        m_scrollRect.OnBeginDrag(eventData);

        m_PointerStartLocalCursor = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(m_content, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);

        ShipFormationEditorScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene != null) {
            scene.GetSceneLuaBridge().Invoke("OnDragBegin", this);
        }
        m_CanClick = false;
    }

    private void CreateDragingIcon() {
        // Moved to last sibling so it draws on top of the other canvas children.
        m_draggingIcon = GalvaTra.UnityAllSceneSingleton<ResourcesManager>.Instance.GetGameObject(m_canvas.gameObject, string.Empty, true);
        m_draggingIcon.transform.SetAsLastSibling();
        Image img = m_draggingIcon.AddComponent<Image>();
        CanvasGroup cg = m_draggingIcon.AddComponent<CanvasGroup>();
        // With raycast blocking off, pointer events reach what lies under the icon, such as the
        // pointerEnter used to place it.
        cg.blocksRaycasts = false;
        if (m_iconGameObject != null && m_iconGameObject.GetComponent<Image>() != null) {
            img.sprite = m_iconGameObject.GetComponent<Image>().sprite;
            m_draggingIcon.transform.localScale = Vector3.one;
            img.SetNativeSize();
        }
    }
    private void OnAddShip(Vector2 screenPos) {
        if (m_draggingIcon != null) {
            Destroy(m_draggingIcon);
            m_draggingIcon = null;
        }

        ShipFormationEditorScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as ShipFormationEditorScene;
        if (scene) {
            RaycastHit hit;
            Vector2 point = screenPos;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(point.x, point.y, 0));
            // Placement needs both a hit on the water layer mask and ship data; otherwise nothing
            // changes and the drag goes on.
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity, LayerManager.WaterMask) && _data != null) {
                DestroyImmediate(transform.gameObject);
                Vector3 v3 = hit.point;
                v3.y = 0;
                // Y is zeroed to put the ship on the water plane, and the position is written into
                // _data before the add call.
                _data.pos = SceneUtility.ToVector3(v3);
                if (_other_data != null) {
                    scene.AddOtherShip(_other_data);
                } else if (_air_data != null) {
                    scene.AddAirCraftCarrier(_air_data);
                } else {
                    scene.AddShip(_data);
                }
                BattleShip entity = scene.GetShip<BattleShip>(_data.uuid);
                if (entity != null) {
                    scene.GetSceneLuaBridge().Invoke("OnDragSuccess", entity);
                    // Called with null to remove the icon and reset the flags; m_Dragging is still
                    // true, so the null never reaches the ScrollRect.
                    OnEndDrag(null);
                }
            }
        }
    }

    private void OnSetDragingIconPosition(PointerEventData eventData) {
        // The icon is placed in the RectTransform the pointer is over, and that rect replaces the
        // cached canvas rect for later moves.
        if (eventData.pointerEnter != null && eventData.pointerEnter.transform as RectTransform != null)
            m_canvasTran = eventData.pointerEnter.transform as RectTransform;

        RectTransform trans = m_draggingIcon.GetComponent<RectTransform>();
        Vector3 globalMousePos;
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_canvasTran, eventData.position, eventData.pressEventCamera, out globalMousePos)) {
            globalMousePos.x = transform.position.x;      //floating drag only used in vertical
            trans.position = globalMousePos;
            trans.rotation = m_canvasTran.rotation;
        }
    }

    public virtual void OnDrag(PointerEventData eventData) {
        if (eventData.button != PointerEventData.InputButton.Left) {
            return;
        }
        if (m_isFirst) {
            m_isFirst = false;
            // Angle between the first movement and straight up. A delta of (1,1) is 45° and starts
            // a ship drag, while (1,0) is 90° and scrolls.
            var angle = Vector2.Angle(eventData.delta, Vector2.up);
            if (angle <= 75) {// 如果不是垂直方向的拖拽，则是滚动
                m_Dragging = true;
                CreateDragingIcon();
            }
        }
        if (m_Dragging) {
            if (m_draggingIcon != null) {
                Vector2 localCursor;
                if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(m_content, eventData.position, eventData.pressEventCamera, out localCursor))
                    return;

                Vector2 offsetDrag = localCursor - m_PointerStartLocalCursor;
                // Reaching m_halfHeight or more above the start point places the ship; below that
                // the icon only follows the pointer.
                if (offsetDrag.y >= m_halfHeight) {
                    // Add Ship to Formation
                    OnAddShip(eventData.position);
                } else {
                    // Set Dragging Icon
                    OnSetDragingIconPosition(eventData);
                }
            }
        } else {
            // In scroll mode the gesture goes straight through to the ScrollRect.
            m_scrollRect.OnDrag(eventData);
        }


    }


    public virtual void OnEndDrag(PointerEventData eventData) {
        if (m_draggingIcon != null) {
            Destroy(m_draggingIcon);
            m_draggingIcon = null;
        }
        // Only a scroll gesture is ended on the ScrollRect, matching the forwarding in OnDrag.
        if (!m_Dragging) {
            m_scrollRect.OnEndDrag(eventData);
        }
        // Resetting m_isFirst makes the next gesture choose its mode again.
        m_isFirst = true;
        m_Dragging = false;
        m_CanClick = true;
    }

    public virtual void OnPointerClick(PointerEventData eventData) {
        if (m_CanClick && _clickCallBack != null) _clickCallBack.Invoke();
    }
}
