/*
 * Exposes the GridLayoutGroup.Constraint enum to Lua as a library. Three getters each push one
 * named enum value, and IntToEnum turns a Lua number into a Constraint. Register must run against
 * a Lua state before scripts can reach any of these.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GridLayoutGroup_ConstraintWrap
{
	public UnityEngine_UI_GridLayoutGroup_ConstraintWrap()
	{
	}

	#region Register

	/// <summary>
	/// Each name here is what Lua code calls, paired with the callback below that serves it.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Flexible", GetFlexible),
		new LuaMethod("FixedColumnCount", GetFixedColumnCount),
		new LuaMethod("FixedRowCount", GetFixedRowCount),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GridLayoutGroup.Constraint", typeof(UnityEngine.UI.GridLayoutGroup.Constraint), enums);
	}

	#endregion

	#region Lua Functions

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFlexible(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.Flexible);
		// Tells Lua that one value was pushed as the result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFixedColumnCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.FixedColumnCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFixedRowCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.GridLayoutGroup.Constraint.FixedRowCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, which the cast truncates, so 1.9 becomes 1
		// (FixedColumnCount).
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# enum casts accept any int, so 7 gives an unnamed Constraint value.
		UnityEngine.UI.GridLayoutGroup.Constraint o = (UnityEngine.UI.GridLayoutGroup.Constraint)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	#endregion
}
