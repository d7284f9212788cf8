/*
 * Exposes PortScene to Lua scripts through LuaInterface. Register gathers the method bindings and
 * the field getters and setters, then hands them to LuaScriptMgr.RegisterLib under the name
 * "PortScene", with ShipFormationEditorScene as the parent type. Each binding is a static callback
 * that reads self from stack index 1 and any other arguments from the Lua stack. It then calls
 * into the PortScene instance, pushes any result and returns how many values it pushed. Lua cannot
 * construct a PortScene, so scripts must receive an existing instance from C#.
 */
using System;
using LuaInterface;

public class PortSceneWrap {
	public PortSceneWrap() {}
	/// <summary>
	/// Cached so GetClassType can push the same System.Type without calling typeof on every call.
	/// </summary>
	private static System.Type classType = typeof(PortScene);

	public static void Register(IntPtr L) {
		// Each entry binds a Lua-visible name to a callback; "New" is bound to a callback that
		// only raises an error, and "__eq" gives wrapped instances value equality in Lua.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("SaveShipFormation", SaveShipFormation),
			new LuaMethod("UpdateShipFormation", UpdateShipFormation),
			new LuaMethod("IsOriginalShip", IsOriginalShip),
			new LuaMethod("UpdatePortInfo", UpdatePortInfo),
			new LuaMethod("AddPortShip", AddPortShip),
			new LuaMethod("DeletePortShip", DeletePortShip),
			new LuaMethod("New", _CreatePortScene),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry gives a field name, its getter and its setter; a null setter, as for
		// OtherShips and Ships, leaves the field without a Lua write path.
		LuaField[] fields = new LuaField[] {
			new LuaField("sceneMapID", get_sceneMapID, set_sceneMapID),
			new LuaField("_ships", get__ships, set__ships),
			new LuaField("CurPage", get_CurPage, set_CurPage),
			new LuaField("MaxPage", get_MaxPage, set_MaxPage),
			new LuaField("ShipType", get_ShipType, set_ShipType),
			new LuaField("OtherShips", get_OtherShips, null),
			new LuaField("Ships", get_Ships, null),
		};

		// Must run before any Lua code touches PortScene, or the names above are not defined in
		// that state.
		LuaScriptMgr.RegisterLib(L, "PortScene", typeof(PortScene), regs, fields, typeof(ShipFormationEditorScene));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePortScene(IntPtr L) {
		// luaL_error raises a Lua error and does not return, so a Lua call to PortScene.New always
		// fails.
		LuaDLL.luaL_error(L, "PortScene class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// One value, the System.Type, is pushed, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneMapID(IntPtr L) {
		// Self is at index 1; GetLuaObject yields null when that slot holds nothing that maps to a
		// C# object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			// The raw Lua type picks the message: a plain table means the name was looked up on a
			// table that wraps no PortScene, and anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name sceneMapID");
			} else {
				LuaDLL.luaL_error(L, "attempt to index sceneMapID on a nil value");
			}
		}

		// luaL_error never returns, so obj is non-null here; value-type fields use Push.
		LuaScriptMgr.Push(L, obj.sceneMapID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ships(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name _ships");
			} else {
				LuaDLL.luaL_error(L, "attempt to index _ships on a nil value");
			}
		}

		// Reference-type fields go through PushObject, so Lua gets a handle to the same list
		// rather than a converted table.
		LuaScriptMgr.PushObject(L, obj._ships);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurPage(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CurPage");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CurPage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CurPage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxPage(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MaxPage");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MaxPage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MaxPage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShipType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ShipType");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ShipType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ShipType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OtherShips(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name OtherShips");
			} else {
				LuaDLL.luaL_error(L, "attempt to index OtherShips on a nil value");
			}
		}

		// OtherShips has no setter binding, so Lua can read it but cannot assign it.
		LuaScriptMgr.PushObject(L, obj.OtherShips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ships(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Ships");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Ships on a nil value");
			}
		}

		// Ships is also read-only from Lua and is pushed as an object handle.
		LuaScriptMgr.PushObject(L, obj.Ships);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneMapID(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name sceneMapID");
			} else {
				LuaDLL.luaL_error(L, "attempt to index sceneMapID on a nil value");
			}
		}

		// Setters take the new value from index 3; GetNumber returns a double and the cast
		// truncates, so 12.7 is stored as 12.
		obj.sceneMapID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ships(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name _ships");
			} else {
				LuaDLL.luaL_error(L, "attempt to index _ships on a nil value");
			}
		}

		// GetNetObject converts index 3 to the list type, and the field is replaced with that list
		// as a whole rather than merged.
		obj._ships = (System.Collections.Generic.List<PBCommon.ship_other_info>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PBCommon.ship_other_info>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurPage(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CurPage");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CurPage on a nil value");
			}
		}

		// The cast truncates toward zero: 3.9 becomes 3 and -1.5 becomes -1.
		obj.CurPage = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxPage(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name MaxPage");
			} else {
				LuaDLL.luaL_error(L, "attempt to index MaxPage on a nil value");
			}
		}

		// MaxPage is stored without any check against CurPage.
		obj.MaxPage = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShipType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PortScene obj = (PortScene)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ShipType");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ShipType on a nil value");
			}
		}

		// ShipType is stored as a plain integer, truncated like the other numeric setters.
		obj.ShipType = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveShipFormation(IntPtr L) {
		// The call must supply exactly one argument, self, as in scene:SaveShipFormation().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Self is fetched at index 1 and cast to PortScene before the instance method runs.
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		obj.SaveShipFormation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateShipFormation(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		// Takes no arguments beyond self and pushes nothing, so it returns 0.
		obj.UpdateShipFormation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOriginalShip(IntPtr L) {
		// Two arguments are expected: self and the ship id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		// The id arrives as a Lua number and is truncated to uint before the lookup, so 5.9 is
		// checked as 5.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsOriginalShip(arg0);
		// The bool result is pushed as a single Lua boolean, matching the return of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePortInfo(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		// Index 2 must hold a port_ships_ack object, which GetNetObject converts to that type.
		PBGuild.port_ships_ack arg0 = (PBGuild.port_ships_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBGuild.port_ships_ack));
		obj.UpdatePortInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPortShip(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		// AddPortShip and DeletePortShip both take a ship_other_info from index 2 and pass it
		// straight to the instance.
		PBCommon.ship_other_info arg0 = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_other_info));
		obj.AddPortShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeletePortShip(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		PortScene obj = (PortScene)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PortScene");
		PBCommon.ship_other_info arg0 = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.ship_other_info));
		obj.DeletePortShip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts turn anything that is not a UnityEngine.Object into null rather than
		// throwing.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, so two nulls compare equal and a destroyed
		// object compares equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
