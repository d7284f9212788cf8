/*
 * Exposes the LuaBridge component to Lua as a library of C# callbacks. Each callback reads its
 * arguments from the Lua stack, calls into LuaBridge and pushes any result back. Register builds a
 * method table and a field table of getter/setter pairs and hands both to
 * LuaScriptMgr.RegisterLib, so it must run on a Lua state before scripts use LuaBridge. Every
 * callback returns how many values it pushed, following the Lua C function convention. Instance
 * members find their LuaBridge in stack slot 1, while Invoke calls the static LuaBridge.Invoke and
 * takes no instance.
 */
using System;
using LuaInterface;

public class LuaBridgeWrap
{
	/// <summary>
	/// The System.Type that GetClassType hands to Lua, computed once for the whole class.
	/// </summary>
	static Type classType = typeof(LuaBridge);

	public static void Register(IntPtr L)
	{
		// Pairs each Lua-visible name with its callback; "New" maps to a stub that only raises an
		// error, and "__eq" carries the name of Lua's equality metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("DelayCall", DelayCall),
			new LuaMethod("StopDelayCall", StopDelayCall),
			new LuaMethod("New", _CreateLuaBridge),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, so reading or assigning the field from Lua runs
		// these callbacks with the LuaBridge instance in slot 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("EnabledFixedUpdate", get_EnabledFixedUpdate, set_EnabledFixedUpdate),
			new LuaField("EnabledUpdate", get_EnabledUpdate, set_EnabledUpdate),
			new LuaField("EnabledUpdatePerSecond", get_EnabledUpdatePerSecond, set_EnabledUpdatePerSecond),
		};

		// Registers the library under the global name "LuaBridge" and gives MonoBehaviour as its
		// base type.
		LuaScriptMgr.RegisterLib(L, "LuaBridge", typeof(LuaBridge), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaBridge(IntPtr L)
	{
		// Lua cannot construct a LuaBridge through New; every call reports a Lua error.
		LuaDLL.luaL_error(L, "LuaBridge class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result: the cached System.Type of LuaBridge.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnabledFixedUpdate(IntPtr L)
	{
		// Slot 1 holds the value the field is read from; a nil there gives a null object and takes
		// the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			// A table in slot 1 is reported as an unknown member name, and any other value as
			// indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledFixedUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledFixedUpdate on a nil value");
			}
		}

		// Pushes the bool as a single Lua result, hence the return of 1.
		LuaScriptMgr.Push(L, obj.EnabledFixedUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnabledUpdate(IntPtr L)
	{
		// Uses the same slot-1 lookup and error reporting as get_EnabledFixedUpdate.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledUpdate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnabledUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnabledUpdatePerSecond(IntPtr L)
	{
		// Uses the same slot-1 lookup and error reporting as get_EnabledFixedUpdate.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledUpdatePerSecond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledUpdatePerSecond on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnabledUpdatePerSecond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnabledFixedUpdate(IntPtr L)
	{
		// The setters handle a null in slot 1 the same way the getters do.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledFixedUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledFixedUpdate on a nil value");
			}
		}

		// The assigned value sits in slot 3, because slot 1 is the object and slot 2 the field
		// name. The setter returns 0 because an assignment yields nothing to Lua.
		obj.EnabledFixedUpdate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnabledUpdate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledUpdate on a nil value");
			}
		}

		// Reads the new value from slot 3, as set_EnabledFixedUpdate does.
		obj.EnabledUpdate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnabledUpdatePerSecond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaBridge obj = (LuaBridge)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnabledUpdatePerSecond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnabledUpdatePerSecond on a nil value");
			}
		}

		// Reads the new value from slot 3, as set_EnabledFixedUpdate does.
		obj.EnabledUpdatePerSecond = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		// Dispatches purely on how many arguments Lua passed, from 1 to 11, to the
		// LuaBridge.Invoke overload of the same arity. For example, LuaBridge.Invoke("name", a, b)
		// gives a count of 3 and calls LuaBridge.Invoke(arg0, arg1, arg2).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// With a single argument, only the string in slot 1 is passed.
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			LuaBridge.Invoke(arg0);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Slots 2 onward are fetched as object with GetVarObject; only slot 1 is read as a
			// string.
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			LuaBridge.Invoke(arg0, arg1);
			return 0;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			LuaBridge.Invoke(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 4)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 5)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		else if (count == 6)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		else if (count == 7)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			object arg6 = LuaScriptMgr.GetVarObject(L, 7);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else if (count == 8)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			object arg6 = LuaScriptMgr.GetVarObject(L, 7);
			object arg7 = LuaScriptMgr.GetVarObject(L, 8);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		else if (count == 9)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			object arg6 = LuaScriptMgr.GetVarObject(L, 7);
			object arg7 = LuaScriptMgr.GetVarObject(L, 8);
			object arg8 = LuaScriptMgr.GetVarObject(L, 9);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		else if (count == 10)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			object arg6 = LuaScriptMgr.GetVarObject(L, 7);
			object arg7 = LuaScriptMgr.GetVarObject(L, 8);
			object arg8 = LuaScriptMgr.GetVarObject(L, 9);
			object arg9 = LuaScriptMgr.GetVarObject(L, 10);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
			return 0;
		}
		else if (count == 11)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			object arg2 = LuaScriptMgr.GetVarObject(L, 3);
			object arg3 = LuaScriptMgr.GetVarObject(L, 4);
			object arg4 = LuaScriptMgr.GetVarObject(L, 5);
			object arg5 = LuaScriptMgr.GetVarObject(L, 6);
			object arg6 = LuaScriptMgr.GetVarObject(L, 7);
			object arg7 = LuaScriptMgr.GetVarObject(L, 8);
			object arg8 = LuaScriptMgr.GetVarObject(L, 9);
			object arg9 = LuaScriptMgr.GetVarObject(L, 10);
			object arg10 = LuaScriptMgr.GetVarObject(L, 11);
			LuaBridge.Invoke(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
			return 0;
		}
		else
		{
			// Zero arguments, or more than eleven, end here with a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaBridge.Invoke");
		}

		// No path pushes anything back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelayCall(IntPtr L)
	{
		// Accepts two call shapes, chosen by argument count: (self, delay, callback) and (self,
		// delay, callback, Unity object). Any other count is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3)
		{
			// Slot 1 must be a LuaBridge instance, so Lua calls this with colon syntax, for
			// example bridge:DelayCall(1.5, f).
			LuaBridge obj = (LuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaBridge");
			// Narrows the Lua number to float for the delay.
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			LuaBridge.delayCallFunc arg1 = null;
			// Slot 3 may hold a Lua function or an existing delayCallFunc delegate; only a Lua
			// function needs wrapping.
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				// A value that is not a Lua function is fetched as a .NET delegate of type
				// delayCallFunc.
				arg1 = (LuaBridge.delayCallFunc)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaBridge.delayCallFunc));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				// The closure keeps the LuaFunction and, when LuaBridge fires it, calls it in
				// protected mode with zero arguments. The top value from BeginPCall must go to
				// both PCall and EndPCall, in that order.
				arg1 = () =>
				{
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				};
			}

			obj.DelayCall(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			LuaBridge obj = (LuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaBridge");
			float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
			LuaBridge.delayCallFunc arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (LuaBridge.delayCallFunc)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaBridge.delayCallFunc));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = () =>
				{
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				};
			}

			// The fourth slot must hold a UnityEngine.Object, which is passed on as the third
			// DelayCall argument; StopDelayCall takes an object of the same type.
			UnityEngine.Object arg2 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Object));
			obj.DelayCall(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaBridge.DelayCall");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopDelayCall(IntPtr L)
	{
		// Requires exactly self plus one Unity object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaBridge obj = (LuaBridge)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaBridge");
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		obj.StopDelayCall(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Uses UnityEngine.Object's == operator, which also treats a destroyed object as equal to
		// null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		// Pushes one boolean result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
