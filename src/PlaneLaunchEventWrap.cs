/*
 * Binds PlaneLaunchEvent to Lua. Register builds one table of method callbacks and one of field
 * getter/setter pairs, then registers both under "PlaneLaunchEvent" alongside typeof(BattleEvent).
 * Every field callback takes the receiving instance from stack slot 1, and every setter reads the
 * new value from slot 3. When slot 1 holds no wrapped object, getters and setters raise a Lua
 * error whose message depends on whether that slot is a table. Method wrappers check the argument
 * count and fetch self by type name before calling the matching PlaneLaunchEvent instance method.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PlaneLaunchEventWrap
{
	/// <summary>
	/// Cached Type returned to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(PlaneLaunchEvent);

	public static void Register(IntPtr L)
	{
		// Lua-visible method names. "New" is bound to _CreatePlaneLaunchEvent rather than to a
		// same-named C# method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetData", SetData),
			new LuaMethod("Reset", Reset),
			new LuaMethod("Serialize", Serialize),
			new LuaMethod("Deserialize", Deserialize),
			new LuaMethod("New", _CreatePlaneLaunchEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		// target_pos and ship are registered with a null setter, so only their getters are bound
		// from this class.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("teamid", get_teamid, set_teamid),
			new LuaField("count", get_count, set_count),
			new LuaField("levelid", get_levelid, set_levelid),
			new LuaField("start_pos", get_start_pos, set_start_pos),
			new LuaField("rotate", get_rotate, set_rotate),
			new LuaField("shipid", get_shipid, set_shipid),
			new LuaField("target_pos", get_target_pos, null),
			new LuaField("ship", get_ship, null),
			new LuaField("dir", get_dir, set_dir),
		};

		// BattleEvent is passed as the final type argument, next to PlaneLaunchEvent's own type
		// and tables.
		LuaScriptMgr.RegisterLib(L, "PlaneLaunchEvent", typeof(PlaneLaunchEvent), regs, fields, typeof(BattleEvent));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlaneLaunchEvent(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed. Only the zero-argument form builds
		// an object, so New(1) ends in a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			PlaneLaunchEvent obj = new PlaneLaunchEvent();
			// PushObject hands the new instance to Lua as a wrapped object, and the returned 1
			// tells Lua there is one result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: PlaneLaunchEvent.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached PlaneLaunchEvent Type, letting scripts compare or pass the C# type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamid(IntPtr L)
	{
		// Slot 1 is the object being indexed. A null here leads into the error branches below
		// instead of a field read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// A table in slot 1 is reported as an unknown member. Any other non-object value is
			// reported as indexing nil.
			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name teamid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index teamid on a nil value");
			}
		}

		// The field value is pushed as the single return value.
		LuaScriptMgr.Push(L, obj.teamid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name count");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name levelid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index levelid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.levelid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_start_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name start_pos");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index start_pos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.start_pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name rotate");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index rotate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shipid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shipid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name target_pos");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index target_pos on a nil value");
			}
		}

		// target_pos goes through PushObject rather than the Push overloads used by the other
		// getters.
		LuaScriptMgr.PushObject(L, obj.target_pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ship(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ship");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ship on a nil value");
			}
		}

		// ship is pushed with Push, the same as the value fields.
		LuaScriptMgr.Push(L, obj.ship);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name dir");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index dir on a nil value");
			}
		}

		// dir is pushed with the Push overload chosen for its AttackDirction type.
		LuaScriptMgr.Push(L, obj.dir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name teamid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index teamid on a nil value");
			}
		}

		// Slot 3 holds the assigned value. GetNumber's result is truncated by the int cast, so 3.9
		// stores 3.
		obj.teamid = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters push nothing, so they return 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name count");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index count on a nil value");
			}
		}

		// count is stored as uint, unlike teamid, which is an int.
		obj.count = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_levelid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name levelid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index levelid on a nil value");
			}
		}

		// levelid takes the same uint conversion from slot 3.
		obj.levelid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_start_pos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name start_pos");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index start_pos on a nil value");
			}
		}

		// GetVector3 reads slot 3 as a Vector3 for the start position.
		obj.start_pos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name rotate");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index rotate on a nil value");
			}
		}

		// rotate is read as a Vector3 as well, not as a quaternion.
		obj.rotate = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shipid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name shipid");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index shipid on a nil value");
			}
		}

		// shipid is converted to uint in the same way as levelid.
		obj.shipid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dir(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name dir");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index dir on a nil value");
			}
		}

		// dir is fetched as a wrapped AttackDirction object rather than a number, so scripts must
		// assign the enum value itself.
		obj.dir = (AttackDirction)LuaScriptMgr.GetNetObject(L, 3, typeof(AttackDirction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		// Two stack slots are required: the receiver plus the single data argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the receiver from slot 1, using the type name given here.
		PlaneLaunchEvent obj = (PlaneLaunchEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "PlaneLaunchEvent");
		// GetVarObject accepts any Lua value and passes it to SetData as a plain object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		// Only the receiver is expected; any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "PlaneLaunchEvent");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Serialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "PlaneLaunchEvent");
		// Serialize's byte array goes back to Lua through PushArray as the single result.
		byte[] o = obj.Serialize();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Deserialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneLaunchEvent obj = (PlaneLaunchEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "PlaneLaunchEvent");
		// Slot 2 is read as an array of numbers converted to bytes before Deserialize receives it.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.Deserialize(arg0);
		return 0;
	}
}
