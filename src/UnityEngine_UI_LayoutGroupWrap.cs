/*
 * Exposes UnityEngine.UI.LayoutGroup to Lua scripts as the library "UnityEngine.UI.LayoutGroup",
 * with read-write padding and childAlignment properties plus equality and type lookup. Register
 * must run against a Lua state before any of the callbacks can be reached. It hands RegisterLib a
 * method table and a field table, and each field entry pairs a name with its getter and setter.
 * Every accessor takes the target object from Lua stack slot 1 and raises a Lua error when it is
 * not present; otherwise it reads or writes the property directly.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutGroupWrap
{
	/// <summary>
	/// Cached Type that GetClassType hands back unchanged on every call.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.LayoutGroup);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_LayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("padding", get_padding, set_padding),
			new LuaField("childAlignment", get_childAlignment, set_childAlignment),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LayoutGroup", typeof(UnityEngine.UI.LayoutGroup), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	/// <summary>
	/// Bound to "New", but LayoutGroup cannot be built from Lua here: luaL_error raises a Lua
	/// error, so the return of 0 is not reached in practice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_LayoutGroup(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.LayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_padding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		// A null obj means slot 1 did not resolve to a LayoutGroup. Because luaL_error raises, the
		// property access below runs only with a non-null obj. A Lua table in slot 1 gets the
		// "unknown member" message, and any other value gets the "nil value" one.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		// Returning 1 tells Lua that exactly one result, the RectOffset, was pushed.
		LuaScriptMgr.PushObject(L, obj.padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childAlignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childAlignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childAlignment on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.childAlignment);
		return 1;
	}

	/// <summary>
	/// Setter for padding: the new RectOffset is read from stack slot 3, slot 2 is not read, and
	/// returning 0 means no results are pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_padding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		obj.padding = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RectOffset));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childAlignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childAlignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childAlignment on a nil value");
			}
		}

		obj.childAlignment = (UnityEngine.TextAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAnchor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through an "as" cast, so any value that is not a UnityEngine.Object
		// becomes null. Unity's overloaded == then compares them, so two such nulls give true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
