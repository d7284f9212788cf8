/*
 * Turns a full-screen graphic into a guide overlay with one see-through hole, the first child
 * rect, whose edges go to the shader as normalized clip values. Assigning guideObject sets up the
 * target for its type. For a UI or attack object it records the target's place in the hierarchy
 * and disables the old parent's layout; a hard guide also moves the target under the overlay. For
 * a scene object it centers the hole on the object's projected screen point. The raycast filter
 * decides which presses reach what lies under the overlay. ResetMask puts the target back and
 * closes the hole.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuideMask : MaskableGraphic, ICanvasRaycastFilter
{
	/// <summary>
	/// Parent, sibling index and anchored position recorded before the target moves, so that
	/// ResetMask can restore them.
	/// </summary>
	private Transform uiGuideParent;
	private int uiGuideIndex;
	private Vector2 uiAnchoredPosition;
	private GuideObject _guideObject;
	public bool mIsWeakGuide;
	public bool mIsHardGuide;
	public RectTransform finger;
	private RectTransform _maskRect;

	public GuideMask()
	{
	}

	public GuideObject guideObject
	{
		get { return _guideObject; }
		set
		{
			_guideObject = value;
			if (value.guideObjectType == GuideObject.GuideObjectType.UIGuideObject)
			{
				UpdateUIGuideMask(value as UIGuideObject);
			}
			else if (value.guideObjectType == GuideObject.GuideObjectType.SceneGuideObject)
			{
				SceneGuideObject sceneObj = value as SceneGuideObject;
				if (sceneObj != null)
				{
					sceneObj.EnableTap();
					UpdateSceneGuideMask(sceneObj);
				}
			}
			else if (value.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
			{
				AttackGuideObject attackObj = value as AttackGuideObject;
				attackObj.finger = finger;
				attackObj.maskObj = this;
				UpdateUIGuideMask(attackObj);
			}
		}
	}

	public RectTransform maskRect
	{
		// Takes the first child lazily; it stays null while there are no children.
		get { if (_maskRect == null && transform.childCount > 0) { _maskRect = transform.GetChild(0) as RectTransform; } return _maskRect; }
	}

	private bool IsUIGuideObjectRaycast(Vector2 sp, Camera eventCamera)
	{
		bool contains = false;
		if (guideObject as UIGuideObject)
		{
			UIGuideObject obj = guideObject as UIGuideObject;
			contains = RectTransformUtility.RectangleContainsScreenPoint(obj.transform as RectTransform, sp, eventCamera);
		}
		return contains;
	}

	private bool IsMaskRectRaycast(Vector2 sp, Camera eventCamera)
	{
		bool contains = false;
		if (maskRect != null)
		{
			contains = RectTransformUtility.RectangleContainsScreenPoint(maskRect, sp, eventCamera);
		}
		return contains;
	}

	/// <summary>
	/// Ends a weak guide: ResetMask closes the hole, and then the event is passed on to Lua.
	/// </summary>
	void OnEndWeakGuide()
	{
		mIsWeakGuide = false;
		ResetMask();
		LuaBridge.Invoke("OnEndWeakGuide");
	}	

	private bool CanRaycast(Vector2 sp, Camera eventCamera)
	{
		// UI target: a press inside it is accepted. A press outside ends the guide and returns
		// false, so the press passes through.
		if (guideObject as UIGuideObject)
		{
			if (IsUIGuideObjectRaycast(sp, eventCamera))
			{
				return true;
			}
			else
			{
				OnEndWeakGuide();
				return false;
			}
		}
		else if (guideObject as SceneGuideObject)
		{
			// Scene target: a press outside the hole ends the guide. A press inside turns off
			// raycastTarget, so the overlay stops catching input; it returns false either way.
			if (!IsMaskRectRaycast(sp, eventCamera))
			{
				OnEndWeakGuide();
			}
			else
			{
				raycastTarget = false;
			}								
			return false;
		}				
		return true;
	}
	
	public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
	{
		// A weak guide reacts only on the frame a touch or the left mouse button begins; at other
		// times, and for other target types, the location is valid.
		if (mIsWeakGuide && guideObject != null)
		{
			if (Application.isMobilePlatform)
			{
				if (Input.touchCount > 0)
				{
					Touch touchObj = Input.GetTouch(0);
					if (touchObj.phase == TouchPhase.Began)
					{
						return CanRaycast(sp, eventCamera);
					}
				}
			}
			else
			{
				if (Input.GetMouseButtonDown(0))
				{
					return CanRaycast(sp, eventCamera);
				}
			}
		}
		else
		{
			// Otherwise the hole is transparent to input and the rest of the overlay blocks it.
			if (maskRect != null)
			{
				return !RectTransformUtility.RectangleContainsScreenPoint(maskRect, sp, eventCamera);
			}
		}
		return true;
	}
	
	public void ResetMask()
	{
		raycastTarget = true;
		// uiGuideParent is set to null after restoring, so calling again does not move the target
		// twice.
		if (uiGuideParent != null && guideObject != null)
		{
			if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject || guideObject.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
			{								
				EnableLayout(uiGuideParent, true);
				ChangeUIParent(guideObject, uiGuideParent, true, uiGuideIndex);		
				uiGuideParent = null;
				if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject && guideObject.triggerType == GuideObject.GuideTriggerType.Click)
				{
					UIGuideObject btnObj = guideObject as UIGuideObject;
					if (btnObj)
					{
						btnObj.ClearListener();
					}					
				}
			}			
		}		
		ClearMask();
	}
	
	/// <summary>
	/// Collapses the hole to zero size at the center, then refreshes the shader clip values.
	/// </summary>
	private void ClearMask()
	{		
		maskRect.pivot = new Vector2(0.5f, 0.5f);
		maskRect.anchorMin = new Vector2(0.5f, 0.5f);
		maskRect.anchorMax = new Vector2(0.5f, 0.5f);
		maskRect.anchoredPosition = Vector2.zero;
		maskRect.sizeDelta = Vector2.zero;
		UpdateMask();
	}

	private void EnableLayout(Transform obj, bool bEnable)
	{
		LayoutGroup layout = obj.GetComponent<LayoutGroup>();
		if (layout)
		{
			layout.enabled = bEnable;
		}
	}

	private void ChangeUIParent(GuideObject obj, Transform trans, bool bReset = false, int index = -1)
	{
		// Only a hard guide reparents. World position, rotation and local scale are saved and
		// written back after SetParent, so the target does not shift. On reset, the recorded
		// anchored position is restored as well.
		if (mIsHardGuide)
		{
			Transform trans1 = obj.transform;
			Vector3 position = trans1.position;
			Vector3 scale = trans1.localScale;
			Quaternion rotation = trans1.rotation;
			trans1.SetParent(trans);
			// An index of -1 means the target keeps whatever sibling slot SetParent gave it.
			if (index != trans1.GetSiblingIndex() && index != -1)
			{
				trans1.SetSiblingIndex(index);
			}
			trans1.localScale = scale;
			trans1.rotation = rotation;
			trans1.position = position;
			if (bReset)
			{
				RectTransform btnTrans = trans1.transform as RectTransform;
				if (btnTrans != null)
				{
					btnTrans.anchoredPosition = uiAnchoredPosition;
				}								
			}
		}
	}

	private void AddGuideUI(UIGuideObject obj)
	{
	}

	private void RemoveGuideUI(UIGuideObject obj)
	{
	}
	
	public void UpdateUIGuideMask(UIGuideObject obj)
	{
		RectTransform btnTrans = obj.transform as RectTransform;
		// The state is captured before ChangeUIParent, because moving the target changes its
		// parent and index.
		uiGuideParent = btnTrans.parent;
		uiGuideIndex = btnTrans.GetSiblingIndex();
		uiAnchoredPosition = btnTrans.anchoredPosition;
		EnableLayout(uiGuideParent, false);
		ChangeUIParent(obj, transform);
		// The click listener added here is removed in ResetMask.
		if (obj.guideObjectType == GuideObject.GuideObjectType.UIGuideObject && obj.triggerType == GuideObject.GuideTriggerType.Click)
		{
			obj.AddListener();
		}
	}

	public void UpdateSceneGuideMask(SceneGuideObject obj)
	{
		Canvas canvas = GetComponentInParent<Canvas>();
		
		Camera guideCam = Camera.main;
		if (canvas != null && canvas.worldCamera != null)
		{
			guideCam = canvas.worldCamera;
		}		
		
		// The screen point is taken with Camera.main, then mapped into the overlay's local space
		// with the canvas camera, which falls back to Camera.main.
		Vector2 worldPos = RectTransformUtility.WorldToScreenPoint(Camera.main, obj.transform.position + obj.offset);
		Vector2 uiPos;
		if (maskRect != null && RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, worldPos, guideCam, out uiPos))
		{						
			maskRect.pivot = new Vector2(0.5f, 0.5f);
			maskRect.anchoredPosition = uiPos;
			maskRect.sizeDelta = obj.size;
			UpdateMask();
		}
	}
	
	public Vector2 GetAttackGuideEndPos()
	{
		// Returns the target ship's point in canvas-local space. It returns zero when there is no
		// ship or the point cannot be mapped.
		AttackGuideObject attackObj = guideObject as AttackGuideObject;
		if (attackObj != null && attackObj.targetShip != null)
		{
			Canvas canvas = GetComponentInParent<Canvas>();
			Camera guideCam = Camera.main;
			if (canvas != null && canvas.worldCamera != null)
			{
				guideCam = canvas.worldCamera;
			}
			Vector2 worldPos = RectTransformUtility.WorldToScreenPoint(Camera.main, attackObj.targetShip.transform.position);
			Vector2 uiPos;
			if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.rectTransform(), worldPos, guideCam, out uiPos))
			{
				return uiPos;
			}
		}
		return Vector2.zero;
	}

	public Vector2 GetAttackGuideStartPos()
	{
		Canvas canvas = GetComponentInParent<Canvas>();
		Camera guideCam = Camera.main;
		if (canvas != null && canvas.worldCamera != null)
		{
			guideCam = canvas.worldCamera;
		}
		Vector2 worldPos = RectTransformUtility.WorldToScreenPoint(guideCam, guideObject.transform.position);
		Vector2 uiPos;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.rectTransform(), worldPos, guideCam, out uiPos))
		{
			RectTransform rect = guideObject.rectTransform();
			// For a rect with left pivot, moves the point by half the width to the right and half
			// the height down: a 200x80 rect moves by (+100, -40).
			if (rect.pivot.x == 0.0f)
			{
				Vector2 size = rect.rect.size / 2.0f;
				size.y = -size.y;
				uiPos += size;
				return uiPos;
			}
			return uiPos;
		}
		return Vector2.zero;
	}
	
	private void UpdateMask()
	{
		if (maskRect != null)
		{
			// Converts the hole's edges to 0..1 fractions of the overlay, assuming both are
			// centered. On a 1000-wide overlay, a 200-wide hole at x 100 gives xMin
			// (100-100+500)/1000 = 0.5 and xMax 0.7.
			float cellWidth = rectTransform.rect.width;
			float cellHeight = rectTransform.rect.height;
			Vector2 anchoredPosition = maskRect.anchoredPosition;
			float xMin = (anchoredPosition.x + maskRect.rect.xMin + cellWidth / 2) / cellWidth;
			float xMax = (anchoredPosition.x + maskRect.rect.xMax + cellWidth / 2) / cellWidth;
			float yMin = (anchoredPosition.y + maskRect.rect.yMin + cellHeight / 2) / cellHeight;
			float yMax = (anchoredPosition.y + maskRect.rect.yMax + cellHeight / 2) / cellHeight;
			
			material.SetFloat("_xMinClip" ,xMin);
			material.SetFloat("_yMinClip" ,yMin);
			material.SetFloat("_xMaxClip" ,xMax);
			material.SetFloat("_yMaxClip" ,yMax);
			SetMaterialDirty();		
		}
	}
	
	protected override void Start()
	{
		// The material is created here from the loaded shader, before base.Start. UpdateMask
		// writes its clip values into this material.
		material = new Material(ResourcesManager.Instance.GetAsset<Shader>(@"Common/Shaders/GuideMask.shader", true));	
		base.Start();
	}

	public Vector3 GetFingerPosition()
	{
		// Returns a world position for each target type: the UI object itself, the hole's center,
		// or the attack object's own finger position. It returns zero for any other type.
		if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject)
		{
			return guideObject.transform.position;
		}
		else if (guideObject.guideObjectType == GuideObject.GuideObjectType.SceneGuideObject)
		{
			return maskRect.transform.position;
		}
		else if (guideObject.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
		{
			AttackGuideObject attackObj = guideObject as AttackGuideObject;
			if (attackObj)
			{
				return attackObj.GetFingerPos();
			}				
		}
		return Vector3.zero;
	}
}
