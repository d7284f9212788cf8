/*
 * Exposes the PlaneType enum to Lua as a library table named PlaneType. Each named entry calls a
 * callback that pushes one fixed member, and IntToEnum converts a Lua number into a PlaneType.
 * Register must run on a Lua state before scripts can use these names.
 */
using System;
using LuaInterface;

public class PlaneTypeWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback; a new enum member needs both an entry here and a
	/// getter below.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Fighter", GetFighter),
		new LuaMethod("HeavyBomber", GetHeavyBomber),
		new LuaMethod("Torpedo", GetTorpedo),
		new LuaMethod("Bomber", GetBomber),
		new LuaMethod("TopMost", GetTopMost),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "PlaneType", typeof(PlaneType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFighter(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneType.Fighter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeavyBomber(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneType.HeavyBomber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTorpedo(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneType.Torpedo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBomber(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneType.Bomber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopMost(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneType.TopMost);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-numeric argument, and the int cast drops any fraction,
		// so 2.9 becomes 2. The enum cast then accepts any integer, even one no member defines.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		PlaneType o = (PlaneType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
