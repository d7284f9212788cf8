/*
 * Publishes the GuideObject.GuideObjectType enum to Lua as a library under the same dotted name.
 * Each member name maps to a callback that pushes the matching enum value. IntToEnum turns plain
 * numbers back into the enum.
 */
using System;
using LuaInterface;

public class GuideObject_GuideObjectTypeWrap
{
	public GuideObject_GuideObjectTypeWrap()
	{
	}

	/// <summary>
	/// Built once as a static table and reused by Register. The strings are the names Lua scripts
	/// look up, and they keep the C# member spellings exactly.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("UnkwonGuideObject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetUnkwonGuideObject)),
		new LuaMethod("UIGuideObject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetUIGuideObject)),
		new LuaMethod("SceneGuideObject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetSceneGuideObject)),
		new LuaMethod("AttackGuideOBject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetAttackGuideOBject)),
		new LuaMethod("ServerGuideObject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetServerGuideObject)),
		new LuaMethod("WaitUIGuideObject", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.GetWaitUIGuideObject)),
		new LuaMethod("IntToEnum", new LuaInterface.LuaCSFunction(GuideObject_GuideObjectTypeWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		// Unlike the class wrappers, this passes no field list and no base type.
		LuaScriptMgr.RegisterLib(L, "GuideObject.GuideObjectType", typeof(GuideObject.GuideObjectType), GuideObject_GuideObjectTypeWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnkwonGuideObject(IntPtr L)
	{
		// Every member getter pushes one enum value and returns 1.
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.UnkwonGuideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUIGuideObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.UIGuideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSceneGuideObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.SceneGuideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAttackGuideOBject(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.AttackGuideOBject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetServerGuideObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.ServerGuideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetWaitUIGuideObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideObject.GuideObjectType.WaitUIGuideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and a non-numeric argument reads as 0. The cast truncates
		// toward zero, so 3.9 becomes 3. The enum cast does not check its input, so a number with
		// no matching member still becomes a GuideObjectType holding that integer.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		GuideObject.GuideObjectType e = (GuideObject.GuideObjectType)num;
		LuaScriptMgr.Push(L, e);
		return 1;
	}
}
