/*
 * Lets Lua create SuperText.HrefClickEvent objects. The type is registered with UnityEvent<string>
 * as its base type and adds no fields of its own.
 */
using System;
using LuaInterface;

public class SuperText_HrefClickEventWrap
{
	static Type classType = typeof(SuperText.HrefClickEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSuperText_HrefClickEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SuperText.HrefClickEvent", typeof(SuperText.HrefClickEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<string>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSuperText_HrefClickEvent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds a new event, and the return of 1 tells Lua that one
		// result was pushed. Any other argument count raises a Lua error.
		if (count == 0)
		{
			SuperText.HrefClickEvent obj = new SuperText.HrefClickEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SuperText.HrefClickEvent.New");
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
