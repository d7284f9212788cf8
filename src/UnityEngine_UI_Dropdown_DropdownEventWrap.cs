/*
 * Registers Dropdown.DropdownEvent with Lua under its full name, with UnityEvent<int> as base type
 * and no properties of its own. New builds an empty event only when called with no arguments, and
 * GetClassType returns the cached Type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Dropdown_DropdownEventWrap
{
	static Type classType = typeof(UnityEngine.UI.Dropdown.DropdownEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_Dropdown_DropdownEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Dropdown.DropdownEvent", typeof(UnityEngine.UI.Dropdown.DropdownEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<int>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_Dropdown_DropdownEvent(IntPtr L)
	{
		// Any argument at all raises an error. The new event is pushed as the single result.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.UI.Dropdown.DropdownEvent obj = new UnityEngine.UI.Dropdown.DropdownEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.Dropdown.DropdownEvent.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
