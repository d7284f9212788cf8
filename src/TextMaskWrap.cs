/*
 * Binds the TextMask component to Lua. Register lists two instance methods, a constructor stub, a
 * type query and equality, plus six read/write properties, and passes them to RegisterLib with
 * MaskableGraphic as the base type. Property accessors take the target from stack slot 1, and
 * setters take the new value from slot 3. Each accessor raises a Lua error when slot 1 yields no
 * TextMask, with a message chosen by the Lua type found there. A Lua function assigned to
 * onSpeedEnd is wrapped in a delegate that runs it through a protected call.
 */
using System;
using LuaInterface;

public class TextMaskWrap
{
	static Type classType = typeof(TextMask);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("speak", speak),
			new LuaMethod("initMask", initMask),
			new LuaMethod("New", _CreateTextMask),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each row names both a getter and a setter, and none is null, so all six members are
		// readable and writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onSpeedEnd", get_onSpeedEnd, set_onSpeedEnd),
			new LuaField("pause", get_pause, set_pause),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("ReqInit", get_ReqInit, set_ReqInit),
			new LuaField("speaking", get_speaking, set_speaking),
			new LuaField("text", get_text, set_text),
		};

		LuaScriptMgr.RegisterLib(L, "TextMask", typeof(TextMask), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTextMask(IntPtr L)
	{
		// New always raises a Lua error, so TextMask instances reach Lua only as existing objects
		// pushed from C#; luaL_error does not return here, and the return statement only satisfies
		// the method signature.
		LuaDLL.luaL_error(L, "TextMask class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSpeedEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		// When nothing resolves from slot 1, the Lua type there picks the message: a table means a
		// plain Lua table was indexed with this name, so an unknown member is reported; any other
		// value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSpeedEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSpeedEnd on a nil value");
			}
		}

		// Reached only with an object, since luaL_error leaves through a Lua error; one value is
		// pushed, hence the result count of 1.
		LuaScriptMgr.Push(L, obj.onSpeedEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pause(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pause");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pause on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pause);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReqInit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReqInit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReqInit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ReqInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speaking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speaking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speaking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.speaking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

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

		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSpeedEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSpeedEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSpeedEnd on a nil value");
			}
		}

		// Slot 3 is tested for a Lua function first; any other value, such as an existing
		// OnSpeakEndFunc delegate, goes through GetNetObject and a cast.
		TextMask.OnSpeakEndFunc arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (TextMask.OnSpeakEndFunc)LuaScriptMgr.GetNetObject(L, 3, typeof(TextMask.OnSpeakEndFunc));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// The wrapper passes no arguments to Lua and expects no results; BeginPCall and
			// EndPCall bracket the protected call so the saved stack top is restored after each
			// call.
			arg0 = () =>
			{
				int top = func.BeginPCall();
				func.PCall(top, 0);
				func.EndPCall(top);
			};
		}

		obj.onSpeedEnd = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pause(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pause");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pause on a nil value");
			}
		}

		// Slot 1 holds the object and slot 3 the new value; every setter in this class uses the
		// same layout.
		obj.pause = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		// The Lua number is a double narrowed to float, so digits beyond float precision are lost.
		obj.speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReqInit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ReqInit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ReqInit on a nil value");
			}
		}

		obj.ReqInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speaking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speaking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speaking on a nil value");
			}
		}

		obj.speaking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TextMask obj = (TextMask)o;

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

		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int speak(IntPtr L)
	{
		// Two slots are expected, the TextMask in slot 1 and the string in slot 2, which matches a
		// colon call from Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		TextMask obj = (TextMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextMask");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.speak(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TextMask obj = (TextMask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TextMask");
		obj.initMask();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Each side is cast with as, so a value that is not a UnityEngine.Object becomes null; the
		// comparison then uses UnityEngine.Object's overloaded equality, under which a destroyed
		// object also equals null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
