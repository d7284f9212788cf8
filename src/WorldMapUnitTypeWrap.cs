/*
 * Exposes the WorldMapUnitType enum to Lua as the library "WorldMapUnitType". Register passes
 * RegisterLib a name-to-callback table in which each getter pushes one enum value, and IntToEnum
 * converts a Lua number into the enum.
 */
using System;
using LuaInterface;

public class WorldMapUnitTypeWrap
{
	/// <summary>
	/// The first string of each entry is the key Lua scripts use. A WorldMapUnitType member reaches
	/// Lua only through a getter listed here.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("unit", Getunit),
		new LuaMethod("ship", Getship),
		new LuaMethod("myship", Getmyship),
		new LuaMethod("guildship", Getguildship),
		new LuaMethod("island", Getisland),
		new LuaMethod("port", Getport),
		new LuaMethod("factory", Getfactory),
		new LuaMethod("sea_res", Getsea_res),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "WorldMapUnitType", typeof(WorldMapUnitType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getunit(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.unit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getship(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.ship);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getmyship(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.myship);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getguildship(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.guildship);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getisland(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.island);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getport(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getfactory(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.factory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getsea_res(IntPtr L)
	{
		LuaScriptMgr.Push(L, WorldMapUnitType.sea_res);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Fractions truncate toward zero: 3.7 becomes 3 and is pushed as guildship. 8 matches no
		// member, since sea_res is 7, yet it still converts and is pushed as an unnamed value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		WorldMapUnitType o = (WorldMapUnitType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
