/*
 * Exposes UnityEngine.Sprite to Lua as a read-only binding. Register builds the method and field
 * tables and hands them to LuaScriptMgr.RegisterLib, with UnityEngine.Object as the base type.
 * Each callback reads its arguments from the Lua stack of L and returns how many results it
 * pushed. Lua cannot create sprites here; it can only read texture and rect and compare two
 * sprites.
 */
using System;
using LuaInterface;

public class SpriteWrap
{
	static Type classType = typeof(UnityEngine.Sprite);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_Sprite),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both setters are null, so texture and rect can be read from Lua but not assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("texture", get_texture, null),
			new LuaField("rect", get_rect, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Sprite", typeof(UnityEngine.Sprite), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Sprite(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.Sprite class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		// A nil here means slot 1 did not resolve to a Sprite. A plain Lua table in that slot is
		// reported as an unknown member; any other value is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index texture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.texture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rect on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.rect);
		return 1;
	}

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
