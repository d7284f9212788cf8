/*
 * Binds the HomeScene component to Lua under the name "HomeScene", with ShipFormationEditorScene
 * passed to RegisterLib as its base type. Each method callback checks the argument count, which
 * includes the receiver at stack index 1. It then resolves that receiver with GetUnityObjectSelf,
 * converts any further Lua arguments to the C# parameter types and forwards the call. A result is
 * pushed only when the C# method returns one. The two fields use the getter and setter pattern of
 * the other wrappers, and New only raises an error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class HomeSceneWrap
{
	public HomeSceneWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(HomeScene);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts call. They are separate from the delegate targets,
		// so scripts keep working only while these strings stay the same.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("AfterSceneLoad", new LuaInterface.LuaCSFunction(HomeSceneWrap.AfterSceneLoad)),
			new LuaMethod("GatherResouece", new LuaInterface.LuaCSFunction(HomeSceneWrap.GatherResouece)),
			new LuaMethod("UseFormation", new LuaInterface.LuaCSFunction(HomeSceneWrap.UseFormation)),
			new LuaMethod("LoadFormation", new LuaInterface.LuaCSFunction(HomeSceneWrap.LoadFormation)),
			new LuaMethod("IsChangeCurFmt", new LuaInterface.LuaCSFunction(HomeSceneWrap.IsChangeCurFmt)),
			new LuaMethod("SaveShipFormation", new LuaInterface.LuaCSFunction(HomeSceneWrap.SaveShipFormation)),
			new LuaMethod("UseFmt", new LuaInterface.LuaCSFunction(HomeSceneWrap.UseFmt)),
			new LuaMethod("OnDelete", new LuaInterface.LuaCSFunction(HomeSceneWrap.OnDelete)),
			new LuaMethod("SetActive", new LuaInterface.LuaCSFunction(HomeSceneWrap.SetActive)),
			new LuaMethod("AddEvent", new LuaInterface.LuaCSFunction(HomeSceneWrap.AddEvent)),
			new LuaMethod("FixedRun", new LuaInterface.LuaCSFunction(HomeSceneWrap.FixedRun)),
			new LuaMethod("RotatedUint", new LuaInterface.LuaCSFunction(HomeSceneWrap.RotatedUint)),
			new LuaMethod("ShipMoveRun", new LuaInterface.LuaCSFunction(HomeSceneWrap.ShipMoveRun)),
			new LuaMethod("ShipBackToCenter", new LuaInterface.LuaCSFunction(HomeSceneWrap.ShipBackToCenter)),
			new LuaMethod("SetWaveAndSmoke", new LuaInterface.LuaCSFunction(HomeSceneWrap.SetWaveAndSmoke)),
			new LuaMethod("SelectRandomShip", new LuaInterface.LuaCSFunction(HomeSceneWrap.SelectRandomShip)),
			new LuaMethod("Run", new LuaInterface.LuaCSFunction(HomeSceneWrap.Run)),
			new LuaMethod("ClearSceneContents", new LuaInterface.LuaCSFunction(HomeSceneWrap.ClearSceneContents)),
			new LuaMethod("ShowUserLevelUp", new LuaInterface.LuaCSFunction(HomeSceneWrap.ShowUserLevelUp)),
			new LuaMethod("ShowShipByUuid", new LuaInterface.LuaCSFunction(HomeSceneWrap.ShowShipByUuid)),
			new LuaMethod("deleteModule", new LuaInterface.LuaCSFunction(HomeSceneWrap.deleteModule)),
			new LuaMethod("SetPayScuessAndroid", new LuaInterface.LuaCSFunction(HomeSceneWrap.SetPayScuessAndroid)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(HomeSceneWrap._CreateHomeScene)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(HomeSceneWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(HomeSceneWrap.Lua_Eq))
		};
		// _moveInfo can be read and written, while CurFmtId gets a null setter and is read-only
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_moveInfo", new LuaInterface.LuaCSFunction(HomeSceneWrap.get__moveInfo), new LuaInterface.LuaCSFunction(HomeSceneWrap.set__moveInfo)),
			new LuaField("CurFmtId", new LuaInterface.LuaCSFunction(HomeSceneWrap.get_CurFmtId), null)
		};
		LuaScriptMgr.RegisterLib(L, "HomeScene", typeof(HomeScene), methods, fields, typeof(ShipFormationEditorScene));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateHomeScene(IntPtr L)
	{
		// Always raises a Lua error instead of constructing a HomeScene.
		LuaDLL.luaL_error(L, "HomeScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__moveInfo(IntPtr L)
	{
		// The receiver sits at index 1. A null cast result raises one of two errors, depending on
		// whether index 1 is a Lua table.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		HomeScene homeScene = (HomeScene)luaObject;
		if (homeScene == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _moveInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _moveInfo on a nil value");
			}
		}
		// PushObject hands the MoveInfo to Lua as a .NET object, unlike the typed Push used for
		// CurFmtId below.
		LuaScriptMgr.PushObject(L, homeScene._moveInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurFmtId(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		HomeScene homeScene = (HomeScene)luaObject;
		if (homeScene == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurFmtId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurFmtId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, homeScene.CurFmtId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__moveInfo(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		HomeScene homeScene = (HomeScene)luaObject;
		if (homeScene == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _moveInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _moveInfo on a nil value");
			}
		}
		// The assigned value sits at index 3 and is fetched as a MoveInfo through GetNetObject.
		homeScene._moveInfo = (MoveInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(MoveInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AfterSceneLoad(IntPtr L)
	{
		// A count of 1 means only the receiver, so Lua calls this as scene:AfterSceneLoad().
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.AfterSceneLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GatherResouece(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The second argument must resolve to a BattleShip Unity object.
		BattleShip obj = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		homeScene.GatherResouece(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UseFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The Lua number is truncated to uint, so 12.8 becomes formation id 12.
		uint nFormationId = (uint)LuaScriptMgr.GetNumber(L, 2);
		homeScene.UseFormation(nFormationId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Uses the same uint truncation as UseFormation.
		uint num = (uint)LuaScriptMgr.GetNumber(L, 2);
		homeScene.LoadFormation(num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsChangeCurFmt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The boolean result is the only pushed value, so the callback returns 1.
		bool b = homeScene.IsChangeCurFmt();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveShipFormation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.SaveShipFormation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UseFmt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.UseFmt();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnDelete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.OnDelete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Reads the Lua boolean at index 2 as the active state.
		bool bActive = LuaScriptMgr.GetBoolean(L, 2);
		homeScene.SetActive(bActive);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The FireEvent is fetched from index 2 as a .NET object via GetNetObject.
		FireEvent ev = (FireEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(FireEvent));
		homeScene.AddEvent(ev);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RotatedUint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.RotatedUint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShipMoveRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The interval arrives as a Lua double and is narrowed to float before ShipMoveRun uses
		// it.
		float interval = (float)LuaScriptMgr.GetNumber(L, 2);
		homeScene.ShipMoveRun(interval);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShipBackToCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.ShipBackToCenter();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetWaveAndSmoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Reads the Lua boolean at index 2.
		bool _isDoubleShip = LuaScriptMgr.GetBoolean(L, 2);
		homeScene.SetWaveAndSmoke(_isDoubleShip);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SelectRandomShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Index 2 is fetched as a List<BattleShip> through GetNetObject. The list returned by
		// SelectRandomShip is pushed back as a .NET object, giving one result.
		List<BattleShip> list = (List<BattleShip>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<BattleShip>));
		List<BattleShip> o = homeScene.SelectRandomShip(list);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Run(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Uses the same float narrowing as ShipMoveRun.
		float interval = (float)LuaScriptMgr.GetNumber(L, 2);
		homeScene.Run(interval);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearSceneContents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.ClearSceneContents();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowUserLevelUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		homeScene.ShowUserLevelUp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowShipByUuid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Truncated to uint, so 7.5 becomes uuid 7.
		uint nShipUuid = (uint)LuaScriptMgr.GetNumber(L, 2);
		homeScene.ShowShipByUuid(nShipUuid);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int deleteModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// Truncated toward zero to int, so -2.5 becomes -2.
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		homeScene.deleteModule(id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPayScuessAndroid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HomeScene homeScene = (HomeScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HomeScene");
		// The order id arrives as a Lua string at index 2.
		string strOrderID = LuaScriptMgr.GetLuaString(L, 2);
		homeScene.SetPayScuessAndroid(strOrderID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through as, so two of them compare
		// equal. UnityEngine.Object's == also treats a destroyed object as null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = @object == object2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
