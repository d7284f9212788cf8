/*
 * Exposes the AttackScene.STATE enum to Lua under that name, with one getter per listed member and
 * an IntToEnum conversion.
 */
using System;
using UnityEngine;
using LuaInterface;

public class AttackScene_STATEWrap
{
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("kPrepareAttack", GetkPrepareAttack),
		new LuaMethod("kAttacking", GetkAttacking),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AttackScene.STATE", typeof(AttackScene.STATE), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkPrepareAttack(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackScene.STATE.kPrepareAttack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetkAttacking(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackScene.STATE.kAttacking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{ 
		// The cast does no range check, so an integer matching no named member still becomes a
		// STATE value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		AttackScene.STATE o = (AttackScene.STATE)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
