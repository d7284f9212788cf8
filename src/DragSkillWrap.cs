/*
 * Exposes DragSkill to Lua under the name DragSkill, with DragObject as the parent type rather
 * than MonoBehaviour. Two fields are exposed: the uint SkillLevelID and the OverlapShips list of
 * BattleShip. Each method wrapper checks the argument count, fetches self from slot 1, and
 * forwards to the component any argument it reads, taken from slot 2.
 */
using System;
using LuaInterface;

public class DragSkillWrap
{
	static Type classType = typeof(DragSkill);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddSkillRoute", AddSkillRoute),
			new LuaMethod("ClearOverlapShips", ClearOverlapShips),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("New", _CreateDragSkill),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("SkillLevelID", get_SkillLevelID, set_SkillLevelID),
			new LuaField("OverlapShips", get_OverlapShips, set_OverlapShips),
		};

		// The parent type here is DragObject, the same type DragObjectWrap registers under the
		// name DragObject, so this library is tied to that one.
		LuaScriptMgr.RegisterLib(L, "DragSkill", typeof(DragSkill), regs, fields, typeof(DragObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDragSkill(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DragSkill class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// Accessors use the same guard as the other bindings. When slot 1 yields no DragSkill, a
		// table there reports an unknown member and anything else reports indexing nil.
		DragSkill obj = (DragSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillLevelID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SkillLevelID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OverlapShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragSkill obj = (DragSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverlapShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverlapShips on a nil value");
			}
		}

		// The list is pushed with PushObject, not Push.
		LuaScriptMgr.PushObject(L, obj.OverlapShips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillLevelID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragSkill obj = (DragSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillLevelID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillLevelID on a nil value");
			}
		}

		// SkillLevelID is a uint, so the Lua number is truncated toward zero: 2.5 stores 2.
		// Negative values have no matching uint value.
		obj.SkillLevelID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverlapShips(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragSkill obj = (DragSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverlapShips");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverlapShips on a nil value");
			}
		}

		// The list object in slot 3 replaces the component's reference outright; its items are not
		// added to the existing list.
		obj.OverlapShips = (System.Collections.Generic.List<BattleShip>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<BattleShip>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSkillRoute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragSkill obj = (DragSkill)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragSkill");
		// The route point is read as a Vector3 from slot 2.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.AddSkillRoute(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearOverlapShips(IntPtr L)
	{
		// Self is the only argument, so the expected count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DragSkill obj = (DragSkill)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragSkill");
		obj.ClearOverlapShips();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragSkill obj = (DragSkill)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragSkill");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragSkill obj = (DragSkill)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragSkill");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not UnityEngine.Object become null through the as cast, so two of them
		// compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
