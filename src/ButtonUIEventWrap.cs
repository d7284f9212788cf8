/*
 * Registers an empty Lua table named ButtonUIEvent, with no functions and no type attached.
 */
using System;
using LuaInterface;

public class ButtonUIEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "ButtonUIEvent", regs);
	}
}
