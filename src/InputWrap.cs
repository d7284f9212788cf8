/*
 * Binds UnityEngine.Input for Lua under the name UnityEngine.Input. Register maps the static
 * queries for touches, mouse buttons and keys, three setter-style methods, and four fields, of
 * which only multiTouchEnabled can be written. Each binding checks its argument count and converts
 * the Lua arguments, truncating numbers to int and taking KeyCode and Touch values as objects. It
 * then calls the static Input member and pushes at most one result. No state is kept between
 * calls, so every result is read from Input at the time of the call.
 */
using System;
using LuaInterface;

public class InputWrap
{
	static Type classType = typeof(UnityEngine.Input);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetTouch", GetTouch),
			new LuaMethod("GetMouseButton", GetMouseButton),
			new LuaMethod("GetMouseButtonDown", GetMouseButtonDown),
			new LuaMethod("GetMouseButtonUp", GetMouseButtonUp),
			new LuaMethod("GetKey", GetKey),
			new LuaMethod("GetKeyDown", GetKeyDown),
			new LuaMethod("GetKeyUp", GetKeyUp),
			new LuaMethod("SetTouches", SetTouches),
			new LuaMethod("SetMouse", SetMouse),
			new LuaMethod("SetKey", SetKey),
			new LuaMethod("New", _CreateUnityEngine_Input),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("multiTouchEnabled", get_multiTouchEnabled, set_multiTouchEnabled),
			new LuaField("touchCount", get_touchCount, null),
			new LuaField("touches", get_touches, null),
			new LuaField("mousePosition", get_mousePosition, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Input", typeof(UnityEngine.Input), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Input(IntPtr L)
	{
		// New accepts zero arguments only, building an Input instance and pushing it; any other
		// argument count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Input obj = new UnityEngine.Input();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Input.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_multiTouchEnabled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.multiTouchEnabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.touchCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touches(IntPtr L)
	{
		// The touches property is pushed as a Lua array through PushArray, one entry per touch
		// Input reports.
		LuaScriptMgr.PushArray(L, UnityEngine.Input.touches);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mousePosition(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Input.mousePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_multiTouchEnabled(IntPtr L)
	{
		// The value comes from stack slot 3, the same slot every setter in these bindings reads,
		// and is read as a boolean.
		UnityEngine.Input.multiTouchEnabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTouch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The index is truncated from a Lua number, so 0.9 selects touch 0, and no check against
		// touchCount is made here.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Touch o = UnityEngine.Input.GetTouch(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButton(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Button numbers go through the same truncation, and the three mouse bindings differ only
		// in which Input query they call.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButton(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButtonDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButtonDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMouseButtonUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Input.GetMouseButtonUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The key is read as a KeyCode object, such as a value pushed by the UnityEngine.KeyCode
		// table from KeyCodeWrap, then unboxed by the cast.
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKeyDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool o = UnityEngine.Input.GetKeyUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTouches(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua array at slot 1 is converted to a Touch[] before it is handed to
		// Input.SetTouches.
		UnityEngine.Touch[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Touch>(L, 1);
		UnityEngine.Input.SetTouches(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMouse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is read as a Vector3 and slot 2 as a boolean, in that fixed order, matching the
		// two-argument count check.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Input.SetMouse(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same layout as SetMouse, with a KeyCode object in place of the position.
		UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.KeyCode));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Input.SetKey(arg0, arg1);
		return 0;
	}
}
