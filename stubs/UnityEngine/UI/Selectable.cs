// Stand-in for UnityEngine.UI Selectable, Button, Toggle and ToggleGroup: state kept, events fired on set and on pointer input.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public struct SpriteState
	{
		public Sprite highlightedSprite { get; set; }
		public Sprite pressedSprite { get; set; }
		public Sprite disabledSprite { get; set; }
	}

	[Serializable]
	public class AnimationTriggers
	{
		public string normalTrigger { get; set; } = "Normal";
		public string highlightedTrigger { get; set; } = "Highlighted";
		public string pressedTrigger { get; set; } = "Pressed";
		public string disabledTrigger { get; set; } = "Disabled";
	}

	// The state (Normal, Highlighted while the pointer is inside or it is selected, Pressed while pressed, Disabled when not
	// interactable) is shown through DoStateTransition each time it changes.
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }
		protected enum SelectionState { Normal = 0, Highlighted = 1, Pressed = 2, Disabled = 3 }

		[SerializeField] Transition m_Transition = Transition.ColorTint;
		[SerializeField] SpriteState m_SpriteState;
		[SerializeField] AnimationTriggers m_AnimationTriggers = new AnimationTriggers();
		[SerializeField] bool m_Interactable = true;
		[SerializeField] Graphic m_TargetGraphic;
		bool m_PointerInside, m_PointerDown, m_Selected;
		SelectionState m_State;

		protected Selectable() { }
		public Transition transition { get { return m_Transition; } set { m_Transition = value; } }
		public SpriteState spriteState { get { return m_SpriteState; } set { m_SpriteState = value; } }
		public AnimationTriggers animationTriggers { get { return m_AnimationTriggers; } set { m_AnimationTriggers = value; } }
		public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
		public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
		public Animator animator { get { return GetComponent<Animator>(); } }
		public bool interactable
		{
			get { return m_Interactable; }
			set
			{
				if (m_Interactable == value) return;
				m_Interactable = value;
				var es = EventSystem.current;
				if (!value && es != null && es.currentSelectedGameObject == gameObject) es.SetSelectedGameObject(null);
				Evaluate(false);
			}
		}
		protected SelectionState currentSelectionState { get { return m_State; } }

		// Interactable when set so and no CanvasGroup above (up to one that ignores parent groups) forbids it.
		public virtual bool IsInteractable()
		{
			if (!m_Interactable) return false;
			for (var t = transform; t != null; t = t.parent)
			{
				var g = t.GetComponent<CanvasGroup>();
				if (g == null) continue;
				if (!g.interactable) return false;
				if (g.ignoreParentGroups) break;
			}
			return true;
		}

		protected override void OnEnable() { base.OnEnable(); m_State = State(); DoStateTransition(m_State, true); }
		protected override void OnDisable()
		{
			m_PointerInside = m_PointerDown = m_Selected = false;
			m_State = SelectionState.Normal;
			DoStateTransition(m_State, true);
			base.OnDisable();
		}

		SelectionState State()
		{
			if (!IsInteractable()) return SelectionState.Disabled;
			if (m_PointerDown && m_PointerInside) return SelectionState.Pressed;
			return m_PointerInside || m_Selected ? SelectionState.Highlighted : SelectionState.Normal;
		}
		void Evaluate(bool instant)
		{
			var s = State();
			if (s == m_State || !IsActive()) return;
			m_State = s;
			DoStateTransition(s, instant);
		}

		// SpriteSwap shows the state's sprite on the target Image; Animation fires the state's trigger on the Animator.
		protected virtual void DoStateTransition(SelectionState state, bool instant)
		{
			// ColorTint, the default, changes nothing here, and neither does None. Unity's
			// ColorTint cross-fades targetGraphic to the state's color from a ColorBlock, which
			// this class does not have.
			if (!gameObject.activeInHierarchy) return;
			if (m_Transition == Transition.SpriteSwap && image != null)
				image.overrideSprite = state == SelectionState.Highlighted ? m_SpriteState.highlightedSprite : state == SelectionState.Pressed ? m_SpriteState.pressedSprite
					: state == SelectionState.Disabled ? m_SpriteState.disabledSprite : null;
			else if (m_Transition == Transition.Animation)
			{
				var a = animator;
				var t = m_AnimationTriggers;
				string trigger = state == SelectionState.Highlighted ? t.highlightedTrigger : state == SelectionState.Pressed ? t.pressedTrigger
					: state == SelectionState.Disabled ? t.disabledTrigger : t.normalTrigger;
				if (a == null || !a.isActiveAndEnabled || a.runtimeAnimatorController == null || string.IsNullOrEmpty(trigger)) return;
				a.ResetTrigger(t.normalTrigger); a.ResetTrigger(t.highlightedTrigger); a.ResetTrigger(t.pressedTrigger); a.ResetTrigger(t.disabledTrigger);
				a.SetTrigger(trigger);
			}
		}

		public virtual void Select()
		{
			var es = EventSystem.current;
			if (es != null) es.SetSelectedGameObject(gameObject);
		}
		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			var es = EventSystem.current;
			if (IsInteractable() && es != null) es.SetSelectedGameObject(gameObject, eventData);
			m_PointerDown = true;
			Evaluate(false);
		}
		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			m_PointerDown = false;
			Evaluate(false);
		}
		public virtual void OnPointerEnter(PointerEventData eventData) { m_PointerInside = true; Evaluate(false); }
		public virtual void OnPointerExit(PointerEventData eventData) { m_PointerInside = false; Evaluate(false); }
		public virtual void OnSelect(BaseEventData eventData) { m_Selected = true; Evaluate(false); }
		public virtual void OnDeselect(BaseEventData eventData) { m_Selected = false; Evaluate(false); }
	}

	public class Button : Selectable, IPointerClickHandler, ISubmitHandler
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
		protected Button() { }
		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

		void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
		/// <summary>
		/// Unity's Button also shows the Pressed state on submit and fades back to the current
		/// state afterwards. Here submit only invokes onClick.
		/// </summary>
		public virtual void OnSubmit(BaseEventData eventData) { Press(); }
	}

	public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public enum ToggleTransition { None = 0, Fade = 1 }
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }

		public ToggleTransition toggleTransition = ToggleTransition.Fade;
		public Graphic graphic;
		public ToggleEvent onValueChanged = new ToggleEvent();
		[SerializeField] ToggleGroup m_Group;
		[SerializeField] bool m_IsOn;

		protected Toggle() { }
		public ToggleGroup group { get { return m_Group; } set { SetGroup(value, true); Show(); } }
		public bool isOn { get { return m_IsOn; } set { Set(value); } }

		protected override void OnEnable() { base.OnEnable(); SetGroup(m_Group, false); Show(); }
		protected override void OnDisable() { SetGroup(null, false); base.OnDisable(); }

		void SetGroup(ToggleGroup newGroup, bool setMember)
		{
			var old = m_Group;
			if (m_Group != null) m_Group.UnregisterToggle(this);
			if (setMember) m_Group = newGroup;
			if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
			if (newGroup != null && newGroup != old && m_IsOn && IsActive()) newGroup.NotifyToggleOn(this);
		}

		// In a group, a toggle turning on turns the others off, and the last one on stays on unless the group allows switching off.
		void Set(bool value)
		{
			var g = m_Group;
			bool grouped = g != null && IsActive();
			if (grouped && !value && m_IsOn && !g.allowSwitchOff && !g.AnyOtherOn(this)) value = true;
			if (m_IsOn == value) return;
			m_IsOn = value;
			if (grouped && value) g.NotifyToggleOn(this);
			Show();
			onValueChanged.Invoke(m_IsOn);
		}
		/// <summary>
		/// toggleTransition is ignored, so the graphic's alpha always changes at once. Unity fades
		/// it over 0.1 seconds when the transition is Fade.
		/// </summary>
		void Show() { if (graphic != null) graphic.CrossFadeAlpha(m_IsOn ? 1f : 0f, 0f, true); }
		void InternalToggle() { if (IsActive() && IsInteractable()) isOn = !isOn; }
		public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) InternalToggle(); }
		public virtual void OnSubmit(BaseEventData eventData) { InternalToggle(); }
	}

	public class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;
		readonly List<Toggle> m_Toggles = new List<Toggle>();
		protected ToggleGroup() { }
		public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

		public void NotifyToggleOn(Toggle toggle)
		{
			if (toggle == null || !m_Toggles.Contains(toggle)) throw new ArgumentException("Toggle " + toggle + " is not part of ToggleGroup " + this);
			foreach (var t in m_Toggles.ToArray()) if (t != toggle) t.isOn = false;
		}
		public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }
		public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
		public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }
		internal bool AnyOtherOn(Toggle toggle) { return m_Toggles.Exists(t => t != toggle && t.isOn); }
		public IEnumerable<Toggle> ActiveToggles() { return m_Toggles.FindAll(t => t.isOn); }
		public void SetAllTogglesOff()
		{
			bool old = m_AllowSwitchOff;
			m_AllowSwitchOff = true;
			foreach (var t in m_Toggles.ToArray()) t.isOn = false;
			m_AllowSwitchOff = old;
		}
	}
}
