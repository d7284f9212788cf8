/// <summary>
/// Exposes the C# DamageEvent type to Lua scripts under the global name "DamageEvent". Register
/// builds two tables and hands them to LuaScriptMgr.RegisterLib: a method table and a field table
/// whose getters and setters are the static callbacks below. Every callback gets the Lua state L
/// and works on its stack. The object is at index 1, and setters read the new value from index 3 in
/// the usual __newindex (object, key, value) layout. Getters and methods that produce a value push
/// it and return 1, the count of Lua results; setters and void methods return 0. The only shared
/// state is the cached classType.
/// </summary>
public class DamageEventWrap
{
	public static void Register(System.IntPtr L)
	{
		// Maps each Lua-visible method name to its callback. The Lua name "New" is bound to
		// _CreateDamageEvent, so scripts construct instances with DamageEvent.New().
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("Reset", new LuaInterface.LuaCSFunction(DamageEventWrap.Reset)),
			new LuaMethod("SetData", new LuaInterface.LuaCSFunction(DamageEventWrap.SetData)),
			new LuaMethod("Serialize", new LuaInterface.LuaCSFunction(DamageEventWrap.Serialize)),
			new LuaMethod("Deserialize", new LuaInterface.LuaCSFunction(DamageEventWrap.Deserialize)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(DamageEventWrap._CreateDamageEvent)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(DamageEventWrap.GetClassType))
		};
		// Each entry pairs a getter with a setter, so all eight members are both readable and
		// writable from Lua. A name added here needs matching get_ and set_ callbacks below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("data", new LuaInterface.LuaCSFunction(DamageEventWrap.get_data), new LuaInterface.LuaCSFunction(DamageEventWrap.set_data)),
			new LuaField("skillLevelID", new LuaInterface.LuaCSFunction(DamageEventWrap.get_skillLevelID), new LuaInterface.LuaCSFunction(DamageEventWrap.set_skillLevelID)),
			new LuaField("damage", new LuaInterface.LuaCSFunction(DamageEventWrap.get_damage), new LuaInterface.LuaCSFunction(DamageEventWrap.set_damage)),
			new LuaField("penetrating", new LuaInterface.LuaCSFunction(DamageEventWrap.get_penetrating), new LuaInterface.LuaCSFunction(DamageEventWrap.set_penetrating)),
			new LuaField("damageTargetID", new LuaInterface.LuaCSFunction(DamageEventWrap.get_damageTargetID), new LuaInterface.LuaCSFunction(DamageEventWrap.set_damageTargetID)),
			new LuaField("attackTargetID", new LuaInterface.LuaCSFunction(DamageEventWrap.get_attackTargetID), new LuaInterface.LuaCSFunction(DamageEventWrap.set_attackTargetID)),
			new LuaField("damageTarget", new LuaInterface.LuaCSFunction(DamageEventWrap.get_damageTarget), new LuaInterface.LuaCSFunction(DamageEventWrap.set_damageTarget)),
			new LuaField("attackTarget", new LuaInterface.LuaCSFunction(DamageEventWrap.get_attackTarget), new LuaInterface.LuaCSFunction(DamageEventWrap.set_attackTarget))
		};
		// Registers the methods and fields under "DamageEvent" for the DamageEvent type, passing
		// typeof(BattleEvent) as the parent type argument.
		LuaScriptMgr.RegisterLib(L, "DamageEvent", typeof(DamageEvent), array, fields, typeof(BattleEvent));
	}

	/// <summary>
	/// Constructor entry point for Lua. It accepts only a call with no arguments, which creates a
	/// fresh DamageEvent and pushes it as the single return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateDamageEvent(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack. For example, DamageEvent.New()
		// gives 0 and succeeds, while DamageEvent.New(5) gives 1 and falls through to the error
		// below.
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			DamageEvent obj = new DamageEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error carrying this message back to the calling script.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: DamageEvent.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached System.Type for DamageEvent, so Lua code can obtain the CLR type without
	/// reflecting on an instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, DamageEventWrap.classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ and set_ callback in this class. It resolves the object
	/// at stack index 1 and, if that yields null, picks an error message by the Lua type at that
	/// index. A Lua table reports an unknown member name, and any other value, such as nil, reports
	/// an attempt to index a nil value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_data(System.IntPtr L)
	{
		// The cast below is a direct cast, not "as". A resolved object of another CLR type throws
		// InvalidCastException instead of producing null and reaching the message branch.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name data");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index data on a nil value");
			}
		}
		// data is a reference-typed message object, so it goes through PushObject rather than the
		// value overload of Push.
		LuaScriptMgr.PushObject(L, damageEvent.data);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skillLevelID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillLevelID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillLevelID on a nil value");
			}
		}
		// skillLevelID is a uint and is pushed as a Lua number.
		LuaScriptMgr.Push(L, damageEvent.skillLevelID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damage(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damage");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}
		}
		LuaScriptMgr.Push(L, damageEvent.damage);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_penetrating(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name penetrating");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index penetrating on a nil value");
			}
		}
		LuaScriptMgr.Push(L, damageEvent.penetrating);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageTargetID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageTargetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageTargetID on a nil value");
			}
		}
		// The target identifiers are numbers. Scripts needing the unit itself read damageTarget or
		// attackTarget instead.
		LuaScriptMgr.Push(L, damageEvent.damageTargetID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attackTargetID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackTargetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackTargetID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, damageEvent.attackTargetID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damageTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageTarget on a nil value");
			}
		}
		// Pushes the DamageUnit reference held by the event, as stored by set_damageTarget.
		LuaScriptMgr.Push(L, damageEvent.damageTarget);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attackTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackTarget on a nil value");
			}
		}
		LuaScriptMgr.Push(L, damageEvent.attackTarget);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback. It validates the object at index 1 the same
	/// way the getters do, converts the value at index 3 to the field's type and assigns it. It
	/// returns 0 because assignment yields no Lua results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_data(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name data");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index data on a nil value");
			}
		}
		// GetNetObject is given the expected type PBBattle.damage_event, and the result is cast to
		// it before it replaces the event's data object.
		damageEvent.data = (PBBattle.damage_event)LuaScriptMgr.GetNetObject(L, 3, typeof(PBBattle.damage_event));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skillLevelID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name skillLevelID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index skillLevelID on a nil value");
			}
		}
		// GetNumber returns a double, and the uint cast truncates toward zero, so assigning 12.7
		// from Lua stores 12. For negative or out-of-range numbers, C# leaves the result of an
		// unchecked double-to-uint conversion unspecified.
		damageEvent.skillLevelID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_damage(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damage");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damage on a nil value");
			}
		}
		// Same double-to-uint conversion as skillLevelID, so fractional damage from a script is
		// truncated. For example, 99.9 becomes 99.
		damageEvent.damage = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_penetrating(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name penetrating");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index penetrating on a nil value");
			}
		}
		// penetrating is stored as a uint number, not a boolean, so scripts assign it numeric
		// values.
		damageEvent.penetrating = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_damageTargetID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageTargetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageTargetID on a nil value");
			}
		}
		damageEvent.damageTargetID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attackTargetID(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackTargetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackTargetID on a nil value");
			}
		}
		damageEvent.attackTargetID = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_damageTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name damageTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index damageTarget on a nil value");
			}
		}
		// DamageUnit is fetched through GetUnityObject with its expected type rather than
		// GetNetObject, and the result is cast to DamageUnit.
		damageEvent.damageTarget = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attackTarget(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		DamageEvent damageEvent = (DamageEvent)luaObject;
		if (damageEvent == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name attackTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index attackTarget on a nil value");
			}
		}
		// Same retrieval as set_damageTarget, writing the attacking side's unit.
		damageEvent.attackTarget = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		return 0;
	}

	/// <summary>
	/// Forwards a Lua call obj:Reset() to DamageEvent.Reset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		// Exactly one argument, the self object, is allowed because the colon call syntax supplies
		// it implicitly.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf resolves index 1 as the receiver and is given the name "DamageEvent" to
		// identify the expected type.
		DamageEvent damageEvent = (DamageEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "DamageEvent");
		damageEvent.Reset();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageEvent damageEvent = (DamageEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "DamageEvent");
		// The second argument is read with GetVarObject, so any Lua value is passed through as a
		// plain object. DamageEvent.SetData is left to interpret it.
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		damageEvent.SetData(varObject);
		return 0;
	}

	/// <summary>
	/// Calls DamageEvent.Serialize and returns its byte array to Lua as one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Serialize(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DamageEvent damageEvent = (DamageEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "DamageEvent");
		byte[] array = damageEvent.Serialize();
		// PushArray converts the byte[] into a Lua-side array value, so the count of pushed
		// results is 1.
		LuaScriptMgr.PushArray(L, array);
		return 1;
	}

	/// <summary>
	/// Inverse of Serialize. It takes self plus one array of byte values and hands the bytes to
	/// DamageEvent.Deserialize, returning nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Deserialize(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DamageEvent damageEvent = (DamageEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "DamageEvent");
		// GetArrayNumber<byte> reads argument 2 as an array of numbers converted to byte, which
		// suits feeding back the array that Serialize returned.
		byte[] arrayNumber = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		damageEvent.Deserialize(arrayNumber);
		return 0;
	}

	/// <summary>
	/// Cached once per process and returned by GetClassType, so that callback does not evaluate
	/// typeof on each call.
	/// </summary>
	private static System.Type classType = typeof(DamageEvent);
}
