/*
 * Registers a Lua library named TryNormalSkillResult whose method list is empty.
 */
using System;
using LuaInterface;

public class TryNormalSkillResultWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TryNormalSkillResult", regs);
	}
}
