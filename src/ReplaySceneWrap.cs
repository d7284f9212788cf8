/*
 * Exposes ReplayScene to Lua scripts through the LuaInterface binding layer. Register builds
 * tables of method and field callbacks and hands them to LuaScriptMgr.RegisterLib, which publishes
 * them under the name "ReplayScene" with BattleEventScene given as the base type. Each callback
 * reads its inputs from the Lua stack by position and returns the count of values it pushed back.
 * Instance accessors take the object from slot 1 and, for setters, the new value from slot 3,
 * while the static fields c_GuideReplayID and c_EnableGuide ignore the instance. Method wrappers
 * check the exact argument count before unwrapping self from slot 1.
 */
using System;
using LuaInterface;

public class ReplaySceneWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes, so Lua can obtain the ReplayScene type without
	/// a reflection call per request.
	/// </summary>
	private static Type classType = typeof(ReplayScene);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua sees; "New" maps to a function that only raises
		// an error, and "__eq" becomes the equality metamethod for ReplayScene values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("AfterSceneLoad", AfterSceneLoad),
			new LuaMethod("OnUnitDie", OnUnitDie),
			new LuaMethod("GameStart", GameStart),
			new LuaMethod("GamePause", GamePause),
			new LuaMethod("GameOver", GameOver),
			new LuaMethod("AddRoute", AddRoute),
			new LuaMethod("New", _CreateReplayScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter; assigning or reading one of these names from
		// Lua routes through the matching static function below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("c_GuideReplayID", get_c_GuideReplayID, set_c_GuideReplayID),
			new LuaField("c_EnableGuide", get_c_EnableGuide, set_c_EnableGuide),
			new LuaField("guideObject", get_guideObject, set_guideObject),
			new LuaField("PlaySpeed", get_PlaySpeed, set_PlaySpeed),
			new LuaField("CurPlaneCount", get_CurPlaneCount, set_CurPlaneCount),
			new LuaField("DragObj", get_DragObj, set_DragObj),
		};

		// The method and field tables must be fully built before this call, since RegisterLib
		// receives them as arrays.
		LuaScriptMgr.RegisterLib(L, "ReplayScene", typeof(ReplayScene), regs, fields, typeof(BattleEventScene));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateReplayScene(IntPtr L)
	{
		// In standard Lua, luaL_error raises the error and does not return, so the return below is
		// only there to satisfy the C# signature.
		LuaDLL.luaL_error(L, "ReplayScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_c_GuideReplayID(IntPtr L)
	{
		LuaScriptMgr.Push(L, ReplayScene.c_GuideReplayID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_c_EnableGuide(IntPtr L)
	{
		LuaScriptMgr.Push(L, ReplayScene.c_EnableGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guideObject(IntPtr L)
	{
		// Getter pattern shared by all instance fields: if slot 1 does not resolve to an object,
		// the error message depends on what Lua passed, a table meaning an unknown member and
		// anything else meaning a nil value, and the raised error stops execution before the
		// dereference.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name guideObject");
			else
				LuaDLL.luaL_error(L, "attempt to index guideObject on a nil value");
		}

		LuaScriptMgr.Push(L, obj.guideObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaySpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlaySpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index PlaySpeed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.PlaySpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurPlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurPlaneCount");
			else
				LuaDLL.luaL_error(L, "attempt to index CurPlaneCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CurPlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			else
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
		}

		LuaScriptMgr.Push(L, obj.DragObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_c_GuideReplayID(IntPtr L)
	{
		// Setters read the value from slot 3, slot 2 holding the field name; the cast to int drops
		// the fraction, so 2.7 from Lua stores 2.
		ReplayScene.c_GuideReplayID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_c_EnableGuide(IntPtr L)
	{
		// Static setter, so slot 1 is not inspected and no instance is needed.
		ReplayScene.c_EnableGuide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guideObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name guideObject");
			else
				LuaDLL.luaL_error(L, "attempt to index guideObject on a nil value");
		}

		// GetUnityObject converts slot 3 to an AttackGuideObject using the supplied type.
		obj.guideObject = (AttackGuideObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(AttackGuideObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaySpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlaySpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index PlaySpeed on a nil value");
		}

		// Lua numbers are doubles, so the value is narrowed to float here.
		obj.PlaySpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurPlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurPlaneCount");
			else
				LuaDLL.luaL_error(L, "attempt to index CurPlaneCount on a nil value");
		}

		// Converted to uint with the fraction dropped, so 3.9 stores 3.
		obj.CurPlaneCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ReplayScene obj = (ReplayScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			else
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
		}

		obj.DragObj = (DragObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(DragObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		// A count of 1 means Lua must pass exactly self, as in obj:FixedRun().
		LuaScriptMgr.CheckArgsCount(L, 1);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AfterSceneLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		obj.AfterSceneLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitDie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		// Slot 2 is unwrapped as a DamageUnit, after the count check of 2 guarantees it exists.
		DamageUnit arg0 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 2, typeof(DamageUnit));
		obj.OnUnitDie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		obj.GameStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GamePause(IntPtr L)
	{
		// Takes self and a bool; unlike the other methods, it pushes GamePause's bool result and
		// reports one return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool o = obj.GamePause(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		obj.GameOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRoute(IntPtr L)
	{
		// Five arguments: self, two uint values, an int and a Vector3 read from slot 5, passed to
		// AddRoute in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ReplayScene obj = (ReplayScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ReplayScene");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 5);
		obj.AddRoute(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, so two values that both end up null, such as two
		// non-Unity values, compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
