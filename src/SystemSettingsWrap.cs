/*
 * Exposes SystemSettings to Lua through Load, Flush and Set, registered with
 * Singleton<SystemSettings> as its base type; the generic Get has no binding here. Each method
 * resolves slot 1 as the receiver through GetNetObjectSelf and calls straight through.
 */
using System;
using LuaInterface;

public class SystemSettingsWrap
{
	static Type classType = typeof(SystemSettings);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Load", Load),
			new LuaMethod("Flush", Flush),
			new LuaMethod("Set", Set),
			new LuaMethod("New", _CreateSystemSettings),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SystemSettings", typeof(SystemSettings), regs, fields, typeof(GalvaTra.Singleton<SystemSettings>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemSettings(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// New with no arguments builds a separate SystemSettings whose dictionary stays empty
			// until its own Load is called.
			SystemSettings obj = new SystemSettings();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SystemSettings.New");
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
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SystemSettings obj = (SystemSettings)LuaScriptMgr.GetNetObjectSelf(L, 1, "SystemSettings");
		obj.Load();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Flush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SystemSettings obj = (SystemSettings)LuaScriptMgr.GetNetObjectSelf(L, 1, "SystemSettings");
		obj.Flush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SystemSettings obj = (SystemSettings)LuaScriptMgr.GetNetObjectSelf(L, 1, "SystemSettings");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 may hold any Lua value. GetVarObject turns it into a .NET object, which Set
		// stores as an invariant-culture string.
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.Set(arg0, arg1);
		return 0;
	}
}
