/*
 * Lets Lua scripts use BoundText, a UnityEngine.UI.Text subclass, through LuaInterface. Register
 * adds the equality metamethod, a constructor stub and two properties: textMask, which can be read
 * and written, and TextBounds, which is read-only. The accessors find the object at stack index 1
 * and raise a Lua error when it resolves to null.
 */
using System;
using LuaInterface;

public class BoundTextWrap
{
	static Type classType = typeof(BoundText);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBoundText),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("textMask", get_textMask, set_textMask),
			new LuaField("TextBounds", get_TextBounds, null),
		};

		// UnityEngine.UI.Text is given as the declared base type of the registered BoundText
		// table.
		LuaScriptMgr.RegisterLib(L, "BoundText", typeof(BoundText), regs, fields, typeof(UnityEngine.UI.Text));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBoundText(IntPtr L)
	{
		// BoundText cannot be constructed from Lua; BoundText.New only raises a Lua error and does
		// not return.
		LuaDLL.luaL_error(L, "BoundText class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textMask(IntPtr L)
	{
		// A table at index 1 means an unknown member name; any other type is reported as indexing
		// nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BoundText obj = (BoundText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name textMask");
			else
				LuaDLL.luaL_error(L, "attempt to index textMask on a nil value");
		}

		LuaScriptMgr.Push(L, obj.textMask); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextBounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BoundText obj = (BoundText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TextBounds");
			else
				LuaDLL.luaL_error(L, "attempt to index TextBounds on a nil value");
		}

		// TextBounds is pushed through the untyped PushObject, unlike textMask.
		LuaScriptMgr.PushObject(L, obj.TextBounds); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_textMask(IntPtr L)
	{
		// In this setter the object is at index 1 and the new value at index 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BoundText obj = (BoundText)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name textMask");
			else
				LuaDLL.luaL_error(L, "attempt to index textMask on a nil value");
		}

		// Index 3 is fetched with TextMask as the expected type and then cast to TextMask.
		obj.textMask = (TextMask)LuaScriptMgr.GetUnityObject(L, 3, typeof(TextMask)); 
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null. The overloaded == then treats a
		// destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
