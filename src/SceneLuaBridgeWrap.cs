/*
 * Exposes SceneLuaBridge to Lua: Register builds a method table and a field table and passes them
 * to LuaScriptMgr.RegisterLib under the name "SceneLuaBridge", with LuaBridge as the base type.
 * Each callback reads its arguments from the Lua stack at L, calls into the C# object, pushes any
 * result and returns the number of values it pushed. Reads and writes of the Scene property go
 * through get_Scene and set_Scene. Invoke picks an overload by argument count, __eq compares the
 * two sides as Unity objects, and New only raises an error.
 */
using System;
using LuaInterface;

public class SceneLuaBridgeWrap {
	/// <summary>
	/// Cached Type handed back to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(SceneLuaBridge);

	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("New", _CreateSceneLuaBridge),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]{
			new LuaField("Scene", get_Scene, set_Scene),
		};

		// The last argument names LuaBridge as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "SceneLuaBridge", typeof(SceneLuaBridge), regs, fields, typeof(LuaBridge));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneLuaBridge(IntPtr L) {
		// New is registered only so that a Lua call to it reports that the class has no
		// constructor.
		LuaDLL.luaL_error(L, "SceneLuaBridge class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Scene(IntPtr L) {
        // Index 1 is the object being indexed. The null branch tells two cases apart: a table
        // there means Lua asked a plain table for a member it lacks, and anything else is reported
        // as indexing nil.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLuaBridge obj = (SceneLuaBridge)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Scene");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Scene on a nil value");
			}
		}

		// Pushes the current Scene as the single return value.
		LuaScriptMgr.Push(L, obj.Scene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Scene(IntPtr L) {
        // Same self check as get_Scene, so both accessors report the same errors.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneLuaBridge obj = (SceneLuaBridge)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Scene");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Scene on a nil value");
			}
		}

		// Index 2 holds the field name, so the new value sits at index 3 and is fetched as a
		// SceneBase.
		obj.Scene = (SceneBase)LuaScriptMgr.GetUnityObject(L, 3, typeof(SceneBase));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L) {
		// The count includes self at index 1 and the method name at index 2, so 2 means no extra
		// arguments and 10 means eight. For example, bridge:Invoke("Foo", 1, 2) gives a count of 4
		// and calls obj.Invoke("Foo", arg1, arg2).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			// Each branch reads self, then the name as a string, then every later slot as an
			// untyped object in stack order.
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.Invoke(arg0);
			return 0;
		}
		else if (count == 3) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			obj.Invoke(arg0, arg1);
			return 0;
		}
		else if (count == 4) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			obj.Invoke(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			obj.Invoke(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 6) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			System.Object arg4 = LuaScriptMgr.GetVarObject(L, 6);
			obj.Invoke(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		else if (count == 7) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			System.Object arg4 = LuaScriptMgr.GetVarObject(L, 6);
			System.Object arg5 = LuaScriptMgr.GetVarObject(L, 7);
			obj.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		else if (count == 8) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			System.Object arg4 = LuaScriptMgr.GetVarObject(L, 6);
			System.Object arg5 = LuaScriptMgr.GetVarObject(L, 7);
			System.Object arg6 = LuaScriptMgr.GetVarObject(L, 8);
			obj.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else if (count == 9) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			System.Object arg4 = LuaScriptMgr.GetVarObject(L, 6);
			System.Object arg5 = LuaScriptMgr.GetVarObject(L, 7);
			System.Object arg6 = LuaScriptMgr.GetVarObject(L, 8);
			System.Object arg7 = LuaScriptMgr.GetVarObject(L, 9);
			obj.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		else if (count == 10) {
			SceneLuaBridge obj = (SceneLuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneLuaBridge");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
			System.Object arg2 = LuaScriptMgr.GetVarObject(L, 4);
			System.Object arg3 = LuaScriptMgr.GetVarObject(L, 5);
			System.Object arg4 = LuaScriptMgr.GetVarObject(L, 6);
			System.Object arg5 = LuaScriptMgr.GetVarObject(L, 7);
			System.Object arg6 = LuaScriptMgr.GetVarObject(L, 8);
			System.Object arg7 = LuaScriptMgr.GetVarObject(L, 9);
			System.Object arg8 = LuaScriptMgr.GetVarObject(L, 10);
			obj.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}

		// Reached when the count is below 2 or above 10, since no branch covers those cases.
		LuaDLL.luaL_error(L, "invalid arguments to method: SceneLuaBridge.Invoke");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		// Exactly two operands are required. Each is cast with as, so any value that is not a
		// UnityEngine.Object becomes null. Two such values therefore compare equal and push true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses the equality operator of UnityEngine.Object rather than plain reference equality.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
