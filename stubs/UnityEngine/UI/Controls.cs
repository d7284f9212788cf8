// Stand-in for UnityEngine.UI Slider, Scrollbar, InputField (no typing), Dropdown (no popup list), DefaultControls and UnityEngine.TouchScreenKeyboard.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum TouchScreenKeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7 }

	// No on-screen keyboard exists on this host.
	public class TouchScreenKeyboard
	{
		TouchScreenKeyboard() { }
		/// <summary>
		/// Always false in this stub, unlike Unity, which reports true on platforms that have an
		/// on-screen keyboard.
		/// </summary>
		public static bool isSupported { get { return false; } }
		public static bool hideInput { get; set; }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false)
		{
			// Shows nothing and keeps only the text, ignoring the other arguments, so the result
			// reports done at once and never canceled; Unity's keyboard stays open until the user
			// finishes or cancels.
			return new TouchScreenKeyboard { text = text };
		}
		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get { return true; } }
		public bool wasCanceled { get { return false; } }
	}
}

namespace UnityEngine.UI
{
	static class Fill
	{
		// Sets a rect's anchors along one axis to [from, to] of its parent, the other axis stretched.
		internal static void Anchor(RectTransform rt, int axis, float from, float to)
		{
			if (rt == null) return;
			Vector2 min = Vector2.zero, max = Vector2.one;
			min[axis] = from; max[axis] = to;
			rt.anchorMin = min; rt.anchorMax = max;
		}
	}

	public class Slider : Selectable, IDragHandler, IInitializePotentialDragHandler
	{
		public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
		[Serializable] public class SliderEvent : UnityEvent<float> { }

		[SerializeField] RectTransform m_FillRect, m_HandleRect;
		[SerializeField] Direction m_Direction;
		[SerializeField] float m_MinValue, m_MaxValue = 1f, m_Value;
		[SerializeField] bool m_WholeNumbers;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

		protected Slider() { }
		public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; UpdateVisuals(); } }
		public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; UpdateVisuals(); } }
		public Direction direction { get { return m_Direction; } set { m_Direction = value; UpdateVisuals(); } }
		public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value); UpdateVisuals(); } }
		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value); UpdateVisuals(); } }
		public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value); UpdateVisuals(); } }
		public float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value); } }
		public float normalizedValue
		{
			get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
			set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
		}
		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		int Axis { get { return m_Direction == Direction.LeftToRight || m_Direction == Direction.RightToLeft ? 0 : 1; } }
		bool Reversed { get { return m_Direction == Direction.RightToLeft || m_Direction == Direction.TopToBottom; } }

		void Set(float v)
		{
			v = Mathf.Clamp(v, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
			if (m_WholeNumbers) v = Mathf.Round(v);
			if (m_Value == v) return;
			m_Value = v;
			UpdateVisuals();
			m_OnValueChanged.Invoke(v);
		}
		void UpdateVisuals()
		{
			float n = Reversed ? 1f - normalizedValue : normalizedValue;
			if (Reversed) Fill.Anchor(m_FillRect, Axis, n, 1f); else Fill.Anchor(m_FillRect, Axis, 0f, n);
			Fill.Anchor(m_HandleRect, Axis, n, n);
		}
		protected override void OnEnable() { base.OnEnable(); UpdateVisuals(); }

		// The value follows the pointer across the handle's (or fill's) parent rect.
		void UpdateDrag(PointerEventData e)
		{
			var part = m_HandleRect != null ? m_HandleRect : m_FillRect;
			var area = (part != null ? part.parent : null) as RectTransform ?? transform as RectTransform;
			var r = area.rect;
			if (r.size[Axis] <= 0f || !RectTransformUtility.ScreenPointToLocalPointInRectangle(area, e.position, e.pressEventCamera, out var p)) return;
			// The value jumps to the pointer even when the press lands on the handle away from its
			// center, whereas Unity's Slider keeps the offset between pointer and handle so the
			// handle does not jump.
			float n = Mathf.Clamp01((p[Axis] - r.position[Axis]) / r.size[Axis]);
			normalizedValue = Reversed ? 1f - n : n;
		}
		bool MayDrag(PointerEventData e) { return IsActive() && IsInteractable() && e.button == PointerEventData.InputButton.Left; }
		public override void OnPointerDown(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			base.OnPointerDown(eventData);
			UpdateDrag(eventData);
		}
		public virtual void OnDrag(PointerEventData eventData) { if (MayDrag(eventData)) UpdateDrag(eventData); }
		public virtual void OnInitializePotentialDrag(PointerEventData eventData) { eventData.useDragThreshold = false; }
	}

	/// <summary>
	/// Takes no pointer input in this stub, so dragging the handle or clicking the track leaves the
	/// value unchanged, unlike Unity's Scrollbar, which handles both.
	/// </summary>
	public class Scrollbar : Selectable
	{
		public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }
		[Serializable] public class ScrollEvent : UnityEvent<float> { }

		[SerializeField] RectTransform m_HandleRect;
		[SerializeField] Direction m_Direction;
		[SerializeField] float m_Value, m_Size = 0.2f;
		[SerializeField] int m_NumberOfSteps;
		[SerializeField] ScrollEvent m_OnValueChanged = new ScrollEvent();

		protected Scrollbar() { }
		public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; UpdateVisuals(); } }
		public Direction direction { get { return m_Direction; } set { m_Direction = value; UpdateVisuals(); } }
		public float value
		{
			get { return m_NumberOfSteps > 1 ? Mathf.Round(m_Value * (m_NumberOfSteps - 1)) / (m_NumberOfSteps - 1) : m_Value; }
			set
			{
				value = Mathf.Clamp01(value);
				if (m_Value == value) return;
				m_Value = value;
				UpdateVisuals();
				m_OnValueChanged.Invoke(this.value);
			}
		}
		public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); UpdateVisuals(); } }
		public int numberOfSteps { get { return m_NumberOfSteps; } set { m_NumberOfSteps = value; UpdateVisuals(); } }
		public ScrollEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		void UpdateVisuals()
		{
			int axis = m_Direction == Direction.LeftToRight || m_Direction == Direction.RightToLeft ? 0 : 1;
			float from = value * (1f - m_Size);
			if (m_Direction == Direction.RightToLeft || m_Direction == Direction.TopToBottom) from = 1f - m_Size - from;
			Fill.Anchor(m_HandleRect, axis, from, from + m_Size);
		}
	}

	public class InputField : Selectable, ISubmitHandler
	{
		public enum ContentType { Standard = 0, Autocorrected = 1, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Name = 5, EmailAddress = 6, Password = 7, Pin = 8, Custom = 9 }
		public enum InputType { Standard = 0, AutoCorrect = 1, Password = 2 }
		public enum CharacterValidation { None = 0, Integer = 1, Decimal = 2, Alphanumeric = 3, Name = 4, EmailAddress = 5 }
		public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
		public delegate char OnValidateInput(string text, int charIndex, char addedChar);
		[Serializable] public class SubmitEvent : UnityEvent<string> { }
		[Serializable] public class OnChangeEvent : UnityEvent<string> { }

		[SerializeField] Text m_TextComponent;
		[SerializeField] Graphic m_Placeholder;
		[SerializeField] ContentType m_ContentType;
		[SerializeField] InputType m_InputType;
		[SerializeField] TouchScreenKeyboardType m_KeyboardType;
		[SerializeField] LineType m_LineType;
		[SerializeField] CharacterValidation m_CharacterValidation;
		[SerializeField] int m_CharacterLimit;
		[SerializeField] bool m_ReadOnly;
		[SerializeField] char m_AsteriskChar = '*';
		[SerializeField] SubmitEvent m_EndEdit = new SubmitEvent();
		[SerializeField] OnChangeEvent m_OnValueChange = new OnChangeEvent();
		[SerializeField] protected string m_Text = string.Empty;
		OnValidateInput m_OnValidateInput;

		protected InputField() { }
		public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
		public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }
		public InputType inputType { get { return m_InputType; } set { m_InputType = value; UpdateLabel(); } }
		public TouchScreenKeyboardType keyboardType { get { return m_KeyboardType; } set { m_KeyboardType = value; } }
		public LineType lineType { get { return m_LineType; } set { m_LineType = value; } }
		public CharacterValidation characterValidation { get { return m_CharacterValidation; } set { m_CharacterValidation = value; } }
		public int characterLimit { get { return m_CharacterLimit; } set { m_CharacterLimit = Math.Max(0, value); text = m_Text; } }
		public bool readOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; } }
		public char asteriskChar { get { return m_AsteriskChar; } set { m_AsteriskChar = value; UpdateLabel(); } }
		public SubmitEvent onEndEdit { get { return m_EndEdit; } set { m_EndEdit = value; } }
		public OnChangeEvent onValueChange { get { return m_OnValueChange; } set { m_OnValueChange = value; } }
		public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }
		public bool isFocused { get; private set; }

		// A content type other than Custom sets the matching validation and password input.
		public ContentType contentType
		{
			get { return m_ContentType; }
			set
			{
				m_ContentType = value;
				if (value == ContentType.Custom) return;
				m_InputType = value == ContentType.Password || value == ContentType.Pin ? InputType.Password : value == ContentType.Autocorrected ? InputType.AutoCorrect : InputType.Standard;
				m_CharacterValidation = value == ContentType.IntegerNumber || value == ContentType.Pin ? CharacterValidation.Integer : value == ContentType.DecimalNumber ? CharacterValidation.Decimal
					: value == ContentType.Alphanumeric ? CharacterValidation.Alphanumeric : value == ContentType.Name ? CharacterValidation.Name
					: value == ContentType.EmailAddress ? CharacterValidation.EmailAddress : CharacterValidation.None;
				text = m_Text;
			}
		}

		// Setting the text filters it through onValidateInput (or the validation) and the limit, then updates the label and raises onValueChange.
		public string text
		{
			get { return m_Text; }
			set
			{
				value = value ?? string.Empty;
				if (m_OnValidateInput != null || m_CharacterValidation != CharacterValidation.None)
				{
					var sb = new StringBuilder();
					foreach (char c in value)
					{
						char v = m_OnValidateInput != null ? m_OnValidateInput(sb.ToString(), sb.Length, c) : Validate(sb.ToString(), sb.Length, c);
						if (v != 0) sb.Append(v);
					}
					value = sb.ToString();
				}
				if (m_CharacterLimit > 0 && value.Length > m_CharacterLimit) value = value.Substring(0, m_CharacterLimit);
				if (m_Text == value) return;
				m_Text = value;
				UpdateLabel();
				m_OnValueChange.Invoke(m_Text);
			}
		}

		protected char Validate(string text, int pos, char ch)
		{
			switch (m_CharacterValidation)
			{
				case CharacterValidation.Integer: return char.IsDigit(ch) || (ch == '-' && pos == 0) ? ch : '\0';
				case CharacterValidation.Decimal: return char.IsDigit(ch) || (ch == '-' && pos == 0) || (ch == '.' && !text.Contains(".")) ? ch : '\0';
				case CharacterValidation.Alphanumeric: return char.IsLetterOrDigit(ch) ? ch : '\0';
				// Only filters characters here; Unity's Name validation also changes letter case,
				// capitalizing the first letter of each word.
				case CharacterValidation.Name: return char.IsLetter(ch) || ch == ' ' || ch == '\'' ? ch : '\0';
				case CharacterValidation.EmailAddress: return char.IsLetterOrDigit(ch) || "@.-_!#$%&'*+/=?^`{|}~".IndexOf(ch) >= 0 ? ch : '\0';
				default: return ch;
			}
		}

		void UpdateLabel()
		{
			bool hidden = m_InputType == InputType.Password || m_ContentType == ContentType.Password;
			if (m_TextComponent != null) m_TextComponent.text = hidden ? new string(m_AsteriskChar, m_Text.Length) : m_Text;
			if (m_Placeholder != null) m_Placeholder.enabled = m_Text.Length == 0;
		}

		protected override void OnEnable() { base.OnEnable(); UpdateLabel(); }
		protected override void OnDisable() { DeactivateInputField(); base.OnDisable(); }
		/// <summary>
		/// Only sets isFocused; Unity also starts the edit on the next update, with a caret and,
		/// where supported, the on-screen keyboard.
		/// </summary>
		public void ActivateInputField() { if (IsActive() && IsInteractable()) isFocused = true; }
		// Losing focus ends the edit and raises onEndEdit.
		public void DeactivateInputField()
		{
			if (!isFocused) return;
			isFocused = false;
			m_EndEdit.Invoke(m_Text);
		}
		public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
		public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
		/// <summary>
		/// Submitting while focused ends the edit here, whereas Unity's OnSubmit only activates a
		/// field that is not focused.
		/// </summary>
		public virtual void OnSubmit(BaseEventData eventData) { if (isFocused) DeactivateInputField(); else ActivateInputField(); }
	}

	public class Dropdown : Selectable
	{
		[Serializable]
		public class OptionData
		{
			[SerializeField] string m_Text;
			[SerializeField] Sprite m_Image;
			public OptionData() { }
			public OptionData(string text) { m_Text = text; }
			public OptionData(Sprite image) { m_Image = image; }
			public OptionData(string text, Sprite image) { m_Text = text; m_Image = image; }
			public string text { get { return m_Text; } set { m_Text = value; } }
			public Sprite image { get { return m_Image; } set { m_Image = value; } }
		}
		[Serializable] public class DropdownEvent : UnityEvent<int> { }

		[SerializeField] RectTransform m_Template;
		[SerializeField] Text m_CaptionText, m_ItemText;
		[SerializeField] Image m_CaptionImage, m_ItemImage;
		[SerializeField] int m_Value;
		[SerializeField] List<OptionData> m_Options = new List<OptionData>();
		[SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();

		protected Dropdown() { }
		public RectTransform template { get { return m_Template; } set { m_Template = value; } }
		public Text captionText { get { return m_CaptionText; } set { m_CaptionText = value; RefreshShownValue(); } }
		public Image captionImage { get { return m_CaptionImage; } set { m_CaptionImage = value; RefreshShownValue(); } }
		public Text itemText { get { return m_ItemText; } set { m_ItemText = value; } }
		public Image itemImage { get { return m_ItemImage; } set { m_ItemImage = value; } }
		public List<OptionData> options { get { return m_Options; } set { m_Options = value; RefreshShownValue(); } }
		public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public int value
		{
			get { return m_Value; }
			set
			{
				if (m_Options.Count == 0 || value == m_Value) return;
				m_Value = Mathf.Clamp(value, 0, m_Options.Count - 1);
				RefreshShownValue();
				m_OnValueChanged.Invoke(m_Value);
			}
		}

		protected override void Start() { base.Start(); RefreshShownValue(); }
		public void RefreshShownValue()
		{
			var data = m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value] : null;
			if (m_CaptionText != null) m_CaptionText.text = data != null && data.text != null ? data.text : "";
			if (m_CaptionImage != null) { m_CaptionImage.sprite = data == null ? null : data.image; m_CaptionImage.enabled = m_CaptionImage.sprite != null; }
		}
		public void AddOptions(List<OptionData> options) { m_Options.AddRange(options); RefreshShownValue(); }
		public void AddOptions(List<string> options) { foreach (var s in options) m_Options.Add(new OptionData(s)); RefreshShownValue(); }
		public void ClearOptions() { m_Options.Clear(); m_Value = 0; RefreshShownValue(); }
	}

	public static class DefaultControls
	{
		public struct Resources
		{
			public Sprite standard, background, inputField, knob, checkmark, dropdown, mask;
		}
		public static GameObject CreateImage(Resources resources)
		{
			var go = new GameObject("Image", typeof(RectTransform));
			go.AddComponent<Image>();
			return go;
		}
	}
}
