/*
 * Exposes the PlaneFormation.AttackState enum to Lua as a library table. Each named entry is a
 * function that pushes one enum value, and IntToEnum turns a Lua number back into the enum.
 * Register must run against a Lua state before scripts can read these values.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PlaneFormation_AttackStateWrap
{
	/// <summary>
	/// Name-to-callback table passed to RegisterLib. A new enum member that Lua should see needs
	/// both an entry here and a getter below.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Init", GetInit),
		new LuaMethod("GoToAttack", GetGoToAttack),
		new LuaMethod("Attacking", GetAttacking),
		new LuaMethod("RequireLeave", GetRequireLeave),
		new LuaMethod("Leaving", GetLeaving),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "PlaneFormation.AttackState", typeof(PlaneFormation.AttackState), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInit(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneFormation.AttackState.Init);
		// Each getter leaves exactly one value on the Lua stack, which is what the returned 1
		// reports.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGoToAttack(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneFormation.AttackState.GoToAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttacking(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneFormation.AttackState.Attacking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRequireLeave(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneFormation.AttackState.RequireLeave);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLeaving(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlaneFormation.AttackState.Leaving);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The int cast truncates toward zero, so 2.7 becomes 2. A C# enum cast accepts any int, so
		// a number with no named member still yields an AttackState value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		PlaneFormation.AttackState o = (PlaneFormation.AttackState)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
