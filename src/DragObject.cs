/*
 * Lets a UI item be dragged upward out of its panel to place something in the 3D scene.
 * OnBeginDrag spawns an icon on the parent canvas, and OnDrag moves it with the pointer. Once the
 * pointer is more than the item's full height above it, the icon is dropped, and a raycast onto
 * the water layer hands the hit point to CreateDragObject for subclasses, then fires
 * OnDragCallBack. OnEndDrag removes any remaining icon and fires OnDragEndCallBack, while the icon
 * and HalfHeight are shared across the three handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class DragObject : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
	//相关引用
	RectTransform _dragItemRTran;
	RectTransform _dragViewRTran;
	GameObject _draggingIcon;

	/// <summary>
	/// Cleared by OnDrag when it creates the world object; DragSkill sets it on end drag and checks
	/// it before moving its marker.
	/// </summary>
	public bool m_EndDrag;
	Sprite _dragSprite;
	GameObject _dragObj;

	/// <summary>
	/// Overwritten in OnBeginDrag with half the dragged item's height; OnDrag switches to world
	/// placement when the pointer rises more than twice this.
	/// </summary>
	float _halfHeight = 50;
	bool _IsDrag = false;
	UnityEngine.Events.UnityEvent _dragCallBack = new UnityEngine.Events.UnityEvent();
	UnityEngine.Events.UnityEvent _dragEndCallBack = new UnityEngine.Events.UnityEvent();

	public Sprite DragSprite
	{
		get{return _dragSprite;}
		set{_dragSprite = value;}
	}
	public  float HalfHeight
	{
		get{return _halfHeight;}
		set{_halfHeight = value;}
	}
	public GameObject DragObj
	{
		get{return _dragObj;}
		set{_dragObj = value;}
	}
	public UnityEngine.Events.UnityEvent OnDragCallBack
	{
		get{return _dragCallBack;}
		set{_dragCallBack = value;}
	}
	public UnityEngine.Events.UnityEvent OnDragEndCallBack
	{
		get{return _dragEndCallBack;}
		set{_dragEndCallBack = value;}
	}

	public bool IsDrag
	{
		get{return _IsDrag;}
		set{_IsDrag = value;}
	}

	// 选择状态
	GameObject selectedObj;

	void Start()
	{
		// 选择状态
		Transform selected = transform.Find("selected");
		if (selected != null) selectedObj = selected.gameObject;
	}

	// 选择状态
	public void ShowSelected(bool show)
	{
		if (selectedObj != null)
			selectedObj.gameObject.SetActive (show);
	}

	#region 接口
	public virtual void OnBeginDrag (PointerEventData eventData)
	{
		Canvas _dragCanvas = GalvaTra.HelperTool.FindInParents<Canvas>(gameObject);
		if (_dragCanvas == null)
			return;

		_draggingIcon = ResourcesManager.Instance.GetGameObject(_dragCanvas.gameObject, string.Empty, true);
		_draggingIcon.name = ("DragIcon");
		_draggingIcon.transform.SetAsLastSibling();
		_draggingIcon.SetActive(true);

		var image = _draggingIcon.AddComponent<Image>();
		CanvasGroup cg = _draggingIcon.AddComponent<CanvasGroup>();
		// Keeps the icon out of UI raycasts, so pointerEnter reports what lies under it rather
		// than the icon itself.
		cg.blocksRaycasts = false;

		image.sprite = DragSprite;
		image.SetNativeSize();
		_dragViewRTran = _dragCanvas.transform as RectTransform;
		_dragItemRTran = transform as RectTransform;

		if (_dragItemRTran != null)
		{
			HalfHeight = _dragItemRTran.sizeDelta.y / 2;
		}

		SetDraggedPosition (eventData);
	}

	protected virtual void CreateDragObject(Vector3 pos){}

	public virtual void OnDrag(PointerEventData data)
	{
		IsDrag = true;

		if (_draggingIcon != null)
		{
			float move = OnMoveUpDistance(data);

			// Example: an item 100 units tall gives HalfHeight 50, so the icon gives way once the
			// pointer is over 100 local units above the item. If the water raycast then misses,
			// the icon is already gone and nothing more happens for the rest of this drag.
			if (move > _halfHeight * 2)
			{
				ResourcesManager.UnloadGameObject(_draggingIcon);
				_draggingIcon = null;
				m_EndDrag = false;

				Vector3 screenPos = data.position;
				Ray ray = Camera.main.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
				RaycastHit hit;
				bool active = Physics.Raycast(ray, out hit, Mathf.Infinity, LayerManager.WaterMask);
				if (active)
				{
					Vector3 pos = hit.point;
					pos.y = 0f;
					CreateDragObject(pos);

					if (OnDragCallBack != null)
						OnDragCallBack.Invoke();
				}
			}
			else if (move > 0)
				SetDraggedPosition(data);
		}
	}

	public virtual void OnEndDrag(PointerEventData eventData)
	{
		if (_draggingIcon != null)
		{
			ResourcesManager.UnloadGameObject(_draggingIcon);
			_draggingIcon = null;
		}
		OnDragEndCallBack.Invoke();
	}
	#endregion	

	float OnMoveUpDistance(PointerEventData data)
	{
		float ret = 0;
		Vector2 localPoint;
		RectTransform canvasLocalRect = _dragItemRTran.parent as RectTransform;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasLocalRect, data.position, data.pressEventCamera, out localPoint))
		{
			// Positive when the pointer is above the item in the parent's local space; stays zero
			// if the screen point cannot be mapped.
			ret = localPoint.y - _dragItemRTran.anchoredPosition.y;
		}
		return ret;
	}

	void SetDraggedPosition(PointerEventData data)
	{
		if (data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
			_dragViewRTran = data.pointerEnter.transform as RectTransform;

		var rt = _draggingIcon.GetComponent<RectTransform>();
		Vector3 globalMousePos;
		if (RectTransformUtility.ScreenPointToWorldPointInRectangle(_dragViewRTran, data.position, data.pressEventCamera, out globalMousePos))
		{
			// Locks the icon to the item's world x, so it moves only along the other axes.
			globalMousePos.x = transform.position.x;
			rt.position = globalMousePos;
			rt.rotation = _dragViewRTran.rotation;
		}
	}

}
