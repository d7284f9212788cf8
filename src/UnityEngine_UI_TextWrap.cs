/*
 * Makes UnityEngine.UI.Text usable from Lua. Register builds a method table and a property table
 * and hands both to RegisterLib, with MaskableGraphic as the parent type. Each getter reads the
 * target from stack slot 1, pushes one value and returns 1. Each setter reads the target from slot
 * 1 and the new value from slot 3, assigns it and returns 0. Every accessor raises a Lua error
 * when slot 1 does not yield a Text, and the message distinguishes a table from other values. __eq
 * compares two values as UnityEngine.Object references.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_TextWrap
{
	/// <summary>
	/// Cached Type pushed by GetClassType; the static initializer runs the typeof lookup once.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Text);

	public static void Register(IntPtr L)
	{
		// Named functions for the library. "__eq" is the standard Lua metamethod name consulted by
		// the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_Text),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua-visible property name with its getter and setter. preferredWidth
		// and preferredHeight get a null setter, so no assignment function is registered for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
			new LuaField("fontSize", get_fontSize, set_fontSize),
			new LuaField("alignment", get_alignment, set_alignment),
			new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing),
			new LuaField("supportRichText", get_supportRichText, set_supportRichText),
			new LuaField("resizeTextForBestFit", get_resizeTextForBestFit, set_resizeTextForBestFit),
			new LuaField("resizeTextMinSize", get_resizeTextMinSize, set_resizeTextMinSize),
			new LuaField("resizeTextMaxSize", get_resizeTextMaxSize, set_resizeTextMaxSize),
			new LuaField("horizontalOverflow", get_horizontalOverflow, set_horizontalOverflow),
			new LuaField("verticalOverflow", get_verticalOverflow, set_verticalOverflow),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
		};

		// The last argument names MaskableGraphic as the parent type. It is passed to RegisterLib
		// along with the class name and both tables.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Text", typeof(UnityEngine.UI.Text), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	/// <summary>
	/// New never creates an instance; it always raises a Lua error. In the Lua C API luaL_error
	/// does not return, so the return 0 after it is not reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Text(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.Text class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter behind Lua reads of text. Slot 1 holds the indexed value, and GetLuaObject maps it to
	/// a C# object. A null result ends the call with an error, so obj.text is only read when a Text
	/// was found.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			// Only the Lua type of slot 1 chooses the message. A table gets "unknown member name",
			// and any other value (nil, number, userdata) gets "attempt to index ... on a nil
			// value". Both branches end the call.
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

		// Exactly one return value: the text string.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	/// <summary>
	/// Same null handling as get_text; pushes the integer font size.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fontSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fontSize);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the current TextAnchor value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.alignment);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the float line spacing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lineSpacing);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the rich-text flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportRichText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name supportRichText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index supportRichText on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.supportRichText);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the best-fit flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resizeTextForBestFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextForBestFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextForBestFit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.resizeTextForBestFit);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the integer lower bound used when best fit is on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resizeTextMinSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextMinSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextMinSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.resizeTextMinSize);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the integer upper bound used when best fit is on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resizeTextMaxSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextMaxSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextMaxSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.resizeTextMaxSize);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the HorizontalWrapMode value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontalOverflow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalOverflow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalOverflow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.horizontalOverflow);
		return 1;
	}

	/// <summary>
	/// Same pattern; pushes the VerticalWrapMode value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalOverflow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalOverflow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalOverflow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.verticalOverflow);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua: this getter is the only accessor registered for preferredWidth. It
	/// pushes the width the Text component reports for its current content.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.preferredWidth);
		return 1;
	}

	/// <summary>
	/// Read-only counterpart of get_preferredWidth for the height.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.preferredHeight);
		return 1;
	}

	/// <summary>
	/// Setter behind Lua assignments to text. The target comes from slot 1 and the new value from
	/// slot 3; slot 2 is not read here. It returns 0 because an assignment yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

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

		// GetLuaString reads slot 3 as the new string.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for fontSize with the same null handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fontSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fontSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
		}

		// The Lua number is a double, and the (int) cast truncates toward zero. For example, 14.9
		// sets size 14 and -3.5 sets -3.
		obj.fontSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for alignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alignment on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as a TextAnchor, and the result is then cast to the enum.
		obj.alignment = (UnityEngine.TextAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAnchor));
		return 0;
	}

	/// <summary>
	/// Setter for lineSpacing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineSpacing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lineSpacing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineSpacing on a nil value");
			}
		}

		// The double from Lua is narrowed to float. For example, 1.1 is stored as the nearest
		// float value.
		obj.lineSpacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for supportRichText; GetBoolean reads slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_supportRichText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name supportRichText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index supportRichText on a nil value");
			}
		}

		obj.supportRichText = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for resizeTextForBestFit; the flag comes from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resizeTextForBestFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextForBestFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextForBestFit on a nil value");
			}
		}

		obj.resizeTextForBestFit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for resizeTextMinSize. The value is truncated to int in the same way as fontSize. It
	/// is set on its own, and this code does not compare it with resizeTextMaxSize.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resizeTextMinSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextMinSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextMinSize on a nil value");
			}
		}

		obj.resizeTextMinSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for resizeTextMaxSize. The value is truncated to int, with no check against
	/// resizeTextMinSize here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resizeTextMaxSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resizeTextMaxSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resizeTextMaxSize on a nil value");
			}
		}

		obj.resizeTextMaxSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for horizontalOverflow. Slot 3 is fetched as HorizontalWrapMode through GetNetObject
	/// and then cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontalOverflow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalOverflow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalOverflow on a nil value");
			}
		}

		obj.horizontalOverflow = (UnityEngine.HorizontalWrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.HorizontalWrapMode));
		return 0;
	}

	/// <summary>
	/// Setter for verticalOverflow, fetched as VerticalWrapMode in the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_verticalOverflow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalOverflow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalOverflow on a nil value");
			}
		}

		obj.verticalOverflow = (UnityEngine.VerticalWrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.VerticalWrapMode));
		return 0;
	}

	/// <summary>
	/// Handler for ==. It requires exactly two arguments. The `as` cast turns any value that is not
	/// a UnityEngine.Object into null, so two such values compare true. The comparison uses
	/// UnityEngine.Object's == operator, under which a destroyed object equals null. The result is
	/// one boolean.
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
