/*
 * Binds UnityEngine.ParticleSystem for Lua: playback calls, seven read-write properties and one
 * read-only property, registered by name with Component as the base type. Each callback reads its
 * inputs from the Lua stack, calls the ParticleSystem member and pushes any result back, returning
 * how many values it left for Lua. The property getters and setters share one guard that turns a
 * missing receiver into a Lua error. The methods choose an overload by counting the stack entries,
 * and that count includes the receiver at index 1.
 */
using System;
using LuaInterface;

public class ParticleSystemWrap
{
	static Type classType = typeof(UnityEngine.ParticleSystem);

	public static void Register(IntPtr L)
	{
		// Each name is what Lua scripts call, paired with the static callback that handles it. New
		// is listed, but its callback only raises an error, so instances cannot be built from Lua.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Play", Play),
			new LuaMethod("Stop", Stop),
			new LuaMethod("Clear", Clear),
			new LuaMethod("IsAlive", IsAlive),
			new LuaMethod("New", _CreateUnityEngine_ParticleSystem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a property name with a getter and a setter. isPlaying passes null as
		// its setter, so Lua can read it but has no callback for assigning it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("startColor", get_startColor, set_startColor),
			new LuaField("loop", get_loop, set_loop),
			new LuaField("startSize", get_startSize, set_startSize),
			new LuaField("startLifetime", get_startLifetime, set_startLifetime),
			new LuaField("duration", get_duration, set_duration),
			new LuaField("enableEmission", get_enableEmission, set_enableEmission),
			new LuaField("emissionRate", get_emissionRate, set_emissionRate),
			new LuaField("isPlaying", get_isPlaying, null),
		};

		// The string is the name the table is registered under in Lua. The final type, Component,
		// is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystem", typeof(UnityEngine.ParticleSystem), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem(IntPtr L)
	{
		// Lua code that calls ParticleSystem.New gets this error. It has to obtain an existing
		// instance some other way.
		LuaDLL.luaL_error(L, "UnityEngine.ParticleSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The cached classType field is pushed, so every call returns the same Type object, and it
		// returns one value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startColor(IntPtr L)
	{
		// The receiver is taken from stack index 1. The direct cast means that any value which is
		// neither null nor a ParticleSystem fails with a cast exception before the null check is
		// reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		// A null receiver is reported as a Lua error. The message depends on what actually sits at
		// index 1.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// If index 1 is a Lua table, it is not a wrapped object, so the member name is
			// reported as unknown. Any other type, for example nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		// The getter pushes exactly one value and returns 1, so Lua sees a single result.
		LuaScriptMgr.Push(L, obj.startColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		// A bool property, pushed back to Lua as a boolean.
		LuaScriptMgr.Push(L, obj.loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSize on a nil value");
			}
		}

		// startSize is read as it is and handed to the numeric Push.
		LuaScriptMgr.Push(L, obj.startSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startLifetime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLifetime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLifetime on a nil value");
			}
		}

		// The lifetime value passes straight through the same path as startSize.
		LuaScriptMgr.Push(L, obj.startLifetime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// duration follows the same single-value pattern as the other getters.
		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableEmission(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableEmission");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableEmission on a nil value");
			}
		}

		// enableEmission is pushed as a boolean, matching set_enableEmission, which reads one back
		// with GetBoolean.
		LuaScriptMgr.Push(L, obj.enableEmission);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_emissionRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emissionRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emissionRate on a nil value");
			}
		}

		// emissionRate is pushed here. Its setter narrows the incoming Lua number back to float.
		LuaScriptMgr.Push(L, obj.emissionRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPlaying on a nil value");
			}
		}

		// This is the only getter whose property has no setter in the field table.
		LuaScriptMgr.Push(L, obj.isPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		// The new value is read from stack index 3 as a Color; index 2 is never read. The guard
		// above has to run first, so that a bad receiver fails before the conversion.
		obj.startColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		// The value at index 3 is converted with GetBoolean before it is assigned.
		obj.loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSize on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so very precise values lose
		// digits; for example, 0.1 becomes the nearest float.
		obj.startSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startLifetime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLifetime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLifetime on a nil value");
			}
		}

		// The same double-to-float narrowing as startSize applies here.
		obj.startLifetime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// duration is assigned from the narrowed number at index 3.
		obj.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableEmission(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableEmission");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableEmission on a nil value");
			}
		}

		// enableEmission takes its bool from index 3, like loop.
		obj.enableEmission = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_emissionRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emissionRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emissionRate on a nil value");
			}
		}

		// emissionRate is the last setter to use the float narrowing from GetNumber.
		obj.emissionRate = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// lua_gettop gives the number of stack entries, including the receiver. A call p:Play()
		// therefore counts 1, and p:Play(true) counts 2.
		int count = LuaDLL.lua_gettop(L);

		// With only the receiver present, the parameterless Play() overload is chosen.
		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			obj.Play();
			return 0;
		}
		else if (count == 2)
		{
			// The receiver is fetched through GetUnityObjectSelf with the type name, unlike the
			// property callbacks, which use GetLuaObject and a manual null check.
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			// The second stack entry is passed as the bool argument of Play(bool).
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Play(arg0);
			return 0;
		}
		else
		{
			// Any other count, such as 0 or 3, raises a Lua error naming the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.ParticleSystem.Play");
		}

		// This return comes after luaL_error, which raises a Lua error.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		// Stop counts its stack entries the same way as Play: 1 selects Stop(), 2 selects
		// Stop(bool), and anything else is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			obj.Stop();
			return 0;
		}
		else if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			// arg0 comes from index 2 as a bool and is forwarded to the Stop(bool) overload.
			obj.Stop(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.ParticleSystem.Stop");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Clear uses the same dispatch by entry count as Play and Stop.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			obj.Clear();
			return 0;
		}
		else if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			// Clear(bool) receives the flag read from index 2.
			obj.Clear(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.ParticleSystem.Clear");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAlive(IntPtr L)
	{
		// IsAlive is the only method here that returns a value, so its two valid branches return 1
		// instead of 0.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			// The bool result is pushed before the method returns 1, which tells Lua to take one
			// result.
			bool o = obj.IsAlive();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			// The two-entry form forwards the flag from index 2 to IsAlive(bool).
			bool o = obj.IsAlive(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.ParticleSystem.IsAlive");
		}

		// A wrong count has already raised an error in the else branch, so no result is pushed
		// here.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Exactly two arguments are required, the two operands of ==.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The as casts make non-Object operands null, so Unity's == treats them like destroyed
		// objects; for example, a table compared with nil gives true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
