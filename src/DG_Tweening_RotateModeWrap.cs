/*
 * Exposes DG.Tweening.RotateMode to Lua with a getter for Fast. It also provides IntToEnum, which
 * truncates a Lua number to int and casts it, so 2.5 yields (RotateMode)2.
 */
using System;
using LuaInterface;

public class DG_Tweening_RotateModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Fast", GetFast),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.RotateMode", typeof(DG.Tweening.RotateMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFast(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.RotateMode.Fast);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.RotateMode o = (DG.Tweening.RotateMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
