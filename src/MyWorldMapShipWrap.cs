/*
 * Exposes MyWorldMapShip to Lua scripts through the LuaInterface binding layer. Register builds a
 * table of static callbacks and property accessors and passes them to LuaScriptMgr.RegisterLib,
 * with WorldMapShip given as the parent type. Each callback takes the ship from stack slot 1 and
 * converts the remaining slots into C# arguments. It then calls the matching instance member and
 * returns how many values it pushed back onto the Lua stack. Register must run before any Lua code
 * uses the MyWorldMapShip name.
 */
using System;
using LuaInterface;

public class MyWorldMapShipWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(MyWorldMapShip);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("StopMove", StopMove),
			new LuaMethod("ShowPath", ShowPath),
			new LuaMethod("DoMove", DoMove),
			new LuaMethod("DoMove_Client", DoMove_Client),
			new LuaMethod("PauseMove_Client", PauseMove_Client),
			new LuaMethod("MoveEnd_Client", MoveEnd_Client),
			new LuaMethod("IsInMyAttackDis", IsInMyAttackDis),
			new LuaMethod("New", _CreateMyWorldMapShip),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// ShowMoveEffect has a null getter, so Lua can assign it but not read it back through this
		// binding.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ShowMoveEffect", null, set_ShowMoveEffect),
			new LuaField("ShowAttackDisSector", get_ShowAttackDisSector, set_ShowAttackDisSector),
		};

		LuaScriptMgr.RegisterLib(L, "MyWorldMapShip", typeof(MyWorldMapShip), regs, fields, typeof(WorldMapShip));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMyWorldMapShip(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so calling New from Lua always fails.
		LuaDLL.luaL_error(L, "MyWorldMapShip class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShowAttackDisSector(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)o;

		// GetLuaObject gives null when slot 1 maps to no ship. The Lua type of that slot picks the
		// message: a plain table means a missing member, and anything else is reported as indexing
		// nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowAttackDisSector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowAttackDisSector on a nil value");
			}
		}

		// Reached only with a non-null obj, because both error branches above leave through
		// luaL_error.
		LuaScriptMgr.Push(L, obj.ShowAttackDisSector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShowMoveEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowMoveEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowMoveEffect on a nil value");
			}
		}

		// For an assignment such as ship.ShowMoveEffect = true, slot 2 holds the member name, so
		// the new value is read from slot 3.
		obj.ShowMoveEffect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShowAttackDisSector(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowAttackDisSector");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowAttackDisSector on a nil value");
			}
		}

		obj.ShowAttackDisSector = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		// The count includes self, so ship:LoadUnit(x) gives exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		// GetVarObject accepts any Lua value and passes it on as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		obj.StopMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.ShowPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		obj.DoMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMove_Client(IntPtr L)
	{
		// The overload is chosen by stack size alone. ship:DoMove_Client() gives 1 and calls the
		// parameterless form. ship:DoMove_Client(5) gives 2, and the Lua number 5.0 is cast to
		// uint 5. Any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
			obj.DoMove_Client();
			return 0;
		}
		else if (count == 2)
		{
			MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
			obj.DoMove_Client(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: MyWorldMapShip.DoMove_Client");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseMove_Client(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		obj.PauseMove_Client();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveEnd_Client(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		obj.MoveEnd_Client();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInMyAttackDis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MyWorldMapShip obj = (MyWorldMapShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyWorldMapShip");
		// The second argument must resolve to a WorldMapUnit; the boolean result is pushed as the
		// single return value.
		WorldMapUnit arg0 = (WorldMapUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(WorldMapUnit));
		bool o = obj.IsInMyAttackDis(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn non-Unity values into null. The comparison uses UnityEngine.Object's
		// overloaded ==, so a destroyed object compares equal to null, and two non-Unity values
		// compare equal to each other.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
