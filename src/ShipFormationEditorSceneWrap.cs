/*
 * Exposes ShipFormationEditorScene to Lua. Register lists the method callbacks and two fields,
 * then passes them to LuaScriptMgr.RegisterLib with BattleScene as the final type argument. Each
 * callback checks the argument count, takes the scene from slot 1, converts the remaining slots to
 * C# values, calls the scene member and pushes its result if there is one. AddShip and
 * RemoveAllShip choose between overloads by argument count and types. The scene reaches scripts
 * from C#, since New cannot build one.
 */
using System;
using LuaInterface;

public class ShipFormationEditorSceneWrap
{
	/// <summary>
	/// GetClassType pushes this value, which gives scripts the System.Type rather than an instance.
	/// </summary>
	static Type classType = typeof(ShipFormationEditorScene);

	public static void Register(IntPtr L)
	{
		// The On_ entries take a Gesture for touch, tap, long-tap and swipe events and return the
		// scene's bool result to the script.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RemoveShip", RemoveShip),
			new LuaMethod("UpdateUIShip", UpdateUIShip),
			new LuaMethod("CloseUnitPanel", CloseUnitPanel),
			new LuaMethod("AddBattleShip", AddBattleShip),
			new LuaMethod("AddAirCraftCarrier", AddAirCraftCarrier),
			new LuaMethod("AddShip", AddShip),
			new LuaMethod("AddOtherShip", AddOtherShip),
			new LuaMethod("IsInFmt", IsInFmt),
			new LuaMethod("OnDragUnit", OnDragUnit),
			new LuaMethod("IsChangeCurFmt", IsChangeCurFmt),
			new LuaMethod("onDragUnitEnd", onDragUnitEnd),
			new LuaMethod("RemoveAllShip", RemoveAllShip),
			new LuaMethod("OnLongTapScene", OnLongTapScene),
			new LuaMethod("OnSelectShip", OnSelectShip),
			new LuaMethod("On_TouchStart", On_TouchStart),
			new LuaMethod("On_SimpleTap", On_SimpleTap),
			new LuaMethod("On_LongTapStart", On_LongTapStart),
			new LuaMethod("On_SwipeStart", On_SwipeStart),
			new LuaMethod("On_Swipe", On_Swipe),
			new LuaMethod("On_SwipeEnd", On_SwipeEnd),
			new LuaMethod("On_LongTapEnd", On_LongTapEnd),
			new LuaMethod("New", _CreateShipFormationEditorScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// ShipFormation is given a getter and a null setter, so only reading it is wired up;
		// EnableEditor has both accessors.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("EnableEditor", get_EnableEditor, set_EnableEditor),
			new LuaField("ShipFormation", get_ShipFormation, null),
		};

		LuaScriptMgr.RegisterLib(L, "ShipFormationEditorScene", typeof(ShipFormationEditorScene), regs, fields, typeof(BattleScene));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShipFormationEditorScene(IntPtr L)
	{
		// "New" only raises a Lua error and pushes nothing.
		LuaDLL.luaL_error(L, "ShipFormationEditorScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnableEditor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)o;

		// For a null object, the error text depends on the Lua type in slot 1: a table is reported
		// as an unknown member name, and any other value as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnableEditor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnableEditor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnableEditor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipFormation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShipFormation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShipFormation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ShipFormation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnableEditor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnableEditor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnableEditor on a nil value");
			}
		}

		// The new value is in slot 3 and is read as a bool by GetBoolean; slot 2 is not read, and
		// the setter returns 0 because it pushes nothing.
		obj.EnableEditor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveShip(IntPtr L)
	{
		// Two arguments are expected: the scene in slot 1 and the ship in slot 2, fetched as a
		// Unity object of type BattleShip.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.RemoveShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUIShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		obj.UpdateUIShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseUnitPanel(IntPtr L)
	{
		// Only the scene itself is passed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		obj.CloseUnitPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBattleShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// Protobuf messages such as ship_info are fetched with GetNetObject as plain .NET objects,
		// unlike BattleShip, which is a Unity object. The ship that the scene creates is pushed
		// back as the single result.
		PBCommon.ship_info arg0 = (PBCommon.ship_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_info));
		BattleShip o = obj.AddBattleShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAirCraftCarrier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		PBCommon.airship_info arg0 = (PBCommon.airship_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.airship_info));
		// The same pattern applies to an airship_info, and the AircraftCarrier the scene returns
		// is pushed back.
		AircraftCarrier o = obj.AddAirCraftCarrier(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddShip(IntPtr L)
	{
		// Both overloads take two arguments, so the type in slot 2 decides which one runs.
		int count = LuaDLL.lua_gettop(L);

		// The uint branch is tried first: a Lua number in slot 2 selects AddShip(uint), read with
		// lua_tonumber and cast, so 12.0 becomes id 12.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ShipFormationEditorScene), typeof(uint)))
		{
			ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
			uint arg0 = (uint)LuaDLL.lua_tonumber(L, 2);
			bool o = obj.AddShip(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ShipFormationEditorScene), typeof(PBCommon.ship_info)))
		{
			ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
			// CheckTypes has already matched slot 2 as a ship_info, so a direct cast of
			// GetLuaObject follows.
			PBCommon.ship_info arg0 = (PBCommon.ship_info)LuaScriptMgr.GetLuaObject(L, 2);
			bool o = obj.AddShip(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other shape, such as one or three arguments, raises a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: ShipFormationEditorScene.AddShip");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOtherShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// A ship_other_info message goes to AddOtherShip, a separate entry point from either
		// AddShip overload.
		PBCommon.ship_other_info arg0 = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_other_info));
		bool o = obj.AddOtherShip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInFmt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// The id is read through GetNumber and cast to uint, so a fractional value such as 3.9
		// truncates to 3.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsInFmt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDragUnit(IntPtr L)
	{
		// Three arguments are expected: the scene, the dragged BattleShip, and a Vector3 position
		// from slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		bool o = obj.OnDragUnit(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChangeCurFmt(IntPtr L)
	{
		// Only the scene is passed, and the bool result comes back as the single value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		bool o = obj.IsChangeCurFmt();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onDragUnitEnd(IntPtr L)
	{
		// The Lua key is the lower-case onDragUnitEnd, the same spelling as the scene member, so
		// scripts call it by that name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		BattleShip arg0 = (BattleShip)LuaScriptMgr.GetUnityObject(L, 2, typeof(BattleShip));
		bool o = obj.onDragUnitEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllShip(IntPtr L)
	{
		// Dispatch goes by argument count alone: one argument calls RemoveAllShip(), and two read
		// slot 2 with GetBoolean and call RemoveAllShip(bool).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
			obj.RemoveAllShip();
			return 0;
		}
		else if (count == 2)
		{
			ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.RemoveAllShip(arg0);
			return 0;
		}
		else
		{
			// Zero arguments, or three or more, raise a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: ShipFormationEditorScene.RemoveAllShip");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLongTapScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// Gesture is fetched with GetNetObject as a plain .NET object, and the scene's bool result
		// is the one value returned to Lua.
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.OnLongTapScene(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSelectShip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// The ship id arrives as a Lua number and is truncated to uint; nothing is pushed, so the
		// callback returns 0.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.OnSelectShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_TouchStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		// Every On_ gesture callback has the same shape: two arguments, the scene and a Gesture,
		// and one bool pushed back.
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_TouchStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SimpleTap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SimpleTap(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_LongTapStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_LongTapStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SwipeStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SwipeStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_Swipe(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_Swipe(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SwipeEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SwipeEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_LongTapEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ShipFormationEditorScene obj = (ShipFormationEditorScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShipFormationEditorScene");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_LongTapEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-Unity argument becomes null through the as cast, and Unity's overloaded == counts
		// a destroyed object as null, so such values compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
