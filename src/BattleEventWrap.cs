/*
 * Binds BattleEvent to Lua. Register builds a method table and a field table and hands both to
 * RegisterLib under the name BattleEvent, with object as base type. Reset, Serialize, Deserialize
 * and SetData take the event itself as the first argument. TransformToPath, InitPathTable and the
 * pathDic and paths fields go straight to static members, so they read and change state shared by
 * every BattleEvent. Only the type field is stored per instance.
 */
using System;
using LuaInterface;

public class BattleEventWrap
{
	static Type classType = typeof(BattleEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("TransformToPath", TransformToPath),
			new LuaMethod("InitPathTable", InitPathTable),
			new LuaMethod("Reset", Reset),
			new LuaMethod("Serialize", Serialize),
			new LuaMethod("Deserialize", Deserialize),
			new LuaMethod("SetData", SetData),
			new LuaMethod("New", _CreateBattleEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("pathDic", get_pathDic, set_pathDic),
			new LuaField("paths", get_paths, set_paths),
			new LuaField("type", get_type, set_type),
		};

		LuaScriptMgr.RegisterLib(L, "BattleEvent", typeof(BattleEvent), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleEvent(IntPtr L)
	{
		// New accepts no arguments: a count other than zero raises the "invalid arguments" error
		// and the function reports 0 results.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			BattleEvent obj = new BattleEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: BattleEvent.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pathDic(IntPtr L)
	{
		// pathDic and paths are static, so their getters ignore whatever object Lua indexed and
		// always return the one shared collection.
		LuaScriptMgr.PushObject(L, BattleEvent.pathDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paths(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, BattleEvent.paths);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		// Instance getters receive the object at stack index 1. If that value is non-null but not
		// a BattleEvent, the cast below throws.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEvent obj = (BattleEvent)o;

		// A null object gets a Lua error whose text depends on what sat at index 1: a plain Lua
		// table means the name was looked up on a table, while anything else, typically nil, is
		// reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pathDic(IntPtr L)
	{
		// Setters read the new value from index 3, the value argument of a property assignment
		// (object, key, value). This replaces the shared dictionary reference for all events
		// rather than editing its contents.
		BattleEvent.pathDic = (System.Collections.Generic.Dictionary<UnityEngine.Transform, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<UnityEngine.Transform, int>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paths(IntPtr L)
	{
		BattleEvent.paths = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<string>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleEvent obj = (BattleEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The new value is read as a BattleEventType, the same type the BattleEventTypeWrap
		// getters push.
		obj.type = (BattleEventType)LuaScriptMgr.GetNetObject(L, 3, typeof(BattleEventType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformToPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		// TransformToPath is static, so the single argument checked by CheckArgsCount is the
		// Transform itself, with no self. Its int result is pushed back as the one return value.
		int o = BattleEvent.TransformToPath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitPathTable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.List<string>));
		BattleEvent.InitPathTable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Instance methods expect the event at index 1, as Lua's colon call ev:Reset() supplies
		// it, so CheckArgsCount counts self: 1 here, and 2 for Deserialize and SetData.
		BattleEvent obj = (BattleEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "BattleEvent");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Serialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleEvent obj = (BattleEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "BattleEvent");
		byte[] o = obj.Serialize();
		// The byte[] result goes back to Lua through PushArray. Deserialize reads its bytes from
		// argument 2 as a numeric array with GetArrayNumber<byte>.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Deserialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEvent obj = (BattleEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "BattleEvent");
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.Deserialize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleEvent obj = (BattleEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "BattleEvent");
		// GetVarObject accepts any Lua value, so it is BattleEvent.SetData that decides which
		// kinds of argument it handles.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}
}
