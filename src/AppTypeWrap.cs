/*
 * Exposes the AppType enum to Lua. Each name in enums maps to a callback that pushes that enum
 * value, and IntToEnum turns a Lua number back into an AppType.
 */
using System;
using LuaInterface;

public class AppTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("AT_OUTTEST", GetAT_OUTTEST),
		new LuaMethod("AT_ANDROID_FORMAL", GetAT_ANDROID_FORMAL),
		new LuaMethod("AT_IOS_FORMAL", GetAT_IOS_FORMAL),
		new LuaMethod("AT_IOS_YIJIE", GetAT_IOS_YIJIE),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AppType", typeof(AppType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAT_OUTTEST(IntPtr L)
	{
		LuaScriptMgr.Push(L, AppType.AT_OUTTEST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAT_ANDROID_FORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AppType.AT_ANDROID_FORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAT_IOS_FORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AppType.AT_IOS_FORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAT_IOS_YIJIE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AppType.AT_IOS_YIJIE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The cast truncates toward zero, so 2.9 gives 2, AT_IOS_FORMAL. The Lua C API's
		// lua_tonumber gives 0 for a value it cannot convert, which becomes AT_OUTTEST.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, so 7 yields an AppType value with no named member.
		AppType o = (AppType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
