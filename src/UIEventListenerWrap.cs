/*
 * Exposes the UIEventListener component to Lua. Register hands LuaScriptMgr one table of callable
 * methods and one table of ten delegate properties, and passes EventTrigger as the base type. Lua
 * gets an instance through Get, which takes a GameObject, while calling New raises a Lua error.
 * Reading a property pushes the current delegate to Lua; writing one either converts a .NET
 * delegate or wraps a Lua function in a closure that runs later with the event's argument. The
 * On... entries let Lua call the component's event methods directly with event data it already
 * holds.
 */
using System;
using LuaInterface;

public class UIEventListenerWrap
{
	/// <summary>
	/// Cached once for the class and pushed unchanged by GetClassType, so Lua always receives the
	/// same Type object.
	/// </summary>
	static Type classType = typeof(UIEventListener);

	/// <summary>
	/// Must run against a Lua state before any script touches UIEventListener, because the name
	/// only resolves after RegisterLib has built the library from the two tables below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its static callback. The names are matched
		// exactly, so Lua must call OnUpdateSelected here but use onUpdateSelect for the property.
		// __eq is the metamethod Lua consults for ==, and it routes to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Get", Get),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("New", _CreateUIEventListener),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each property has its getter first and its setter second. Reading listener.onClick runs
		// get_onClick, and assigning listener.onClick runs set_onClick. A Lua name missing from
		// this table gets no accessor from this class.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onClick", get_onClick, set_onClick),
			new LuaField("onDown", get_onDown, set_onDown),
			new LuaField("onEnter", get_onEnter, set_onEnter),
			new LuaField("onExit", get_onExit, set_onExit),
			new LuaField("onUp", get_onUp, set_onUp),
			new LuaField("onSelect", get_onSelect, set_onSelect),
			new LuaField("onUpdateSelect", get_onUpdateSelect, set_onUpdateSelect),
			new LuaField("onBeginDrag", get_onBeginDrag, set_onBeginDrag),
			new LuaField("onDrag", get_onDrag, set_onDrag),
			new LuaField("onEndDrag", get_onEndDrag, set_onEndDrag),
		};

		// The library is registered under the name "UIEventListener" for the UIEventListener type.
		// EventTrigger is given as the base type argument, alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "UIEventListener", typeof(UIEventListener), regs, fields, typeof(UnityEngine.EventSystems.EventTrigger));
	}

	/// <summary>
	/// Backs UIEventListener.New. luaL_error raises a Lua error instead of returning normally, so
	/// scripts must obtain instances through Get with a GameObject. The trailing return 0 only
	/// satisfies the C# signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIEventListener(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIEventListener class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes no arguments from the stack and pushes one value, the cached Type, which is why it
	/// returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the object being indexed. If the lookup yields no object, the Lua type of slot
	/// 1 picks the message. For example, a plain Lua table t read as t.onClick gives "unknown
	/// member name onClick", while a nil receiver gives the nil-index message. luaL_error raises,
	/// so obj.onClick is never read through a null reference. A non-null object of another type
	/// makes the cast throw InvalidCastException before this check is reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		// Pushes whatever delegate is currently stored, including one that a setter wrapped from a
		// Lua function, and reports one result.
		LuaScriptMgr.Push(L, obj.onClick);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, but for the onDown delegate and its messages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDown on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onDown);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onEnter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEnter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEnter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onEnter);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onExit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onExit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onExit);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onUp);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSelect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSelect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSelect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onSelect);
		return 1;
	}

	/// <summary>
	/// Same pattern for onUpdateSelect. The property name differs from the OnUpdateSelected method
	/// name, and the error text uses the property's spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onUpdateSelect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelect on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onUpdateSelect);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onBeginDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onBeginDrag);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onDrag);
		return 1;
	}

	/// <summary>
	/// Same receiver check and push as get_onClick, applied to onEndDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onEndDrag);
		return 1;
	}

	/// <summary>
	/// Handles an assignment such as listener.onClick = value. The object is in slot 1, the key in
	/// slot 2 and the new value in slot 3. The receiver check matches the getter, so an invalid
	/// target raises before any delegate is built.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		// Only slot 3 is read. Its Lua type decides whether the value is converted as a .NET
		// object or wrapped as a Lua callback.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// A non-function value goes through GetNetObject with the VoidDelegate type. This is
			// the path for a delegate that previously came out of a getter.
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			// func keeps a reference to the Lua function so it stays callable after this setter
			// returns. mainL is captured instead of L because the closure runs later, when the
			// event fires, not during this call.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// Example: after listener.onClick = function(go) print(go) end, the component invoking
			// onClick(x) runs this closure. It pushes x and calls the Lua function with that
			// single argument. BeginPCall returns the stack top, PCall is told one argument was
			// pushed, and EndPCall receives the same top so the stack is reset after each event.
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Plain assignment replaces any earlier handler, so Lua holds only one callback per event.
		// Reassigning drops the previous wrapper instead of adding to it.
		obj.onClick = arg0;
		return 0;
	}

	/// <summary>
	/// Same receiver check and function-wrapping logic as set_onClick, storing the result in
	/// onDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDown on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onDown = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onEnter. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEnter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEnter on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onEnter = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onExit. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onExit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onExit on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onExit = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onUp. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUp on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onUp = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onSelect. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSelect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSelect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSelect on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onSelect = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onUpdateSelect, the property that Lua reaches by that exact
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onUpdateSelect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelect on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onUpdateSelect = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onBeginDrag. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onBeginDrag = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onDrag. The wrapped Lua function runs on every invocation of
	/// the delegate, so keep it cheap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onDrag = arg0;
		return 0;
	}

	/// <summary>
	/// Same as set_onClick but writes onEndDrag. Each assignment replaces the previous handler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListener obj = (UIEventListener)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
			}
		}

		UIEventListener.VoidDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.onEndDrag = arg0;
		return 0;
	}

	/// <summary>
	/// This is the way for Lua to obtain an instance, since New raises. It requires exactly one
	/// argument, read as a GameObject. UIEventListener.Get produces the component for that object,
	/// and it is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UIEventListener o = UIEventListener.Get(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes exactly two arguments: the listener as self in slot 1 and the PointerEventData in slot
	/// 2. The call is forwarded to the component and nothing is pushed. Calling it with a colon,
	/// listener:OnPointerClick(data), supplies both slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, calling OnPointerDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, calling OnPointerEnter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerEnter(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, calling OnPointerExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, calling OnPointerUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

	/// <summary>
	/// Slot 2 is read as BaseEventData rather than PointerEventData, matching the parameter type of
	/// OnSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Also reads BaseEventData from slot 2. This is the method counterpart of the onUpdateSelect
	/// property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateSelected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnUpdateSelected(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, with PointerEventData passed to OnBeginDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, with PointerEventData passed to OnDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Same two-argument forwarding as OnPointerClick, with PointerEventData passed to OnEndDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListener");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	/// <summary>
	/// Runs when Lua compares two values with ==. Both operands are converted with as, so anything
	/// that is not a UnityEngine.Object becomes null. The comparison then uses UnityEngine.Object's
	/// overloaded ==, under which a destroyed object also equals null. The boolean is pushed as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
