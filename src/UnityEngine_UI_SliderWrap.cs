/*
 * Exposes UnityEngine.UI.Slider to Lua in the same shape as the Selectable binding: Register hands
 * RegisterLib a method table and a field table, with Selectable given as the parent type. Property
 * getters and setters read the slider from stack slot 1 and raise a Lua error when it is missing.
 * The setters then take the new value from slot 3 and assign it to the Slider property. Method
 * callbacks verify the argument count, fetch self through GetUnityObjectSelf and forward a
 * PointerEventData from slot 2. The only shared state is the cached classType.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_SliderWrap
{
	/// <summary>
	/// Set once during type initialization and pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Slider);

	/// <summary>
	/// The names in both arrays are the exact keys Lua scripts use, so renaming one changes the
	/// script-facing API.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// OnPointerDown also appears in the Selectable table; this entry reaches the member
		// through a Slider-typed self.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnInitializePotentialDrag", OnInitializePotentialDrag),
			new LuaMethod("New", _CreateUnityEngine_UI_Slider),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// All nine fields are read-write: each pairs a getter with a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fillRect", get_fillRect, set_fillRect),
			new LuaField("handleRect", get_handleRect, set_handleRect),
			new LuaField("direction", get_direction, set_direction),
			new LuaField("minValue", get_minValue, set_minValue),
			new LuaField("maxValue", get_maxValue, set_maxValue),
			new LuaField("wholeNumbers", get_wholeNumbers, set_wholeNumbers),
			new LuaField("value", get_value, set_value),
			new LuaField("normalizedValue", get_normalizedValue, set_normalizedValue),
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
		};

		// Selectable is named as the parent type for this registration.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Slider", typeof(UnityEngine.UI.Slider), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Slider(IntPtr L)
	{
		// New always ends in a Lua error, so sliders cannot be built from Lua through this table.
		LuaDLL.luaL_error(L, "UnityEngine.UI.Slider class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fillRect(IntPtr L)
	{
		// Getter pattern: slot 1 holds the object. A direct cast follows, so a C# object of
		// another type throws InvalidCastException rather than hitting the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 with no matching object is reported as an unknown member name
			// rather than as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fillRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fillRect on a nil value");
			}
		}

		// Only reached with a non-null obj, because luaL_error raises the Lua error instead of
		// returning.
		LuaScriptMgr.Push(L, obj.fillRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_handleRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name handleRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index handleRect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.handleRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.direction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.minValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maxValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wholeNumbers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wholeNumbers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wholeNumbers on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wholeNumbers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normalizedValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalizedValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalizedValue on a nil value");
			}
		}

		// normalizedValue is computed by Slider from value, minValue and maxValue: with min 0, max
		// 10 and value 2.5 it reads 0.25.
		LuaScriptMgr.Push(L, obj.normalizedValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		// The SliderEvent is pushed with PushObject, the same helper the Selectable binding uses
		// for AnimationTriggers.
		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fillRect(IntPtr L)
	{
		// Setters repeat the getter guard on slot 1, take the value from slot 3, leave slot 2
		// unread and push nothing, hence return 0.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fillRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fillRect on a nil value");
			}
		}

		// RectTransform is a Unity object, so slot 3 is read with GetUnityObject and then cast.
		obj.fillRect = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_handleRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name handleRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index handleRect on a nil value");
			}
		}

		obj.handleRect = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		// The Direction value comes back boxed from GetNetObject, and the cast unboxes it; a value
		// of any other type throws here.
		obj.direction = (UnityEngine.UI.Slider.Direction)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Slider.Direction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minValue on a nil value");
			}
		}

		// GetNumber returns a double that is narrowed to float for the Slider property.
		obj.minValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxValue on a nil value");
			}
		}

		obj.maxValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wholeNumbers(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wholeNumbers");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wholeNumbers on a nil value");
			}
		}

		// GetBoolean converts slot 3 to the C# bool that is assigned.
		obj.wholeNumbers = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}

		// The float cast drops double precision: setting 0.1 stores 0.1f, which reads back as
		// about 0.100000001490116.
		obj.value = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normalizedValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalizedValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalizedValue on a nil value");
			}
		}

		// Slider maps the 0 to 1 fraction onto its range: with minValue 0 and maxValue 10, setting
		// 0.25 gives a value of 2.5.
		obj.normalizedValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		// Assigning replaces the SliderEvent object the slider holds, so listeners attached to the
		// previous object are not carried over to the new one.
		obj.onValueChanged = (UnityEngine.UI.Slider.SliderEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Slider.SliderEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		// Two arguments: self in slot 1 and the PointerEventData in slot 2, as in
		// slider:OnPointerDown(eventData).
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Slider");
		// Event data is a plain .NET object, so it is read with GetNetObject.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		// Same two-argument shape as OnPointerDown, forwarding a drag event to the slider.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Slider");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitializePotentialDrag(IntPtr L)
	{
		// Forwards the event before any drag begins; nothing is pushed, so 0 results are returned.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Slider obj = (UnityEngine.UI.Slider)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Slider");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnInitializePotentialDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn values that are not UnityEngine.Object into null, so two such values
		// compare as true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == also treats a destroyed object as equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
