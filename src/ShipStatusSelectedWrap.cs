/*
 * Exposes ShipStatusSelected to Lua as a library under that name. Each member name maps to a
 * getter that pushes the matching enum value, and IntToEnum turns a number into one. Every
 * callback returns how many values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class ShipStatusSelectedWrap
{
	/// <summary>
	/// Each string is the key Lua scripts index, so editing one changes the script-side name but
	/// not the C# enum.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("home", Gethome),
		new LuaMethod("normal", Getnormal),
		new LuaMethod("prepareattack", Getprepareattack),
		new LuaMethod("attack", Getattack),
		new LuaMethod("guildisland", Getguildisland),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ShipStatusSelected", typeof(ShipStatusSelected), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Gethome(IntPtr L)
	{
		LuaScriptMgr.Push(L, ShipStatusSelected.home);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getnormal(IntPtr L)
	{
		LuaScriptMgr.Push(L, ShipStatusSelected.normal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getprepareattack(IntPtr L)
	{
		LuaScriptMgr.Push(L, ShipStatusSelected.prepareattack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getattack(IntPtr L)
	{
		LuaScriptMgr.Push(L, ShipStatusSelected.attack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getguildisland(IntPtr L)
	{
		LuaScriptMgr.Push(L, ShipStatusSelected.guildisland);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double and the int cast truncates toward zero, so 3.9 becomes 3,
		// which is attack.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		ShipStatusSelected o = (ShipStatusSelected)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
