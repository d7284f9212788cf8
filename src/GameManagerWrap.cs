/*
 * Exposes the GameManager component to Lua scripts through the LuaInterface binding layer.
 * Register builds one table of Lua-callable methods and one of property accessors, then passes
 * both to LuaScriptMgr.RegisterLib under the Lua name "GameManager". Each callback follows the Lua
 * C-function contract: it reads its arguments from the Lua stack of L, makes the GameManager call,
 * and returns the number of results it pushed back. Accessors and instance methods find the
 * GameManager at stack slot 1, and setters find the new value at slot 3. SendCommand is the only
 * wrapper that calls GameManager statically and reads no instance.
 */
using System;
using System.Net.Sockets;
using GalvaTra;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class GameManagerWrap
{
	/// <summary>
	/// Cached type object that GetClassType pushes, so the System.Type of GameManager is not looked
	/// up again on each call.
	/// </summary>
	static Type classType = typeof(GameManager);

	/// <summary>
	/// Must run against a Lua state before any script touches GameManager. The string names given
	/// here are the exact keys Lua code uses, so renaming an entry changes the script-visible API
	/// even though the C# callback stays the same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible method name to its static callback. "New" is routed to a callback
		// that only raises an error, "GetClassType" exposes the CLR type, and "__eq" installs the
		// equality metamethod used when Lua compares two values with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SendCommand", SendCommand),
			new LuaMethod("ResetConnectCount", ResetConnectCount),
			new LuaMethod("DontReconnect", DontReconnect),
			new LuaMethod("GameCenterLocalUser", GameCenterLocalUser),
			new LuaMethod("LoginGameCenter", LoginGameCenter),
			new LuaMethod("CalcFightHash", CalcFightHash),
			new LuaMethod("SaveSysTimeInfo", SaveSysTimeInfo),
			new LuaMethod("QuickLogin", QuickLogin),
			new LuaMethod("RefreshServerList", RefreshServerList),
			new LuaMethod("DownloadServerList", DownloadServerList),
			new LuaMethod("GetServerNoticeTips", GetServerNoticeTips),
			new LuaMethod("StartPing", StartPing),
			new LuaMethod("StopPing", StopPing),
			new LuaMethod("OnSetZoneList", OnSetZoneList),
			new LuaMethod("GetZoneInfo", GetZoneInfo),
			new LuaMethod("GetServerInfo", GetServerInfo),
			new LuaMethod("GetHttpConnectIP", GetHttpConnectIP),
			new LuaMethod("Md5Encode", Md5Encode),
			new LuaMethod("LoginGameServer", LoginGameServer),
			new LuaMethod("IsGameStarted", IsGameStarted),
			new LuaMethod("GetGameState", GetGameState),
			new LuaMethod("StartGame", StartGame),
			new LuaMethod("SetGameState", SetGameState),
			new LuaMethod("PauseGame", PauseGame),
			new LuaMethod("GetCurrentVersion", GetCurrentVersion),
			new LuaMethod("GetCodeVersion", GetCodeVersion),
			new LuaMethod("ReInit", ReInit),
			new LuaMethod("ReInitAfter", ReInitAfter),
			new LuaMethod("SetEasyTouchAutoUpdateUI", SetEasyTouchAutoUpdateUI),
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("OnTerminate", OnTerminate),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("OnSend", OnSend),
			new LuaMethod("CheckAppFirstRun", CheckAppFirstRun),
			new LuaMethod("IsAppFirstRun", IsAppFirstRun),
			new LuaMethod("CopyFileFromWWWToWritable", CopyFileFromWWWToWritable),
			new LuaMethod("GetAddressIP", GetAddressIP),
			new LuaMethod("GetExtenalIpAddress", GetExtenalIpAddress),
			new LuaMethod("CheckWhiteList", CheckWhiteList),
			new LuaMethod("NotificationMessage", NotificationMessage),
			new LuaMethod("CleanNotification", CleanNotification),
			new LuaMethod("ToUrlEnCode", ToUrlEnCode),
			new LuaMethod("New", _CreateGameManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table that pairs each getter with a setter. A null setter leaves the member
		// readable but not assignable from Lua, and that holds for IsReConnect, NetConnector,
		// SystemTime, ZoneIDs, CurZoneInfo and TokenInfo. The Lua names keep the member spellings
		// exactly, including currectEnemyMap and _GameStarted.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("LuaMgr", get_LuaMgr, set_LuaMgr),
			new LuaField("MapHandler", get_MapHandler, set_MapHandler),
			new LuaField("FightHandler", get_FightHandler, set_FightHandler),
			new LuaField("ShowError", get_ShowError, set_ShowError),
			new LuaField("FilterTest", get_FilterTest, set_FilterTest),
			new LuaField("ChangeTeam", get_ChangeTeam, set_ChangeTeam),
			new LuaField("currectEnemyMap", get_currectEnemyMap, set_currectEnemyMap),
			new LuaField("_GameStarted", get__GameStarted, set__GameStarted),
			new LuaField("ErrorDownload", get_ErrorDownload, set_ErrorDownload),
			new LuaField("WriteError", get_WriteError, set_WriteError),
			new LuaField("IsReConnect", get_IsReConnect, null),
			new LuaField("NetConnector", get_NetConnector, null),
			new LuaField("SystemTime", get_SystemTime, null),
			new LuaField("GameDataOk", get_GameDataOk, set_GameDataOk),
			new LuaField("ZoneIDs", get_ZoneIDs, null),
			new LuaField("CurZoneInfo", get_CurZoneInfo, null),
			new LuaField("CurZoneId", get_CurZoneId, set_CurZoneId),
			new LuaField("CurServerData", get_CurServerData, set_CurServerData),
			new LuaField("ServerList", get_ServerList, set_ServerList),
			new LuaField("TokenInfo", get_TokenInfo, null),
			new LuaField("PathSaved", get_PathSaved, set_PathSaved),
		};

		// The bound class is GameManager, and the final argument also gives RegisterLib the
		// UnityAllSceneSingleton<GameManager> type. Both arrays must be complete before this call,
		// because RegisterLib receives them as they are at this point.
		LuaScriptMgr.RegisterLib(L, "GameManager", typeof(GameManager), regs, fields, typeof(UnityAllSceneSingleton<GameManager>));
	}

	/// <summary>
	/// Bound to Lua's "New". Scripts cannot construct a GameManager, so any call raises a Lua error
	/// and scripts have to work with the existing instance instead. The MonoPInvokeCallback
	/// attribute on this and every other callback marks the method as called from native Lua code,
	/// which ahead-of-time compiled platforms need in order to build the reverse call path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GameManager class does not have a constructor function");
		// Reports zero results. The only outcome the script sees is the error raised above.
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and reports one result, so a script receives the CLR type object
	/// itself rather than an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every accessor below uses this getter pattern. Slot 1 holds the value being indexed. If it
	/// does not resolve to a GameManager, the code tells a plain Lua table (reported as an unknown
	/// member) apart from any other value (reported as indexing nil). Otherwise the member is
	/// pushed and 1 is returned as the result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaMgr(IntPtr L)
	{
		// GetLuaObject yields the CLR object behind slot 1. The direct cast throws
		// InvalidCastException when that object is some other CLR type, while a null result passes
		// the cast and reaches the null check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			// The Lua type is used only to choose the error message. The table branch covers a
			// script that indexes a Lua table with this accessor instead of the bound GameManager
			// object.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LuaMgr");
			else
				LuaDLL.luaL_error(L, "attempt to index LuaMgr on a nil value");
		}

		// LuaMgr is a LuaScriptMgr reference, so it goes through PushObject, the object overload,
		// rather than one of the value Push overloads used for flags and numbers.
		LuaScriptMgr.PushObject(L, obj.LuaMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MapHandler");
			else
				LuaDLL.luaL_error(L, "attempt to index MapHandler on a nil value");
		}

		// MapHandler holds a MapCommonHandler, as the matching setter's cast shows, and reaches
		// Lua through the object path.
		LuaScriptMgr.PushObject(L, obj.MapHandler);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FightHandler");
			else
				LuaDLL.luaL_error(L, "attempt to index FightHandler on a nil value");
		}

		// FightHandler holds a FightCommonHandler, as its setter's cast shows, and is pushed the
		// same way as MapHandler.
		LuaScriptMgr.PushObject(L, obj.FightHandler);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShowError(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ShowError");
			else
				LuaDLL.luaL_error(L, "attempt to index ShowError on a nil value");
		}

		// ShowError is a bool, since its setter reads GetBoolean, so the Push overload hands Lua a
		// boolean value.
		LuaScriptMgr.Push(L, obj.ShowError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FilterTest(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FilterTest");
			else
				LuaDLL.luaL_error(L, "attempt to index FilterTest on a nil value");
		}

		// FilterTest is another bool flag. It is read here and written only through
		// set_FilterTest.
		LuaScriptMgr.Push(L, obj.FilterTest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangeTeam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChangeTeam");
			else
				LuaDLL.luaL_error(L, "attempt to index ChangeTeam on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ChangeTeam);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currectEnemyMap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currectEnemyMap");
			else
				LuaDLL.luaL_error(L, "attempt to index currectEnemyMap on a nil value");
		}

		// currectEnemyMap is an int, since its setter casts the Lua number to int, and is pushed
		// back as a Lua number.
		LuaScriptMgr.Push(L, obj.currectEnemyMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__GameStarted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _GameStarted");
			else
				LuaDLL.luaL_error(L, "attempt to index _GameStarted on a nil value");
		}

		// _GameStarted is exposed for both reading and writing, separately from the IsGameStarted
		// method registered in the method table.
		LuaScriptMgr.Push(L, obj._GameStarted);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrorDownload(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ErrorDownload");
			else
				LuaDLL.luaL_error(L, "attempt to index ErrorDownload on a nil value");
		}

		// ErrorDownload and WriteError are bool flags that share this getter shape and are pushed
		// by value.
		LuaScriptMgr.Push(L, obj.ErrorDownload);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WriteError(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WriteError");
			else
				LuaDLL.luaL_error(L, "attempt to index WriteError on a nil value");
		}

		LuaScriptMgr.Push(L, obj.WriteError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsReConnect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsReConnect");
			else
				LuaDLL.luaL_error(L, "attempt to index IsReConnect on a nil value");
		}

		// IsReConnect has no setter registered, so scripts can read it but an assignment never
		// reaches this class.
		LuaScriptMgr.Push(L, obj.IsReConnect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NetConnector(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NetConnector");
			else
				LuaDLL.luaL_error(L, "attempt to index NetConnector on a nil value");
		}

		// NetConnector is read-only from Lua and is pushed as an object, giving scripts the
		// connector instance that GameManager exposes.
		LuaScriptMgr.PushObject(L, obj.NetConnector);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SystemTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SystemTime");
			else
				LuaDLL.luaL_error(L, "attempt to index SystemTime on a nil value");
		}

		// SystemTime is read-only and goes through a value Push overload chosen by its compiled
		// type.
		LuaScriptMgr.Push(L, obj.SystemTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameDataOk(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GameDataOk");
			else
				LuaDLL.luaL_error(L, "attempt to index GameDataOk on a nil value");
		}

		// GameDataOk, unlike the read-only members around it, is paired with set_GameDataOk.
		LuaScriptMgr.Push(L, obj.GameDataOk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneIDs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ZoneIDs");
			else
				LuaDLL.luaL_error(L, "attempt to index ZoneIDs on a nil value");
		}

		// Read-only here means only that no setter is registered, so scripts cannot replace the
		// ZoneIDs reference. Whatever the pushed object itself allows is still available to them.
		LuaScriptMgr.PushObject(L, obj.ZoneIDs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurZoneInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurZoneInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index CurZoneInfo on a nil value");
		}

		// CurZoneInfo has no setter. Scripts change the current zone through CurZoneId, which is
		// writable.
		LuaScriptMgr.PushObject(L, obj.CurZoneInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurZoneId");
			else
				LuaDLL.luaL_error(L, "attempt to index CurZoneId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CurZoneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurServerData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurServerData");
			else
				LuaDLL.luaL_error(L, "attempt to index CurServerData on a nil value");
		}

		// CurServerData is a ServerData object, matching the type that GetServerInfo returns.
		LuaScriptMgr.PushObject(L, obj.CurServerData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ServerList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ServerList");
			else
				LuaDLL.luaL_error(L, "attempt to index ServerList on a nil value");
		}

		// ServerList holds a single ServerInfo object, as the setter's cast shows, and is pushed
		// as an object.
		LuaScriptMgr.PushObject(L, obj.ServerList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TokenInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TokenInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index TokenInfo on a nil value");
		}

		// TokenInfo is read-only and pushed as an object.
		LuaScriptMgr.PushObject(L, obj.TokenInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PathSaved(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PathSaved");
			else
				LuaDLL.luaL_error(L, "attempt to index PathSaved on a nil value");
		}

		// PathSaved is a bool flag that scripts can also assign through set_PathSaved.
		LuaScriptMgr.Push(L, obj.PathSaved);
		return 1;
	}

	/// <summary>
	/// Every set_ callback uses this setter pattern. The instance is validated exactly as in the
	/// getters, then the new value is read from slot 3, following Lua's index-assignment layout of
	/// object, key and value. Nothing is pushed, so 0 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LuaMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LuaMgr");
			else
				LuaDLL.luaL_error(L, "attempt to index LuaMgr on a nil value");
		}

		// Slot 2, the member name, is never read, because each setter is bound to a single member.
		// The value at slot 3 is requested as a LuaScriptMgr and cast before it is stored.
		obj.LuaMgr = (LuaScriptMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaScriptMgr));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MapHandler");
			else
				LuaDLL.luaL_error(L, "attempt to index MapHandler on a nil value");
		}

		// The assigned value must come from Lua as a MapCommonHandler object, since it is fetched
		// by that type and cast.
		obj.MapHandler = (MapCommonHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(MapCommonHandler));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FightHandler(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FightHandler");
			else
				LuaDLL.luaL_error(L, "attempt to index FightHandler on a nil value");
		}

		// The same fetch-and-cast as for MapHandler, with FightCommonHandler as the required type.
		obj.FightHandler = (FightCommonHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(FightCommonHandler));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShowError(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ShowError");
			else
				LuaDLL.luaL_error(L, "attempt to index ShowError on a nil value");
		}

		// GetBoolean converts the Lua value at slot 3 into the C# bool stored in ShowError.
		obj.ShowError = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FilterTest(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FilterTest");
			else
				LuaDLL.luaL_error(L, "attempt to index FilterTest on a nil value");
		}

		obj.FilterTest = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChangeTeam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChangeTeam");
			else
				LuaDLL.luaL_error(L, "attempt to index ChangeTeam on a nil value");
		}

		obj.ChangeTeam = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currectEnemyMap(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name currectEnemyMap");
			else
				LuaDLL.luaL_error(L, "attempt to index currectEnemyMap on a nil value");
		}

		// The (int) cast truncates toward zero, so a Lua value of 3.9 stores 3 and -2.5 stores -2.
		obj.currectEnemyMap = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__GameStarted(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name _GameStarted");
			else
				LuaDLL.luaL_error(L, "attempt to index _GameStarted on a nil value");
		}

		// Writing _GameStarted from Lua changes the flag directly, without calling StartGame or
		// SetGameState.
		obj._GameStarted = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ErrorDownload(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ErrorDownload");
			else
				LuaDLL.luaL_error(L, "attempt to index ErrorDownload on a nil value");
		}

		obj.ErrorDownload = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WriteError(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WriteError");
			else
				LuaDLL.luaL_error(L, "attempt to index WriteError on a nil value");
		}

		obj.WriteError = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameDataOk(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GameDataOk");
			else
				LuaDLL.luaL_error(L, "attempt to index GameDataOk on a nil value");
		}

		obj.GameDataOk = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurZoneId");
			else
				LuaDLL.luaL_error(L, "attempt to index CurZoneId on a nil value");
		}

		// The same truncation toward zero applies as for currectEnemyMap. Whole-number zone ids
		// pass through unchanged.
		obj.CurZoneId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurServerData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurServerData");
			else
				LuaDLL.luaL_error(L, "attempt to index CurServerData on a nil value");
		}

		// The value at slot 3 is fetched as a ServerData object and replaces the current server
		// entry.
		obj.CurServerData = (ServerData)LuaScriptMgr.GetNetObject(L, 3, typeof(ServerData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ServerList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ServerList");
			else
				LuaDLL.luaL_error(L, "attempt to index ServerList on a nil value");
		}

		// The assigned value must be a ServerInfo object, since it is fetched by that type and
		// cast.
		obj.ServerList = (ServerInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(ServerInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PathSaved(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameManager obj = (GameManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PathSaved");
			else
				LuaDLL.luaL_error(L, "attempt to index PathSaved on a nil value");
		}

		obj.PathSaved = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Static wrapper that takes exactly two arguments: any value at slot 1 and a bool at slot 2.
	/// Lua must call it with dot syntax, GameManager.SendCommand(cmd, flag). Colon syntax would add
	/// the table as a third argument and fail the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCommand(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The parameter is object, so GetVarObject accepts whatever Lua value is at slot 1.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		GameManager.SendCommand(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Pattern for the instance methods below. CheckArgsCount includes the instance, so
	/// obj:ResetConnectCount() passes a count of 1. GetUnityObjectSelf pulls the GameManager from
	/// slot 1 and is given the class name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetConnectCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.ResetConnectCount();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DontReconnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.DontReconnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameCenterLocalUser(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The static return type is object, so the result is pushed through PushVarObject rather
		// than a typed Push overload.
		System.Object o = obj.GameCenterLocalUser();
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginGameCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.LoginGameCenter();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcFightHash(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The 32-bit unsigned hash reaches Lua as a number.
		UInt32 o = obj.CalcFightHash();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveSysTimeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The (UInt32) cast drops any fraction, so a Lua value of 1700.8 passes 1700.
		UInt32 arg0 = (UInt32)LuaScriptMgr.GetNumber(L, 2);
		obj.SaveSysTimeInfo(arg0);
		return 0;
	}

	/// <summary>
	/// QuickLogin takes a string and a NetEventHandler. The handler at slot 3 may be either an
	/// existing CLR delegate or a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QuickLogin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		GalvaTra.NetEventHandler arg1 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		// A value that is not a Lua function is fetched as an existing NetEventHandler object. A
		// Lua function is instead wrapped in a new delegate in the else branch.
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (GalvaTra.NetEventHandler)LuaScriptMgr.GetNetObject(L, 3, typeof(GalvaTra.NetEventHandler));
		}
		else
		{
			// Adapter delegate: each time the handler fires, it calls the captured Lua function
			// with two arguments, param0 as a var object and param1 as an object. BeginPCall
			// returns the value that PCall and EndPCall need, so these three calls must stay in
			// this order with both pushes between BeginPCall and PCall. The 2 passed to PCall is
			// the number of arguments pushed.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0, param1) =>
			{
				int error = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				LuaScriptMgr.PushObject(L, param1);
				func.PCall(error, 2);
				func.EndPCall(error);
			};
		}

		// The wrapper returns no results. When the handler runs is decided by GameManager, not by
		// this call.
		obj.QuickLogin(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshServerList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.RefreshServerList();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadServerList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The wrapper only pushes the returned enumerator and does not iterate it, so stepping it
		// is left to whoever receives it.
		System.Collections.IEnumerator o = obj.DownloadServerList();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetServerNoticeTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String o = obj.GetServerNoticeTips();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.StartPing();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopPing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.StopPing();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetZoneList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// Slot 2 must hold a Unity Dropdown, which is fetched as a Unity object of that type.
		UnityEngine.UI.Dropdown arg0 = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Dropdown));
		obj.OnSetZoneList(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetZoneInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The Lua number is truncated to Int32 before the lookup, and the resulting ZoneInfo is
		// pushed as an object.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		ZoneInfo o = obj.GetZoneInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetServerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The same truncation applies here, and the ServerData found for that number is pushed as
		// an object.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		ServerData o = obj.GetServerInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHttpConnectIP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// A string goes in and a string comes out. Any resolution or formatting happens inside
		// GameManager.
		System.String o = obj.GetHttpConnectIP(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Md5Encode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The string is passed through unchanged, and the encoded text GameManager returns is
		// pushed as a Lua string.
		System.String o = obj.Md5Encode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// LoginGameServer uses the same handler adaptation as QuickLogin, but reads the handler from
	/// slot 2 because it is the only argument after the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginGameServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		GalvaTra.NetEventHandler arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (GalvaTra.NetEventHandler)LuaScriptMgr.GetNetObject(L, 2, typeof(GalvaTra.NetEventHandler));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Delegate with the same two-argument shape as in QuickLogin: it pushes param0 and
			// param1 between BeginPCall and PCall, then releases through EndPCall.
			arg0 = (param0, param1) =>
			{
				int error = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				LuaScriptMgr.PushObject(L, param1);
				func.PCall(error, 2);
				func.EndPCall(error);
			};
		}

		obj.LoginGameServer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGameStarted(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.Boolean o = obj.IsGameStarted();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// GetGameState's GameState result goes through a typed Push overload.
		GameState o = obj.GetGameState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.StartGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The state at slot 2 is fetched as a CLR object of type GameState and cast, rather than
		// read with GetNumber.
		GameState arg0 = (GameState)LuaScriptMgr.GetNetObject(L, 2, typeof(GameState));
		obj.SetGameState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.PauseGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The version comes back as an unsigned 32-bit number, while GetCodeVersion below returns
		// a string.
		System.UInt32 o = obj.GetCurrentVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCodeVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String o = obj.GetCodeVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// ReInit and ReInitAfter are registered separately and take no arguments beyond the
		// instance. The wrapper imposes no order between them.
		obj.ReInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReInitAfter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.ReInitAfter();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEasyTouchAutoUpdateUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// The Lua number is truncated to Int32 before it is passed as the EasyTouch setting.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.SetEasyTouchAutoUpdateUI(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// OnInit, OnTerminate and OnDestroy can be called directly from Lua like any other method,
		// and these wrappers add no guard around them.
		obj.OnInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.OnTerminate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSend(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// OnSend accepts any Lua value at slot 2, read with GetVarObject because the parameter is
		// object.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.OnSend(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAppFirstRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// CheckAppFirstRun returns nothing to Lua, while IsAppFirstRun below reports the result as
		// a boolean.
		obj.CheckAppFirstRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAppFirstRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.Boolean o = obj.IsAppFirstRun();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyFileFromWWWToWritable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// Takes two strings and returns an enumerator. As with DownloadServerList, the wrapper
		// pushes the enumerator without stepping it.
		System.Collections.IEnumerator o = obj.CopyFileFromWWWToWritable(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAddressIP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		// GetAddressIP and GetExtenalIpAddress both return strings from GameManager and take only
		// the instance.
		System.String o = obj.GetAddressIP();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetExtenalIpAddress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String o = obj.GetExtenalIpAddress();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckWhiteList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// A string goes in, and GameManager's bool verdict is pushed back as a Lua boolean.
		System.Boolean o = obj.CheckWhiteList(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches between two GameManager overloads by the number of stack values instead of using
	/// CheckArgsCount. Three values select (string, int), five select (string, int, int, bool), and
	/// any other count raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotificationMessage(IntPtr L)
	{
		// The count includes the instance, so obj:NotificationMessage("text", 60) gives 3, and
		// adding two more arguments gives 5.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			obj.NotificationMessage(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
			System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 5);
			obj.NotificationMessage(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			// A call with 4 values, for example one optional argument left off, falls here because
			// there is no matching overload.
			LuaDLL.luaL_error(L, "invalid arguments to method: GameManager.NotificationMessage");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanNotification(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the instance and returns nothing.
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		obj.CleanNotification();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToUrlEnCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameManager obj = (GameManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// A string goes in, and the encoded string returned by GameManager is pushed back.
		System.String o = obj.ToUrlEnCode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Handles Lua's == between two values of this class by comparing them as UnityEngine.Object.
	/// Values that are not Unity objects become null through the as-conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded equality operator is
		// used, which treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
