/*
 * Registers a Lua library named "AppConst" with an empty method table.
 */
using System;
using LuaInterface;

public class AppConstWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "AppConst", regs);
	}
}
