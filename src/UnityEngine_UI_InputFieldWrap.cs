/*
 * Exposes Unity's InputField to Lua: its text, content and keyboard settings, its three callbacks
 * or events, and five instance methods. Register passes these to RegisterLib with Selectable as
 * the base type. Property accessors take the field from stack slot 1 and raise a Lua error if it
 * is missing. Setters read stack slot 3 and convert it to the property's C# type. The
 * onValidateInput setter can also take a plain Lua function. It wraps that function in a C#
 * delegate that calls back into the main Lua state each time the InputField validates a character.
 * Methods take the field as their first argument, and some also take event data as the second.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputFieldWrap
{
	static Type classType = typeof(UnityEngine.UI.InputField);

	public static void Register(IntPtr L)
	{
		// The five instance methods take the InputField as their first argument. OnSelect,
		// OnDeselect and OnSubmit also require a BaseEventData as the second argument.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ActivateInputField", ActivateInputField),
			new LuaMethod("DeactivateInputField", DeactivateInputField),
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnDeselect", OnDeselect),
			new LuaMethod("OnSubmit", OnSubmit),
			new LuaMethod("New", _CreateUnityEngine_UI_InputField),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// isFocused has a null setter, so it is read-only from Lua. Every other property here has
		// both accessors. onEndEdit and onValueChange hold event objects, while onValidateInput
		// holds a delegate.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("textComponent", get_textComponent, set_textComponent),
			new LuaField("placeholder", get_placeholder, set_placeholder),
			new LuaField("inputType", get_inputType, set_inputType),
			new LuaField("keyboardType", get_keyboardType, set_keyboardType),
			new LuaField("lineType", get_lineType, set_lineType),
			new LuaField("characterValidation", get_characterValidation, set_characterValidation),
			new LuaField("characterLimit", get_characterLimit, set_characterLimit),
			new LuaField("readOnly", get_readOnly, set_readOnly),
			new LuaField("asteriskChar", get_asteriskChar, set_asteriskChar),
			new LuaField("onEndEdit", get_onEndEdit, set_onEndEdit),
			new LuaField("onValueChange", get_onValueChange, set_onValueChange),
			new LuaField("onValidateInput", get_onValidateInput, set_onValidateInput),
			new LuaField("isFocused", get_isFocused, null),
			new LuaField("contentType", get_contentType, set_contentType),
			new LuaField("text", get_text, set_text),
		};

		// Selectable, the UnityEngine.UI class InputField derives from, is passed as the base
		// type. Its members are not listed in fields here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField", typeof(UnityEngine.UI.InputField), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	/// <summary>
	/// Calling New from Lua always raises a Lua error. The return 0 only satisfies the callback
	/// signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_InputField(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.InputField class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every accessor in this file opens with this guard. Slot 1 is mapped to its C# object, and a
	/// non-null object of another type makes the cast throw. The null test uses Unity's overloaded
	/// ==, so a destroyed InputField errors too. A Lua table in slot 1 gets "unknown member name",
	/// and any other type gets "attempt to index ... on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textComponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textComponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textComponent on a nil value");
			}
		}

		// Pushes the Text component the field renders into, as set through set_textComponent.
		LuaScriptMgr.Push(L, obj.textComponent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_placeholder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name placeholder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index placeholder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.placeholder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inputType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inputType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inputType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.inputType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keyboardType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name keyboardType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index keyboardType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.keyboardType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lineType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_characterValidation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterValidation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterValidation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.characterValidation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_characterLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterLimit on a nil value");
			}
		}

		// Pushes the int limit, which set_characterLimit stores after truncating the Lua number.
		LuaScriptMgr.Push(L, obj.characterLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_readOnly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name readOnly");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index readOnly on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.readOnly);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_asteriskChar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asteriskChar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asteriskChar on a nil value");
			}
		}

		// Pushes the char that set_asteriskChar stores from a numeric character code.
		LuaScriptMgr.Push(L, obj.asteriskChar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndEdit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndEdit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndEdit on a nil value");
			}
		}

		// The event object goes through PushObject. get_onValueChange does the same, while the
		// other getters here use Push.
		LuaScriptMgr.PushObject(L, obj.onEndEdit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChange on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.onValueChange);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValidateInput(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValidateInput");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValidateInput on a nil value");
			}
		}

		// Pushes the stored delegate, which may be one that set_onValidateInput built around a Lua
		// function.
		LuaScriptMgr.Push(L, obj.onValidateInput);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFocused(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFocused");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFocused on a nil value");
			}
		}

		// Returns the current focus flag. With no setter registered, this is the only way Lua
		// touches isFocused.
		LuaScriptMgr.Push(L, obj.isFocused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_contentType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name contentType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index contentType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.contentType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Pushes the string held in the field's text property.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	/// <summary>
	/// Setters take the value from stack slot 3 and push nothing, so they return 0. Stack slot 2 is
	/// not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textComponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textComponent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textComponent on a nil value");
			}
		}

		// GetUnityObject is asked for a UnityEngine.UI.Text at slot 3, and the result is cast
		// before assignment.
		obj.textComponent = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Text));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_placeholder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name placeholder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index placeholder on a nil value");
			}
		}

		// The requested type is Graphic, so any Graphic-derived component, such as a Text or an
		// Image, passes the cast.
		obj.placeholder = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Graphic));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inputType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inputType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inputType on a nil value");
			}
		}

		// GetNetObject returns the boxed InputField.InputType from slot 3, and the cast unboxes
		// it.
		obj.inputType = (UnityEngine.UI.InputField.InputType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.InputType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_keyboardType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name keyboardType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index keyboardType on a nil value");
			}
		}

		// This enum is UnityEngine.TouchScreenKeyboardType, which is not nested in InputField.
		obj.keyboardType = (UnityEngine.TouchScreenKeyboardType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TouchScreenKeyboardType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineType on a nil value");
			}
		}

		// The enum is unboxed in the same way as inputType, using InputField.LineType.
		obj.lineType = (UnityEngine.UI.InputField.LineType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.LineType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_characterValidation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterValidation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterValidation on a nil value");
			}
		}

		obj.characterValidation = (UnityEngine.UI.InputField.CharacterValidation)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.CharacterValidation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_characterLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name characterLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index characterLimit on a nil value");
			}
		}

		// The int cast truncates the Lua number toward zero. For example, 10.8 stores 10.
		obj.characterLimit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_readOnly(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name readOnly");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index readOnly on a nil value");
			}
		}

		// GetBoolean converts slot 3 to the bool stored in readOnly.
		obj.readOnly = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_asteriskChar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asteriskChar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asteriskChar on a nil value");
			}
		}

		// The value arrives as a Lua number and is cast to char, so scripts pass a character code.
		// For example, 42 stores '*' and 8226.0 stores '•'.
		obj.asteriskChar = (char)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndEdit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndEdit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndEdit on a nil value");
			}
		}

		// Assigns the SubmitEvent object fetched from slot 3 as the field's onEndEdit.
		obj.onEndEdit = (UnityEngine.UI.InputField.SubmitEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.SubmitEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChange on a nil value");
			}
		}

		// Assigns the OnChangeEvent object fetched from slot 3 in the same way.
		obj.onValueChange = (UnityEngine.UI.InputField.OnChangeEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.OnChangeEvent));
		return 0;
	}

	/// <summary>
	/// Slot 3 can hold either a .NET OnValidateInput delegate or a Lua function. A Lua function is
	/// wrapped in a new C# delegate. Every character the InputField validates then runs that Lua
	/// function and uses its numeric result as the character.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValidateInput(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValidateInput");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValidateInput on a nil value");
			}
		}

		// The delegate stays null unless one of the two branches below assigns it.
		UnityEngine.UI.InputField.OnValidateInput arg0 = null;
		// Only LUA_TFUNCTION takes the wrapping path. Any other Lua type goes through
		// GetNetObject.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// This cast succeeds only if slot 3 resolves to an InputField.OnValidateInput delegate
			// or null.
			arg0 = (UnityEngine.UI.InputField.OnValidateInput)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.OnValidateInput));
		}
		else
		{
			// The LuaFunction is captured by the lambda below, so it remains referenced for as
			// long as the InputField keeps the delegate.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The delegate runs whenever the InputField invokes it, after this setter has
			// returned. So it pushes onto the main state captured here rather than onto the L of
			// this call.
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// The three parameters follow OnValidateInput: the current text, the character index
			// and the added character. They are pushed in that order as the Lua function's
			// arguments.
			arg0 = (param0, param1, param2) =>
			{
				// BeginPCall returns the stack height recorded before the call. That height is
				// used both to find the result and to restore the stack.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				LuaScriptMgr.Push(mainL, param1);
				LuaScriptMgr.Push(mainL, param2);
				// The result is used only if PCall succeeded and the stack ends at least two above
				// top. For example, with top at 4, the return value is read only when lua_gettop
				// reports 6 or more.
				bool ok = func.PCall(top, 3) && LuaDLL.lua_gettop(mainL) > top + 1;
				// The number at the stack top is cast to char, so returning 65 from Lua yields
				// 'A'. A failed call or a missing result yields default(char), '\0'.
				char ret = ok ? (char)LuaDLL.lua_tonumber(mainL, -1) : default(char);
				// EndPCall runs on both the success and failure paths, so the main state's stack
				// returns to top after every validation.
				func.EndPCall(top);
				return ret;
			};
		}

		// When slot 3 is nil or otherwise resolves to null, the field's onValidateInput becomes
		// null.
		obj.onValidateInput = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_contentType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name contentType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index contentType on a nil value");
			}
		}

		// The ContentType enum from slot 3 is unboxed and assigned.
		obj.contentType = (UnityEngine.UI.InputField.ContentType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.ContentType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// GetLuaString converts slot 3 to the C# string assigned to text.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// A call written field:ActivateInputField() passes only the field, so CheckArgsCount(1)
	/// rejects any extra argument. Nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivateInputField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputField");
		obj.ActivateInputField();
		return 0;
	}

	/// <summary>
	/// Takes the same single argument as ActivateInputField and calls the deactivating method
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeactivateInputField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputField");
		obj.DeactivateInputField();
		return 0;
	}

	/// <summary>
	/// Expects exactly the field in slot 1 and a BaseEventData in slot 2. GetNetObject with that
	/// type fetches the event data before OnSelect receives it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputField");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Takes the same two-argument layout as OnSelect and forwards the event data to OnDeselect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDeselect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputField");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnDeselect(arg0);
		return 0;
	}

	/// <summary>
	/// Takes the same two-argument layout and forwards the event data to OnSubmit. Nothing is
	/// pushed, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSubmit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputField");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSubmit(arg0);
		return 0;
	}

	/// <summary>
	/// Backs __eq. Any operand that is not a UnityEngine.Object becomes null through as. Unity's
	/// overloaded == then counts destroyed objects as null, so two destroyed fields compare true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
