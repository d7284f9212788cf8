/*
 * Exposes four read-only UnityEngine.SystemInfo properties to Lua, registered with object as the
 * base type. Each getter reads the static property directly and never reads the Lua stack, so no
 * instance is needed to call them.
 */
using System;
using LuaInterface;

public class SystemInfoWrap
{
	static Type classType = typeof(UnityEngine.SystemInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_SystemInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("deviceUniqueIdentifier", get_deviceUniqueIdentifier, null),
			new LuaField("deviceModel", get_deviceModel, null),
			new LuaField("operatingSystem", get_operatingSystem, null),
			new LuaField("systemMemorySize", get_systemMemorySize, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SystemInfo", typeof(UnityEngine.SystemInfo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_SystemInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only zero arguments and pushes a fresh SystemInfo object; the static getters
		// do not depend on it.
		if (count == 0)
		{
			UnityEngine.SystemInfo obj = new UnityEngine.SystemInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.SystemInfo.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceUniqueIdentifier(IntPtr L)
	{
		// The identifier string is passed to Lua unchanged, exactly as Unity reports it for this
		// device.
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceUniqueIdentifier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceModel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceModel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_operatingSystem(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.operatingSystem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemMemorySize(IntPtr L)
	{
		// systemMemorySize is an int and reaches Lua as a plain number.
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.systemMemorySize);
		return 1;
	}
}
