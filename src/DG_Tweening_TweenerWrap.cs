/*
 * Registers DG.Tweening.Tweener with Lua, listing DG.Tweening.Tween as its base type and adding no
 * members of its own. New raises a Lua error, and GetClassType pushes the Type object for Tweener.
 */
using System;
using LuaInterface;

public class DG_Tweening_TweenerWrap
{
	static Type classType = typeof(DG.Tweening.Tweener);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_Tweener),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Tweener", typeof(DG.Tweening.Tweener), regs, fields, typeof(DG.Tweening.Tween));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDG_Tweening_Tweener(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DG.Tweening.Tweener class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
