/*
 * Exposes UnityEngine.EventSystems.TouchInputModule to Lua through LuaInterface. Register builds a
 * table of static callbacks and one property accessor pair, then hands them to
 * LuaScriptMgr.RegisterLib under the type's full name. Each callback reads its arguments from the
 * Lua stack at L, calls the Unity object, pushes any result and returns the count of values it
 * pushed. Instance methods check the argument count and fetch self with GetUnityObjectSelf, while
 * the property accessors and the __tostring and __eq metamethods use GetLuaObject and handle a
 * missing object themselves.
 */
using LuaInterface;

public class UnityEngine_EventSystems_TouchInputModuleWrap
{
	public UnityEngine_EventSystems_TouchInputModuleWrap() { }

	/// <summary>
	/// Cached once so that GetClassType can push the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.EventSystems.TouchInputModule);

	public static void Register(System.IntPtr L)
	{
		// The string in each entry is the name Lua code uses; names beginning with a double
		// underscore are metamethods, not ordinary calls.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UpdateModule", new LuaInterface.LuaCSFunction(UpdateModule)),
			new LuaMethod("IsModuleSupported", new LuaInterface.LuaCSFunction(IsModuleSupported)),
			new LuaMethod("ShouldActivateModule", new LuaInterface.LuaCSFunction(ShouldActivateModule)),
			new LuaMethod("Process", new LuaInterface.LuaCSFunction(Process)),
			new LuaMethod("DeactivateModule", new LuaInterface.LuaCSFunction(DeactivateModule)),
			new LuaMethod("ToString", new LuaInterface.LuaCSFunction(ToString)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_EventSystems_TouchInputModule)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// forceModuleActive is exposed as a field, so reads go to the getter and assignments go to
		// the setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("forceModuleActive", new LuaInterface.LuaCSFunction(get_forceModuleActive), new LuaInterface.LuaCSFunction(set_forceModuleActive)),
		};

		// The last argument names PointerInputModule as the parent type of the registered library.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.TouchInputModule", typeof(UnityEngine.EventSystems.TouchInputModule), regs, fields, typeof(UnityEngine.EventSystems.PointerInputModule));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_EventSystems_TouchInputModule(System.IntPtr L)
	{
		// New cannot create an instance from Lua: every call ends in this Lua error.
		LuaDLL.luaL_error(L, "UnityEngine.EventSystems.TouchInputModule class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// Returns 1 because exactly one value, the Type, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_forceModuleActive(System.IntPtr L)
	{
		// Stack index 1 holds the receiver.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)o;

		if (obj == null)
		{
			// The error text depends on what index 1 holds: a table with no backing object reports
			// an unknown member, and any other value reports indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forceModuleActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forceModuleActive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.forceModuleActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_forceModuleActive(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name forceModuleActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index forceModuleActive on a nil value");
			}
		}

		// Assignment passes the receiver at index 1 and the new value at index 3, which is read as
		// a boolean; nothing is pushed, so 0 is returned.
		obj.forceModuleActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		// With no backing object, for example when the registered class table itself is printed, a
		// fixed label is pushed instead of calling ToString.
		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			LuaScriptMgr.Push(L, "Table: UnityEngine.EventSystems.TouchInputModule");
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateModule(System.IntPtr L)
	{
		// Exactly one argument, the receiver, is accepted; the same check guards the other
		// instance wrappers below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		obj.UpdateModule();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsModuleSupported(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		bool o = obj.IsModuleSupported();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShouldActivateModule(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		bool o = obj.ShouldActivateModule();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Process(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		// Process returns nothing, so no value is pushed and the wrapper returns 0.
		obj.Process();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeactivateModule(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		obj.DeactivateModule();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.TouchInputModule obj = (UnityEngine.EventSystems.TouchInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.TouchInputModule");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null. The comparison
		// therefore uses UnityEngine.Object's equality operator, so two non-Unity values both
		// become null and compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
