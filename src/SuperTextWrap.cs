/*
 * Binds the SuperText UI text component for Lua, with UnityEngine.UI.Text as its base type. Three
 * instance methods are forwarded to the component, and three fields map to getter and setter
 * callbacks; OrignText is read-only. Every field callback first resolves the object in stack slot
 * 1 and raises a Lua error when it resolves to nil. Setters then read the new value from slot 3.
 * Lua cannot construct a SuperText, because New only raises an error.
 */
using System;
using LuaInterface;

public class SuperTextWrap
{
	static Type classType = typeof(SuperText);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetVerticesDirty", SetVerticesDirty),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("New", _CreateSuperText),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// onHrefClick has both a getter and a setter, so Lua can read the event object or replace
		// it with another HrefClickEvent instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
			new LuaField("OrignText", get_OrignText, null),
			new LuaField("onHrefClick", get_onHrefClick, set_onHrefClick),
		};

		LuaScriptMgr.RegisterLib(L, "SuperText", typeof(SuperText), regs, fields, typeof(UnityEngine.UI.Text));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperText(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SuperText class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperText obj = (SuperText)o;

		// A table in slot 1 is treated as an unknown member name. Any other value that resolves to
		// no SuperText is treated as indexing nil. The same check opens every field callback
		// below.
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
	static int get_OrignText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperText obj = (SuperText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OrignText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OrignText on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OrignText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onHrefClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperText obj = (SuperText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onHrefClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onHrefClick on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.onHrefClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperText obj = (SuperText)o;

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

		// The value sits in slot 3 because a field assignment passes the object, then the field
		// name, then the new value.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onHrefClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SuperText obj = (SuperText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onHrefClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onHrefClick on a nil value");
			}
		}

		// The result of GetNetObject is cast directly, so any .NET object in slot 3 that is not a
		// HrefClickEvent fails the cast with an InvalidCastException.
		obj.onHrefClick = (SuperText.HrefClickEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(SuperText.HrefClickEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L)
	{
		// Exactly one argument is accepted, the component itself, which GetUnityObjectSelf
		// resolves from slot 1 as the SuperText receiver.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SuperText obj = (SuperText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperText");
		obj.SetVerticesDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		// Slot 1 is the receiver and slot 2 is the PointerEventData, which is passed straight to
		// the component's handler.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperText obj = (SuperText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperText");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SuperText obj = (SuperText)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SuperText");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands go through an as-cast to UnityEngine.Object, whose == operator Unity
		// overloads, so a destroyed component compares equal to nil. Two values that are not Unity
		// objects both become null and compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
