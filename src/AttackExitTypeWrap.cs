/*
 * Registers AttackExitType with Lua as a library holding no functions.
 */
using System;
using LuaInterface;

public class AttackExitTypeWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "AttackExitType", regs);
	}
}
