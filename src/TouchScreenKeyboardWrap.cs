/*
 * Lets Lua open the on-screen keyboard and then inspect or edit it. Open is static: it picks one
 * of five TouchScreenKeyboard.Open overloads by argument count and pushes the keyboard that comes
 * back. Scripts then read or write text and active, and read done and wasCanceled, on that object;
 * those accessors take the keyboard from stack slot 1. isSupported and hideInput are static
 * properties, so their accessors read no receiver.
 */
using System;
using LuaInterface;

public class TouchScreenKeyboardWrap
{
	static Type classType = typeof(UnityEngine.TouchScreenKeyboard);

	public static void Register(IntPtr L)
	{
		// Unlike the TouchListener and Transform wrappers, this class registers no __eq entry.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Open", Open),
			new LuaMethod("New", _CreateUnityEngine_TouchScreenKeyboard),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter marks a member as read-only from Lua. Here that applies to isSupported,
		// done and wasCanceled.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isSupported", get_isSupported, null),
			new LuaField("hideInput", get_hideInput, set_hideInput),
			new LuaField("text", get_text, set_text),
			new LuaField("active", get_active, set_active),
			new LuaField("done", get_done, null),
			new LuaField("wasCanceled", get_wasCanceled, null),
		};

		// The base type passed is object, whereas TouchListener passes MonoBehaviour and Transform
		// passes Component.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TouchScreenKeyboard", typeof(UnityEngine.TouchScreenKeyboard), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_TouchScreenKeyboard(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.TouchScreenKeyboard class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSupported(IntPtr L)
	{
		// isSupported is a static property, so nothing on the stack is read.
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboard.isSupported);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideInput(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchScreenKeyboard.hideInput);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		// Slot 1 holds the keyboard the field was read on.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast. A non-null value of another type would throw InvalidCastException
		// here, before the null check runs.
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

		// When there is no keyboard, the Lua type of slot 1 picks the message. A table means the
		// name was looked up on something that is not a keyboard instance. Any other type is
		// reported as indexing nil.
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

		// luaL_error does not return normally, so this line runs only when a keyboard was found.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_active(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name active");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index active on a nil value");
			}
		}

		// active is read the same way as text: receiver from slot 1, one boolean pushed back.
		LuaScriptMgr.Push(L, obj.active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_done(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name done");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index done on a nil value");
			}
		}

		// done and wasCanceled have no setter, so writing them from Lua does not reach this class.
		LuaScriptMgr.Push(L, obj.done);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wasCanceled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wasCanceled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wasCanceled on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wasCanceled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideInput(IntPtr L)
	{
		// hideInput is static, so slot 1 is ignored. The new value comes from slot 3, following
		// the (object, key, value) order of a Lua __newindex call.
		UnityEngine.TouchScreenKeyboard.hideInput = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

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

		// Setters push nothing and return 0. The string comes from slot 3, after the receiver and
		// the member name.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_active(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.TouchScreenKeyboard obj = (UnityEngine.TouchScreenKeyboard)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name active");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index active on a nil value");
			}
		}

		// Writing active goes straight to the keyboard's active property.
		obj.active = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Open(IntPtr L)
	{
		// Open is static, so there is no receiver and count is the number of Lua arguments.
		// Open(text) gives 1, Open(text, kind) gives 2, and so on up to 5.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.TouchScreenKeyboard o = UnityEngine.TouchScreenKeyboard.Open(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The keyboard kind comes from slot 2 as a .NET object and is cast to
			// TouchScreenKeyboardType. An example is a value taken from the
			// UnityEngine.TouchScreenKeyboardType table.
			UnityEngine.TouchScreenKeyboardType arg1 = (UnityEngine.TouchScreenKeyboardType)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.TouchScreenKeyboardType));
			UnityEngine.TouchScreenKeyboard o = UnityEngine.TouchScreenKeyboard.Open(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.TouchScreenKeyboardType arg1 = (UnityEngine.TouchScreenKeyboardType)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.TouchScreenKeyboardType));
			// Each extra boolean fills the next parameter of Unity's Open in order: autocorrection
			// at 3 arguments, then multiline, then secure at 5.
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.TouchScreenKeyboard o = UnityEngine.TouchScreenKeyboard.Open(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.TouchScreenKeyboardType arg1 = (UnityEngine.TouchScreenKeyboardType)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.TouchScreenKeyboardType));
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			UnityEngine.TouchScreenKeyboard o = UnityEngine.TouchScreenKeyboard.Open(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 5)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.TouchScreenKeyboardType arg1 = (UnityEngine.TouchScreenKeyboardType)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.TouchScreenKeyboardType));
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
			bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
			UnityEngine.TouchScreenKeyboard o = UnityEngine.TouchScreenKeyboard.Open(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// A call with zero arguments or more than five raises a Lua error naming the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.TouchScreenKeyboard.Open");
		}

		// This return exists only for the C# signature. luaL_error above does not return normally.
		return 0;
	}
}
