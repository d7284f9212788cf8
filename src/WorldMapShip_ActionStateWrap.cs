/*
 * Exposes the WorldMapShip.ActionState enum to Lua as the library "WorldMapShip.ActionState".
 * Register hands RegisterLib a table that maps each member name to a callback pushing that value,
 * plus IntToEnum for turning a Lua number back into the enum.
 */
using System;
using LuaInterface;

public class WorldMapShip_ActionStateWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Idle", GetIdle),
		new LuaMethod("PrepareMove", GetPrepareMove),
		new LuaMethod("Move", GetMove),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "WorldMapShip.ActionState", typeof(WorldMapShip.ActionState), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIdle(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapShip.ActionState.Idle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPrepareMove(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapShip.ActionState.PrepareMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMove(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapShip.ActionState.Move);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero before the cast. C# accepts an int that matches
		// no member, so such a value passes through unnamed.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		WorldMapShip.ActionState o = (WorldMapShip.ActionState)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
