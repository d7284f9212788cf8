/*
 * Exposes System.Delegate to Lua as the library "System.Delegate". Register passes a table of
 * static callbacks and two read-only properties to LuaScriptMgr.RegisterLib. Each callback reads
 * its arguments from the Lua stack at L, calls the matching .NET Delegate member, pushes any
 * result and returns how many values it pushed. Instance members expect the delegate itself at
 * stack index 1, as a Lua colon call supplies it. Overloaded .NET methods share one Lua name and
 * are told apart at run time by argument count and, where counts collide, by argument types.
 */
using System;
using LuaInterface;

public class DelegateWrap
{
	/// <summary>
	/// The Type that GetClassType hands back to Lua; it is set once, when the class is first used.
	/// </summary>
	static Type classType = typeof(System.Delegate);

	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to a callback, so a script calling
		// System.Delegate.Remove(a, b) reaches the Remove method below. "New" maps to a callback
		// that only raises an error, since Delegate is abstract and cannot be constructed.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreateDelegate", CreateDelegate),
			new LuaMethod("DynamicInvoke", DynamicInvoke),
			new LuaMethod("Clone", Clone),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("GetObjectData", GetObjectData),
			new LuaMethod("GetInvocationList", GetInvocationList),
			new LuaMethod("Combine", Combine),
			new LuaMethod("Remove", Remove),
			new LuaMethod("RemoveAll", RemoveAll),
			new LuaMethod("New", _CreateSystem_Delegate),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Both properties get a getter and a null setter, so Lua can read them but not assign
		// them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Method", get_Method, null),
			new LuaField("Target", get_Target, null),
		};

		// The last argument registers object as the base type of the library.
		LuaScriptMgr.RegisterLib(L, "System.Delegate", typeof(System.Delegate), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_Delegate(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return to this method, so the return below is
		// not reached in practice.
		LuaDLL.luaL_error(L, "System.Delegate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object itself, so Lua code can pass it where a System.Type argument is
		// expected, such as the first argument of CreateDelegate.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Method(IntPtr L)
	{
		// Index 1 holds the receiver. The cast throws for a non-null value that is not a Delegate,
		// and lets null through to the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Delegate obj = (System.Delegate)o;

		if (obj == null)
		{
			// The error text depends on whether index 1 holds a table or nil or some other value,
			// so the message says either that the member is missing or that the receiver is nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Method");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Method on a nil value");
			}
		}

		// Reached only with a non-null delegate, because luaL_error does not return. Method is the
		// reflected MethodInfo the delegate calls.
		LuaScriptMgr.PushObject(L, obj.Method);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Delegate obj = (System.Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
			}
		}

		// Target is null for a delegate over a static method and may otherwise be of any type, and
		// PushVarObject takes such a plain object.
		LuaScriptMgr.PushVarObject(L, obj.Target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDelegate(IntPtr L)
	{
		// lua_gettop gives the argument count, and the branches below pick a .NET overload from
		// it. Branches are tried in order, and the first one whose type list accepts the arguments
		// wins. For example, a call with (Type, Type, "Name") is checked against (Type, Type,
		// string) before (Type, object, string).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// With two arguments no type check is made here. The second argument is taken as a
			// MethodInfo, which gives a delegate over a static method.
			System.Type arg0 = LuaScriptMgr.GetTypeObject(L, 1);
			System.Reflection.MethodInfo arg1 = (System.Reflection.MethodInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Reflection.MethodInfo));
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(System.Reflection.MethodInfo), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			System.Reflection.MethodInfo arg1 = (System.Reflection.MethodInfo)LuaScriptMgr.GetLuaObject(L, 2);
			// lua_toboolean follows Lua truth rules, so only nil and false read as false. In this
			// overload the flag is throwOnBindFailure.
			bool arg2 = LuaDLL.lua_toboolean(L, 3);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(System.Type), typeof(string)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetLuaObject(L, 2);
			// Binds the static method that the string names on the type given as the second
			// argument.
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object), typeof(System.Reflection.MethodInfo)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			// GetVarObject accepts a value of any type as the instance the delegate is bound to.
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			System.Reflection.MethodInfo arg2 = (System.Reflection.MethodInfo)LuaScriptMgr.GetLuaObject(L, 3);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object), typeof(string)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(System.Type), typeof(string), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetLuaObject(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			// Here the flag is ignoreCase, used when looking up the method by name.
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object), typeof(System.Reflection.MethodInfo), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			System.Reflection.MethodInfo arg2 = (System.Reflection.MethodInfo)LuaScriptMgr.GetLuaObject(L, 3);
			// Here the flag is throwOnBindFailure, as in the three-argument MethodInfo form.
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object), typeof(string), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(System.Type), typeof(string), typeof(bool), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetLuaObject(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			// With five arguments the two flags are ignoreCase, then throwOnBindFailure.
			bool arg4 = LuaDLL.lua_toboolean(L, 5);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Type), typeof(object), typeof(string), typeof(bool), typeof(bool)))
		{
			System.Type arg0 = (System.Type)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			bool arg4 = LuaDLL.lua_toboolean(L, 5);
			System.Delegate o = System.Delegate.CreateDelegate(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached for any count other than 2 to 5, or for a count of 3 to 5 whose types match
			// none of the lists.
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Delegate.CreateDelegate");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DynamicInvoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// CheckArgsCount counts the receiver, so two values means the delegate plus one Lua array
		// of call arguments.
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		object[] arg0 = LuaScriptMgr.GetArrayObject<object>(L, 2);
		// The .NET arguments are taken from that array in order. A delegate that returns void
		// yields null here.
		object o = obj.DynamicInvoke(arg0);
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		// Clone returns object, so the copy goes back through PushVarObject.
		object o = obj.Clone();
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.Equals(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObjectData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		System.Runtime.Serialization.SerializationInfo arg0 = (System.Runtime.Serialization.SerializationInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Runtime.Serialization.SerializationInfo));
		// StreamingContext is a struct, so this cast unboxes the value fetched from the stack.
		System.Runtime.Serialization.StreamingContext arg1 = (System.Runtime.Serialization.StreamingContext)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Runtime.Serialization.StreamingContext));
		// Fills the SerializationInfo in place and pushes nothing, which is why the callback
		// returns 0.
		obj.GetObjectData(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInvocationList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Delegate");
		System.Delegate[] o = obj.GetInvocationList();
		// The invocation list holds one delegate per method in the chain, in call order, and
		// reaches Lua as a single array.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Combine(IntPtr L)
	{
		// One argument means a single array of delegates. Two arguments mean two delegates to
		// join, with the second's methods called after the first's.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Delegate[] arg0 = LuaScriptMgr.GetArrayObject<System.Delegate>(L, 1);
			// .NET's Combine skips null entries and returns null if none remain.
			System.Delegate o = System.Delegate.Combine(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			System.Delegate arg0 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Delegate));
			System.Delegate arg1 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Delegate));
			System.Delegate o = System.Delegate.Combine(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: System.Delegate.Combine");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Delegate arg0 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Delegate));
		System.Delegate arg1 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Delegate));
		// Remove takes off only the last occurrence of the second delegate's list. For a chain
		// A+B+A, removing A leaves A+B.
		System.Delegate o = System.Delegate.Remove(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Delegate arg0 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Delegate));
		System.Delegate arg1 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Delegate));
		// RemoveAll takes off every occurrence. For the chain A+B+A, removing A leaves just B.
		System.Delegate o = System.Delegate.RemoveAll(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
