/// <summary>
/// Exposes the UIVLayout component to Lua through the LuaScriptMgr binding layer. Register builds
/// one table of callable methods and one of fields with getter and setter callbacks, and passes
/// both to LuaScriptMgr.RegisterLib under the Lua name UIVLayout. Each callback receives the raw
/// Lua state and fetches the target instance from stack index 1. It then reads any further
/// arguments from later slots, calls into UIVLayout and returns how many values it pushed back.
/// Field accessors share one rule for a missing instance: a Lua table at index 1 reports an unknown
/// member, and any other value reports indexing a nil value.
/// </summary>
public class UIVLayoutWrap
{
	public UIVLayoutWrap()
	{
	}
	private static System.Type classType = typeof(UIVLayout);

	public static void Register(nint L)
	{
		// Each string is the name Lua code uses, independent of the C# callback name; "New" maps
		// to _CreateUIVLayout and "__eq" to Lua_Eq, the metamethod Lua consults for == between two
		// values of this type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("UpdateLayout", UpdateLayout),
			new LuaMethod("DestoryItem", DestoryItem),
			new LuaMethod("New", _CreateUIVLayout),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter, as given for IsUpdateLayout, leaves that field write-only from Lua; the
		// other five fields can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TopMargin", get_TopMargin, set_TopMargin),
			new LuaField("BottomMargin", get_BottomMargin, set_BottomMargin),
			new LuaField("LeftMargin", get_LeftMargin, set_LeftMargin),
			new LuaField("RightMargin", get_RightMargin, set_RightMargin),
			new LuaField("Spacing", get_Spacing, set_Spacing),
			new LuaField("IsUpdateLayout", null, set_IsUpdateLayout),
		};

		LuaScriptMgr.RegisterLib(L, "UIVLayout", typeof(UIVLayout), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Backs Lua's New: luaL_error raises a Lua error instead of returning, so the return 0 is not
	/// reached and Lua code cannot construct a UIVLayout this way.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIVLayout(nint L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "UIVLayout class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		// As in every callback here, the int result is the count of values pushed for the Lua
		// caller: 1 here for the Type, 0 for setters and void calls.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for TopMargin; the four other getters differ only in the field they read and the name
	/// they report in errors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TopMargin(nint L)
	{
		// A null result from GetLuaObject passes through the cast as null and is handled by the
		// checks below.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			// Separates a plain Lua table, reported as an unknown member, from any other value,
			// reported as nil; both messages name TopMargin so the script shows which access
			// failed.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TopMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TopMargin on a nil value");
			}
		}
		// Reached only with a non-null instance, because luaL_error in either branch above raises
		// a Lua error instead of returning.
		LuaScriptMgr.Push(L, o.TopMargin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BottomMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name BottomMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index BottomMargin on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.BottomMargin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LeftMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LeftMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LeftMargin on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.LeftMargin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RightMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RightMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RightMargin on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.RightMargin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Spacing(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Spacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Spacing on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Spacing);
		return 1;
	}

	/// <summary>
	/// Setter for TopMargin; it runs the same null checks as the getters first, and the other four
	/// margin and spacing setters and set_IsUpdateLayout follow the same shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_TopMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name TopMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TopMargin on a nil value");
			}
		}
		// The new value is read from stack index 3, and index 2 is not read; the double from
		// GetNumber is narrowed to float, so 0.1 is stored as about 0.100000001.
		o.TopMargin = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_BottomMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name BottomMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index BottomMargin on a nil value");
			}
		}
		o.BottomMargin = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LeftMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LeftMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LeftMargin on a nil value");
			}
		}
		o.LeftMargin = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RightMargin(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RightMargin");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RightMargin on a nil value");
			}
		}
		o.RightMargin = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Spacing(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Spacing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Spacing on a nil value");
			}
		}
		o.Spacing = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The only field with a setter but no getter in the field table, so Lua can assign
	/// IsUpdateLayout but cannot read it through this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_IsUpdateLayout(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		UIVLayout o = (UIVLayout)obj;
		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsUpdateLayout");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsUpdateLayout on a nil value");
			}
		}
		o.IsUpdateLayout = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// CheckArgsCount is given 1 because the only argument is the instance, which Lua's colon call
	/// syntax places at index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateLayout(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIVLayout obj = (UIVLayout)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIVLayout");
		obj.UpdateLayout();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DestoryItem(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIVLayout obj = (UIVLayout)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIVLayout");
		// The Lua number is converted to uint by truncation toward zero, so 3.7 becomes item 3 and
		// 0.9 becomes 0.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.DestoryItem(arg0);
		return 0;
	}

	/// <summary>
	/// Implements __eq with UnityEngine.Object's == operator, which compares Unity objects and
	/// treats a destroyed object as equal to null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts give null for anything that is not a UnityEngine.Object, so two such values
		// compare equal, as do a destroyed object and a non-Unity value.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
