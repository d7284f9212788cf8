/*
 * Exposes the SceneID enum to Lua. Each named value has a callback that pushes that constant, and
 * IntToEnum turns a number back into a SceneID. Register passes the one static table of all of
 * them to LuaScriptMgr.RegisterLib under the name SceneID, with no fields.
 */
using System;
using LuaInterface;

public class SceneIDWrap
{
	/// <summary>
	/// Built once as a static field, so every Register call passes the same array. The string keys
	/// are the names scripts use, and each getter returns 1 because it pushes a single value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Initialize", GetInitialize),
		new LuaMethod("Loading", GetLoading),
		new LuaMethod("Black", GetBlack),
		new LuaMethod("Login", GetLogin),
		new LuaMethod("Home", GetHome),
		new LuaMethod("Attack", GetAttack),
		new LuaMethod("Factory", GetFactory),
		new LuaMethod("WorldMap", GetWorldMap),
		new LuaMethod("Recruit", GetRecruit),
		new LuaMethod("Replay", GetReplay),
		new LuaMethod("IsLandManage", GetIsLandManage),
		new LuaMethod("NpcHomeEditor", GetNpcHomeEditor),
		new LuaMethod("WorldMapGuide", GetWorldMapGuide),
		new LuaMethod("Port", GetPort),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SceneID", typeof(SceneID), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInitialize(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Initialize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoading(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Loading);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBlack(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Black);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Login);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHome(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Home);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAttack(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Attack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFactory(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Factory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMap(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.WorldMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecruit(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Recruit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReplay(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Replay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsLandManage(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.IsLandManage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNpcHomeEditor(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.NpcHomeEditor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapGuide(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.WorldMapGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPort(IntPtr L)
	{
		LuaScriptMgr.Push(L, SceneID.Port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives a double and the (int) cast truncates toward zero, so 2.7 becomes 2,
		// which is Black in the declaration order Initialize 0, Loading 1, Black 2. A number with
		// no named member, such as 99, still casts to a SceneID without error.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		SceneID o = (SceneID)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
