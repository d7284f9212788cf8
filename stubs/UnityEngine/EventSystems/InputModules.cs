// Stand-in for UnityEngine.EventSystems input modules: mouse (left button) and touches from Input, turned into pointer events.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Turns Input's touches, or the left mouse when no touch is present, into hover, press, click,
	/// drag and drop events on each Process call. Unlike Unity's StandaloneInputModule, it sends no
	/// scroll events and no move, submit or cancel events from the keyboard or gamepad.
	/// </summary>
	[RequireComponent(typeof(EventSystem))]
	public abstract class BaseInputModule : UIBehaviour
	{
		protected List<RaycastResult> m_RaycastResultCache = new List<RaycastResult>();
		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }

		public abstract void Process();
		public virtual bool IsPointerOverGameObject(int pointerId) { return false; }
		public virtual bool ShouldActivateModule() { return enabled && gameObject.activeInHierarchy; }
		public virtual void DeactivateModule() { }
		public virtual void ActivateModule() { }
		public virtual void UpdateModule() { }
		public virtual bool IsModuleSupported() { return true; }

		protected static RaycastResult FindFirstRaycast(List<RaycastResult> candidates)
		{
			foreach (var r in candidates) if (r.gameObject != null) return r;
			return new RaycastResult();
		}
		protected static GameObject FindCommonRoot(GameObject g1, GameObject g2)
		{
			if (g1 == null || g2 == null) return null;
			for (var a = g1.transform; a != null; a = a.parent)
				for (var b = g2.transform; b != null; b = b.parent)
					if (a == b) return a.gameObject;
			return null;
		}

		// Sends exit to the old hover chain and enter to the new one, up to their common parent.
		protected void HandlePointerExitAndEnter(PointerEventData currentPointerData, GameObject newEnterTarget)
		{
			var data = currentPointerData;
			if (newEnterTarget == null || data.pointerEnter == null)
			{
				foreach (var h in data.hovered.ToArray()) ExecuteEvents.Execute(h, data, ExecuteEvents.pointerExitHandler);
				data.hovered.Clear();
				if (newEnterTarget == null) { data.pointerEnter = null; return; }
			}
			if (data.pointerEnter == newEnterTarget) return;
			var root = FindCommonRoot(data.pointerEnter, newEnterTarget);
			for (var t = data.pointerEnter == null ? null : data.pointerEnter.transform; t != null && t.gameObject != root; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
				data.hovered.Remove(t.gameObject);
			}
			data.pointerEnter = newEnterTarget;
			for (var t = newEnterTarget.transform; t != null && t.gameObject != root; t = t.parent)
			{
				ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
				data.hovered.Add(t.gameObject);
			}
		}
	}

	public abstract class PointerInputModule : BaseInputModule
	{
		public const int kMouseLeftId = -1;
		protected Dictionary<int, PointerEventData> m_PointerData = new Dictionary<int, PointerEventData>();
		Vector2 m_LastMouse;

		public override bool IsPointerOverGameObject(int pointerId)
		{
			return m_PointerData.TryGetValue(pointerId, out var d) && d.pointerEnter != null;
		}
		public override void DeactivateModule()
		{
			foreach (var d in m_PointerData.Values) HandlePointerExitAndEnter(d, null);
			m_PointerData.Clear();
			eventSystem.SetSelectedGameObject(null, new BaseEventData(eventSystem));
		}
		public override void UpdateModule() { m_LastMouse = Input.mousePosition; }
		protected bool InputActive()
		{
			return Input.touchCount > 0 || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0) || (Vector2)Input.mousePosition != m_LastMouse;
		}

		// Touches when there are any, otherwise the mouse; the selected object gets OnUpdateSelected first. Hover (enter/exit)
		// is updated before a press, so a pointer pressing on an object enters it first.
		protected void ProcessPointers()
		{
			var es = eventSystem;
			var sel = es.currentSelectedGameObject;
			if (sel != null) ExecuteEvents.Execute(sel, new BaseEventData(es), ExecuteEvents.updateSelectedHandler);
			if (Input.touchCount > 0)
			{
				foreach (var t in Input.touches)
				{
					bool up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
					var d = Prepare(t.fingerId, t.position);
					if (!up) HandlePointerExitAndEnter(d, d.pointerCurrentRaycast.gameObject);
					ProcessPress(d, t.phase == TouchPhase.Began, up);
					if (up) { HandlePointerExitAndEnter(d, null); m_PointerData.Remove(t.fingerId); }
					else ProcessDrag(d);
				}
				return;
			}
			var m = Prepare(kMouseLeftId, Input.mousePosition);
			HandlePointerExitAndEnter(m, m.pointerCurrentRaycast.gameObject);
			ProcessPress(m, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0));
			ProcessDrag(m);
		}

		PointerEventData Prepare(int id, Vector2 position)
		{
			if (!m_PointerData.TryGetValue(id, out var d))
				m_PointerData[id] = d = new PointerEventData(eventSystem) { pointerId = id, position = position };
			d.Reset();
			d.button = PointerEventData.InputButton.Left;
			d.delta = position - d.position;
			d.position = position;
			eventSystem.RaycastAll(d, m_RaycastResultCache);
			d.pointerCurrentRaycast = FindFirstRaycast(m_RaycastResultCache);
			m_RaycastResultCache.Clear();
			return d;
		}

		void ProcessPress(PointerEventData d, bool pressed, bool released)
		{
			var over = d.pointerCurrentRaycast.gameObject;
			if (pressed)
			{
				d.eligibleForClick = true;
				d.delta = Vector2.zero;
				d.dragging = false;
				d.useDragThreshold = true;
				d.pressPosition = d.position;
				d.pointerPressRaycast = d.pointerCurrentRaycast;
				var es = eventSystem;
				if (ExecuteEvents.GetEventHandler<ISelectHandler>(over) != es.currentSelectedGameObject) es.SetSelectedGameObject(null, d);
				var press = ExecuteEvents.ExecuteHierarchy(over, d, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
				float now = Time.unscaledTime;
				d.clickCount = press == d.lastPress && now - d.clickTime < 0.3f ? d.clickCount + 1 : 1;
				d.clickTime = now;
				d.pointerPress = press;
				d.rawPointerPress = over;
				d.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
				if (d.pointerDrag != null) ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.initializePotentialDrag);
			}
			if (released)
			{
				ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerUpHandler);
				var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
				if (d.pointerPress != null && d.pointerPress == clickHandler && d.eligibleForClick) ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerClickHandler);
				else if (d.pointerDrag != null && d.dragging) ExecuteEvents.ExecuteHierarchy(over, d, ExecuteEvents.dropHandler);
				d.eligibleForClick = false;
				d.pointerPress = null;
				d.rawPointerPress = null;
				if (d.pointerDrag != null && d.dragging) ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.endDragHandler);
				d.dragging = false;
				d.pointerDrag = null;
			}
		}

		// Drag starts once the pointer has moved pixelDragThreshold pixels from the press point.
		void ProcessDrag(PointerEventData d)
		{
			if (d.pointerDrag == null || !d.IsPointerMoving()) return;
			if (!d.dragging)
			{
				float th = eventSystem.pixelDragThreshold;
				if (d.useDragThreshold && (d.pressPosition - d.position).sqrMagnitude < th * th) return;
				ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.beginDragHandler);
				d.dragging = true;
			}
			if (d.pointerPress != d.pointerDrag)
			{
				ExecuteEvents.Execute(d.pointerPress, d, ExecuteEvents.pointerUpHandler);
				d.eligibleForClick = false;
				d.pointerPress = null;
				d.rawPointerPress = null;
			}
			ExecuteEvents.Execute(d.pointerDrag, d, ExecuteEvents.dragHandler);
		}
	}

	public class StandaloneInputModule : PointerInputModule
	{
		[SerializeField] bool m_ForceModuleActive;
		protected StandaloneInputModule() { }
		public bool forceModuleActive { get { return m_ForceModuleActive; } set { m_ForceModuleActive = value; } }
		public override bool ShouldActivateModule() { return base.ShouldActivateModule() && (m_ForceModuleActive || InputActive()); }
		public override void Process() { ProcessPointers(); }
	}

	public class TouchInputModule : PointerInputModule
	{
		[SerializeField] bool m_ForceModuleActive;
		protected TouchInputModule() { }
		public bool forceModuleActive { get { return m_ForceModuleActive; } set { m_ForceModuleActive = value; } }
		/// <summary>
		/// Unity's TouchInputModule checks Input.touchSupported here, not multiTouchEnabled.
		/// Through ProcessPointers, this module also reads the mouse whenever no touch is present.
		/// Unity's version reads the mouse only when touch is not supported.
		/// </summary>
		public override bool IsModuleSupported() { return m_ForceModuleActive || Input.multiTouchEnabled; }
		public override bool ShouldActivateModule() { return base.ShouldActivateModule() && (m_ForceModuleActive || InputActive()); }
		public override void Process() { ProcessPointers(); }
	}
}
