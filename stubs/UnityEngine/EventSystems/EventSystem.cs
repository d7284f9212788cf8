// Stand-in for UnityEngine.EventSystems UIBehaviour, EventSystem, BaseRaycaster and EventTrigger: input modules run once per frame from PlayerLoop.EarlyUpdate.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		// Each frame before Update: canvases are fitted and rebuilt, then the current EventSystem runs its input module.
		static UIBehaviour() { PlayerLoop.EarlyUpdate += Tick; }
		/// <summary>
		/// Canvases are updated here at the start of the frame, and the input module runs before
		/// any Start or Update. In Unity, EventSystem processing happens in its own Update, and
		/// canvases rebuild before rendering after LateUpdate. Nothing here runs until the
		/// UIBehaviour static constructor has run.
		/// </summary>
		static void Tick()
		{
			Canvas.ForceUpdateCanvases();
			var es = EventSystem.current;
			if (es != null && es.isActiveAndEnabled) es.Tick();
		}

		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }
		public virtual bool IsActive() { return isActiveAndEnabled; }
	}

	public class EventSystem : UIBehaviour
	{
		static readonly List<EventSystem> s_Systems = new List<EventSystem>();
		GameObject m_Selected;
		bool m_Selecting;

		public static EventSystem current
		{
			get { s_Systems.RemoveAll(e => e == null); return s_Systems.Count > 0 ? s_Systems[0] : null; }
			set { s_Systems.Remove(value); s_Systems.Insert(0, value); }
		}
		[SerializeField] GameObject m_FirstSelected;
		[SerializeField] bool m_SendNavigationEvents = true;
		[SerializeField] int m_DragThreshold = 5;
		public GameObject firstSelectedGameObject { get { return m_FirstSelected; } set { m_FirstSelected = value; } }
		public bool sendNavigationEvents { get { return m_SendNavigationEvents; } set { m_SendNavigationEvents = value; } }
		public int pixelDragThreshold { get { return m_DragThreshold; } set { m_DragThreshold = value; } }
		public BaseInputModule currentInputModule { get; private set; }
		public GameObject currentSelectedGameObject { get { return m_Selected; } }

		protected override void OnEnable() { base.OnEnable(); s_Systems.Add(this); }
		protected override void OnDisable()
		{
			if (currentInputModule != null) { currentInputModule.DeactivateModule(); currentInputModule = null; }
			s_Systems.Remove(this);
			base.OnDisable();
		}
		protected override void Start() { base.Start(); if (m_Selected == null && m_FirstSelected != null) SetSelectedGameObject(m_FirstSelected); }

		public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
		public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
		{
			if (m_Selecting) { Debug.LogError("Attempting to select " + selected + " while already selecting an object."); return; }
			if (selected == m_Selected) return;
			m_Selecting = true;
			ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.deselectHandler);
			m_Selected = selected;
			ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.selectHandler);
			m_Selecting = false;
		}

		// Results are ordered front to back: camera depth and canvas priorities between raycasters, then sorting order, depth (later siblings on top) and distance.
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
			foreach (var r in BaseRaycaster.s_Raycasters.ToArray())
				if (r != null && r.IsActive()) r.Raycast(eventData, raycastResults);
			raycastResults.Sort(Compare);
		}
		static int Compare(RaycastResult a, RaycastResult b)
		{
			if (a.module != b.module)
			{
				Camera ca = a.module.eventCamera, cb = b.module.eventCamera;
				if (ca != null && cb != null && ca.depth != cb.depth) return cb.depth.CompareTo(ca.depth);
				if (a.module.sortOrderPriority != b.module.sortOrderPriority) return b.module.sortOrderPriority.CompareTo(a.module.sortOrderPriority);
				if (a.module.renderOrderPriority != b.module.renderOrderPriority) return b.module.renderOrderPriority.CompareTo(a.module.renderOrderPriority);
			}
			if (a.sortingLayer != b.sortingLayer) return b.sortingLayer.CompareTo(a.sortingLayer);
			if (a.sortingOrder != b.sortingOrder) return b.sortingOrder.CompareTo(a.sortingOrder);
			if (a.depth != b.depth) return b.depth.CompareTo(a.depth);
			if (a.distance != b.distance) return a.distance.CompareTo(b.distance);
			return a.index.CompareTo(b.index);
		}

		public bool IsPointerOverGameObject() { return IsPointerOverGameObject(PointerInputModule.kMouseLeftId); }
		public bool IsPointerOverGameObject(int pointerId) { return currentInputModule != null && currentInputModule.IsPointerOverGameObject(pointerId); }

		// Picks the first module (in component order) that wants to run, keeping the current one otherwise, and processes it.
		internal void Tick()
		{
			var modules = GetComponents<BaseInputModule>();
			foreach (var m in modules) if (m.IsActive()) m.UpdateModule();
			BaseInputModule next = null;
			foreach (var m in modules)
				if (m.IsActive() && m.IsModuleSupported() && m.ShouldActivateModule()) { next = m; break; }
			// If no module asks to activate, only the current module is kept. Unity instead falls
			// back to the first supported module when there is no current one, so a supported
			// module whose ShouldActivateModule returns false is never picked here.
			if (next == null && currentInputModule != null && currentInputModule.IsActive() && currentInputModule.IsModuleSupported()) next = currentInputModule;
			if (next != currentInputModule)
			{
				if (currentInputModule != null) currentInputModule.DeactivateModule();
				currentInputModule = next;
				if (next != null) next.ActivateModule();
			}
			if (currentInputModule != null) currentInputModule.Process();
		}
	}

	public abstract class BaseRaycaster : UIBehaviour
	{
		internal static readonly List<BaseRaycaster> s_Raycasters = new List<BaseRaycaster>();
		public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);
		public abstract Camera eventCamera { get; }
		public virtual int sortOrderPriority { get { return int.MinValue; } }
		public virtual int renderOrderPriority { get { return int.MinValue; } }
		protected override void OnEnable() { base.OnEnable(); s_Raycasters.Add(this); }
		protected override void OnDisable() { s_Raycasters.Remove(this); base.OnDisable(); }
	}

	public enum EventTriggerType { PointerEnter = 0, PointerExit = 1, PointerDown = 2, PointerUp = 3, PointerClick = 4, Drag = 5, Drop = 6, Scroll = 7, UpdateSelected = 8, Select = 9, Deselect = 10, Move = 11, InitializePotentialDrag = 12, BeginDrag = 13, EndDrag = 14, Submit = 15, Cancel = 16 }

	// Receives every event and calls the entries registered for its type.
	public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler,
		IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IDropHandler,
		IUpdateSelectedHandler, ISelectHandler, IDeselectHandler, ISubmitHandler
	{
		[Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
		[Serializable]
		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent();
		}

		[SerializeField] List<Entry> m_Delegates;
		protected EventTrigger() { }
		public List<Entry> triggers { get { return m_Delegates ?? (m_Delegates = new List<Entry>()); } set { m_Delegates = value; } }

		void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (var e in triggers.ToArray()) if (e.eventID == id && e.callback != null) e.callback.Invoke(eventData);
		}
		public virtual void OnPointerEnter(PointerEventData eventData) { Execute(EventTriggerType.PointerEnter, eventData); }
		public virtual void OnPointerExit(PointerEventData eventData) { Execute(EventTriggerType.PointerExit, eventData); }
		public virtual void OnDrag(PointerEventData eventData) { Execute(EventTriggerType.Drag, eventData); }
		public virtual void OnDrop(PointerEventData eventData) { Execute(EventTriggerType.Drop, eventData); }
		public virtual void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
		public virtual void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }
		public virtual void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
		public virtual void OnSelect(BaseEventData eventData) { Execute(EventTriggerType.Select, eventData); }
		public virtual void OnDeselect(BaseEventData eventData) { Execute(EventTriggerType.Deselect, eventData); }
		public virtual void OnUpdateSelected(BaseEventData eventData) { Execute(EventTriggerType.UpdateSelected, eventData); }
		public virtual void OnInitializePotentialDrag(PointerEventData eventData) { Execute(EventTriggerType.InitializePotentialDrag, eventData); }
		public virtual void OnBeginDrag(PointerEventData eventData) { Execute(EventTriggerType.BeginDrag, eventData); }
		public virtual void OnEndDrag(PointerEventData eventData) { Execute(EventTriggerType.EndDrag, eventData); }
		public virtual void OnSubmit(BaseEventData eventData) { Execute(EventTriggerType.Submit, eventData); }
	}
}
