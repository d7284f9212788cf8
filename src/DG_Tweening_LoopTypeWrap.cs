/*
 * Exposes DG.Tweening.LoopType to Lua with a getter for Restart. It also provides IntToEnum, which
 * truncates a Lua number to int and casts it, so 1.9 yields (LoopType)1.
 */
using System;
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Restart", GetRestart),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.LoopType", typeof(DG.Tweening.LoopType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRestart(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.LoopType.Restart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.LoopType o = (DG.Tweening.LoopType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
