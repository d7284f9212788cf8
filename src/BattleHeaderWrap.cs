/*
 * Lets Lua read and replace a BattleHeader's luaBridge reference and compare headers with ==.
 * RegisterLib records MonoBehaviour as the base type. New only raises an error, so Lua works only
 * with headers it already holds.
 */
using System;
using LuaInterface;

public class BattleHeaderWrap
{
	static Type classType = typeof(BattleHeader);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBattleHeader),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaBridge", get_luaBridge, set_luaBridge),
		};

		LuaScriptMgr.RegisterLib(L, "BattleHeader", typeof(BattleHeader), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleHeader(IntPtr L)
	{
		// In Unity a MonoBehaviour cannot be created with new; it is added to a GameObject
		// instead. For that reason this entry only reports an error.
		LuaDLL.luaL_error(L, "BattleHeader class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaBridge(IntPtr L)
	{
		// The header comes from index 1. When it is null, the error text distinguishes a plain
		// table from nil before luaBridge is read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleHeader obj = (BattleHeader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBridge");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBridge on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.luaBridge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaBridge(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleHeader obj = (BattleHeader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBridge");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBridge on a nil value");
			}
		}

		// The new bridge comes from index 3 of the assignment and is read as a UILuaBridge Unity
		// object.
		obj.luaBridge = (UILuaBridge)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILuaBridge));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The __eq handler casts both sides with as, so any value that is not a UnityEngine.Object
		// becomes null. Unity's == then also treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
