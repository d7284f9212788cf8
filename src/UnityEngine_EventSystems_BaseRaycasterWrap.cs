/// <summary>
/// Exposes UnityEngine.EventSystems.BaseRaycaster to Lua scripts. Register builds a table of
/// callable methods and a table of read-only properties, then hands both to
/// LuaScriptMgr.RegisterLib under the class's full name, with UIBehaviour given as the base type.
/// Each callback receives the Lua state pointer, reads its arguments from stack slots starting at 1
/// (the instance), pushes its results back and returns how many values it pushed. Register must run
/// before scripts use these names. Apart from the cached classType, the callbacks keep no state
/// between calls.
/// </summary>
public class UnityEngine_EventSystems_BaseRaycasterWrap {
	public UnityEngine_EventSystems_BaseRaycasterWrap() {
	}

	/// <summary>
	/// Cached Type object returned to Lua by GetClassType; no per-instance data is stored here.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.EventSystems.BaseRaycaster);

	public static void Register(nint L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Raycast", new LuaInterface.LuaCSFunction(Raycast)),
			new LuaMethod("ToString", new LuaInterface.LuaCSFunction(ToString)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_EventSystems_BaseRaycaster)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// Each property entry supplies a getter and a null setter, so scripts can read these
		// properties but have no setter to assign them.
		LuaField[] fields = new LuaField[]{
			new LuaField("eventCamera", new LuaInterface.LuaCSFunction(get_eventCamera), null),
			new LuaField("sortOrderPriority", new LuaInterface.LuaCSFunction(get_sortOrderPriority), null),
			new LuaField("renderOrderPriority", new LuaInterface.LuaCSFunction(get_renderOrderPriority), null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.BaseRaycaster", typeof(UnityEngine.EventSystems.BaseRaycaster), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityEngine_EventSystems_BaseRaycaster(nint L) {
		// Calling New from Lua raises a Lua error instead of creating an instance.
		LuaInterface.LuaDLL.luaL_error(L, "UnityEngine.EventSystems.BaseRaycaster class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_eventCamera(nint L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)o;
		// If slot 1 does not hold a BaseRaycaster, the error text depends on the Lua type found
		// there: a table gets the unknown-member message, and anything else, such as nil, gets the
		// nil-index message.
		if(obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if(types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name eventCamera");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.eventCamera);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sortOrderPriority(nint L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)o;
		if(obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if(types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.sortOrderPriority);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_renderOrderPriority(nint L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)o;
		if(obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if(types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.renderOrderPriority);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(nint L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		if(obj != null) {
			LuaScriptMgr.Push(L, obj.ToString());
		} else {
			// A null lookup yields this fixed label instead of an error, so converting a plain
			// table to a string still succeeds.
			LuaScriptMgr.Push(L, "Table: UnityEngine.EventSystems.BaseRaycaster");
		}
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Raycast(nint L) {
		// Exactly three stack values are expected: the raycaster, a PointerEventData and a List of
		// RaycastResult.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseRaycaster");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
		// Hits are appended to the list the script passed in, so nothing is pushed and 0 is
		// returned; the caller reads the results from its own list.
		obj.Raycast(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ToString(nint L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseRaycaster");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(nint L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are converted with as, so any value that is not a UnityEngine.Object
		// becomes null. The comparison then uses UnityEngine.Object's equality operator, for
		// example two plain Lua tables compare as null == null and give true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
