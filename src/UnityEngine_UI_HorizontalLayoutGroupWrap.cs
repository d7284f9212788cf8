/*
 * Registers UnityEngine.UI.HorizontalLayoutGroup with Lua under its full name and declares no
 * properties of its own. Its only shown members are a New that always raises a Lua error,
 * GetClassType, and __eq. HorizontalOrVerticalLayoutGroup is passed to RegisterLib as the base
 * type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_HorizontalLayoutGroupWrap
{
	static Type classType = typeof(UnityEngine.UI.HorizontalLayoutGroup);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_HorizontalLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// This table is empty. spacing and the childForceExpand flags are registered by the
		// HorizontalOrVerticalLayoutGroup wrapper instead.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.HorizontalLayoutGroup", typeof(UnityEngine.UI.HorizontalLayoutGroup), regs, fields, typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_HorizontalLayoutGroup(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.HorizontalLayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Operands that are not UnityEngine.Object become null, and Unity's == treats destroyed
	/// objects as null, so both cases can compare true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
