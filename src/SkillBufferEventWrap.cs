/*
 * Exposes SkillBufferEvent to Lua. Register builds tables of method and field callbacks and passes
 * them to LuaScriptMgr.RegisterLib under the name SkillBufferEvent, with BattleEvent named as the
 * base type. Each callback takes the Lua state pointer, reads its arguments from the Lua stack by
 * slot, acts on the C# object and returns how many results it pushed. Field getters and setters
 * find the instance in slot 1 and raise a Lua error when none is found; setters read the new value
 * from slot 3. Method wrappers first check for an exact argument count, then forward to the
 * matching SkillBufferEvent method.
 */
using System;
using LuaInterface;
using UnityEngine;


public class SkillBufferEventWrap
{
	/// <summary>
	/// Holds no state, since every other member of this class is static.
	/// </summary>
	public SkillBufferEventWrap()
	{
	}
	/// <summary>
	/// Computed once, so each GetClassType call pushes the same Type object.
	/// </summary>
	private static Type classType = typeof(SkillBufferEvent);
	public static void Register(IntPtr L)
	{
		// Lua-visible names on the left map to the static callbacks below; "New" maps to the
		// constructor wrapper rather than to a method of that name.
		LuaMethod[] reg = new LuaMethod[]{
			new LuaMethod("Reset", Reset),
			new LuaMethod("SetData", SetData),
			new LuaMethod("Serialize", Serialize),
			new LuaMethod("Deserialize", Deserialize),
			new LuaMethod("New", _CreateSkillBufferEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter, so every listed field is both readable and
		// writable from Lua.
		LuaField[] field = new LuaField[]{
			new LuaField("strEffect", get_strEffect, set_strEffect),
			new LuaField("bufferType", get_bufferType, set_bufferType),
			new LuaField("skillid", get_skillid, set_skillid),
			new LuaField("bufferid", get_bufferid, set_bufferid),
			new LuaField("bufferPos", get_bufferPos, set_bufferPos),
			new LuaField("unitid", get_unitid, set_unitid),
			new LuaField("unit", get_unit, set_unit),
		};

		// Both tables are handed over together, and BattleEvent is given as the base type of the
		// registered class.
		LuaScriptMgr.RegisterLib(L, "SkillBufferEvent", typeof(SkillBufferEvent), reg, field, typeof(BattleEvent));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSkillBufferEvent(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed; New accepts none, so
		// SkillBufferEvent.New() builds an object and SkillBufferEvent.New(1) raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			SkillBufferEvent obj = new SkillBufferEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error instead of returning to this code, so the return 0
			// below is normally not reached.
			LuaDLL.luaL_error(L, "invalid arguments to method: SkillBufferEvent.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result: the cached Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strEffect(IntPtr L)
	{
		// Slot 1 holds the instance whose field is being read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		// A null here means slot 1 gave no C# object: a plain Lua table gets the unknown-member
		// message, anything else, such as nil, gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strEffect on a nil value");
			}
		}

		// Pushes the string as the single result.
		LuaScriptMgr.Push(L, obj.strEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bufferType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferType on a nil value");
			}
		}

		// The enum value is boxed as Enum for the push.
		LuaScriptMgr.Push(L, (Enum)obj.bufferType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillid on a nil value");
			}
		}

		// Pushed as a Lua number; bufferid and unitid below follow the same pattern.
		LuaScriptMgr.Push(L, obj.skillid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bufferid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bufferid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bufferPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferPos on a nil value");
			}
		}

		// Pushes the Vector3 as one value.
		LuaScriptMgr.Push(L, obj.bufferPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.unitid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unit on a nil value");
			}
		}

		// Cast to UnityEngine.Object for the push; set_unit reads it back with GetUnityObject as a
		// DamageUnit.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.unit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_strEffect(IntPtr L)
	{
		// Setters repeat the getters' instance lookup and error split; only the write differs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strEffect on a nil value");
			}
		}

		// The new value comes from slot 3; slot 2 is not read.
		obj.strEffect = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bufferType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferType on a nil value");
			}
		}

		// GetNetObject is asked for a HitEffectType, and the boxed result is unboxed into the
		// field.
		obj.bufferType = (HitEffectType)LuaScriptMgr.GetNetObject(L, 3, typeof(HitEffectType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillid on a nil value");
			}
		}

		// The cast to uint drops any fraction, so a Lua value of 12.7 is stored as 12.
		obj.skillid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bufferid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferid on a nil value");
			}
		}

		// Same conversion as skillid: the value from slot 3 is cast to uint.
		obj.bufferid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bufferPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bufferPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bufferPos on a nil value");
			}
		}

		// Reads a Vector3 from slot 3.
		obj.bufferPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unitid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitid on a nil value");
			}
		}

		// Same conversion as skillid and bufferid.
		obj.unitid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unit on a nil value");
			}
		}

		// Reads a Unity object of type DamageUnit from slot 3.
		obj.unit = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		// Exactly one argument is allowed, the instance itself, as in obj:Reset().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf takes the instance from slot 1 and is given the type name along with
		// it.
		SkillBufferEvent obj = (SkillBufferEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "SkillBufferEvent");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		// Two arguments: the instance and the data value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SkillBufferEvent obj = (SkillBufferEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "SkillBufferEvent");
		// Slot 2 is read as a plain object, so SetData receives whatever C# value the Lua argument
		// converts to.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Serialize(IntPtr L)
	{
		// Only the instance is allowed; Serialize takes no extra argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SkillBufferEvent obj = (SkillBufferEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "SkillBufferEvent");
		// The byte array returned by Serialize is pushed as one array result.
		Byte[] o = obj.Serialize();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Deserialize(IntPtr L)
	{
		// Two arguments: the instance and the byte data.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SkillBufferEvent obj = (SkillBufferEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "SkillBufferEvent");
		// Slot 2 is read as an array of numbers converted to bytes and handed to Deserialize;
		// nothing is returned to Lua.
		Byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.Deserialize(arg0);
		return 0;
	}
}
