/*
 * Exposes Unity's EventSystem to Lua: three instance methods, a constructor stub, a class-type
 * lookup, an __eq metamethod and six fields, four of them writable. Instance methods read the
 * receiver from slot 1. Field setters read the value from slot 3, after the object and key.
 * Overloaded methods choose a Unity overload from the count that lua_gettop reports, and that
 * count includes the receiver. current is static, so its accessors skip the slot-1 object check
 * that the other field accessors make.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_EventSystemWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua can get the System.Type of EventSystem.
	/// </summary>
	static Type classType = typeof(UnityEngine.EventSystems.EventSystem);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetSelectedGameObject", SetSelectedGameObject),
			new LuaMethod("RaycastAll", RaycastAll),
			new LuaMethod("IsPointerOverGameObject", IsPointerOverGameObject),
			new LuaMethod("New", _CreateUnityEngine_EventSystems_EventSystem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// currentInputModule and currentSelectedGameObject have null setters. In this binding the
		// selection changes only through the SetSelectedGameObject method.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("current", get_current, set_current),
			new LuaField("firstSelectedGameObject", get_firstSelectedGameObject, set_firstSelectedGameObject),
			new LuaField("sendNavigationEvents", get_sendNavigationEvents, set_sendNavigationEvents),
			new LuaField("pixelDragThreshold", get_pixelDragThreshold, set_pixelDragThreshold),
			new LuaField("currentInputModule", get_currentInputModule, null),
			new LuaField("currentSelectedGameObject", get_currentSelectedGameObject, null),
		};

		// UIBehaviour, the last argument, is EventSystem's Unity base class.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.EventSystem", typeof(UnityEngine.EventSystems.EventSystem), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	/// <summary>
	/// New always raises a Lua error, so Lua cannot construct an EventSystem here. Scripts get one
	/// through the current field or from other bound calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_EventSystems_EventSystem(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.EventSystems.EventSystem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Reads the static EventSystem.current and never looks at slot 1, so no instance is needed to
	/// call it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_current(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.EventSystems.EventSystem.current);
		return 1;
	}

	/// <summary>
	/// Pushes the configured firstSelectedGameObject. A null receiver ends in one of two Lua
	/// errors, chosen by whether slot 1 is a table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstSelectedGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name firstSelectedGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index firstSelectedGameObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.firstSelectedGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sendNavigationEvents(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sendNavigationEvents");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sendNavigationEvents on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sendNavigationEvents);
		return 1;
	}

	/// <summary>
	/// pixelDragThreshold is an int, pushed to Lua as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelDragThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelDragThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelDragThreshold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pixelDragThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentInputModule(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentInputModule");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentInputModule on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.currentInputModule);
		return 1;
	}

	/// <summary>
	/// Read-only here; write access goes through SetSelectedGameObject below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentSelectedGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentSelectedGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentSelectedGameObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.currentSelectedGameObject);
		return 1;
	}

	/// <summary>
	/// Assigns the static current from slot 3, cast to EventSystem. Slot 1 is never read, so no
	/// receiver check is made.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_current(IntPtr L)
	{
		UnityEngine.EventSystems.EventSystem.current = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.EventSystems.EventSystem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_firstSelectedGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name firstSelectedGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index firstSelectedGameObject on a nil value");
			}
		}

		obj.firstSelectedGameObject = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sendNavigationEvents(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sendNavigationEvents");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sendNavigationEvents on a nil value");
			}
		}

		// GetBoolean converts slot 3 to a C# bool before assigning it.
		obj.sendNavigationEvents = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pixelDragThreshold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelDragThreshold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelDragThreshold on a nil value");
			}
		}

		// The cast truncates toward zero, so assigning 10.9 from Lua stores 10 and -0.5 stores 0.
		obj.pixelDragThreshold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The overload is chosen by stack size. es:SetSelectedGameObject(go) puts the receiver and go
	/// on the stack (count 2) and calls the one-argument form. Adding event data makes the count 3
	/// and also passes the BaseEventData from slot 3. Any other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSelectedGameObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.EventSystem");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.SetSelectedGameObject(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.EventSystem");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.EventSystems.BaseEventData));
			obj.SetSelectedGameObject(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.EventSystems.EventSystem.SetSelectedGameObject");
		}

		return 0;
	}

	/// <summary>
	/// Requires exactly three slots: the receiver, the PointerEventData and the result list.
	/// Unity's RaycastAll writes hits into the list it is given and nothing is pushed (return 0),
	/// so the Lua caller must create the List&lt;RaycastResult&gt; first and read the hits from it
	/// afterward.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.EventSystem");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
		obj.RaycastAll(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointerOverGameObject(IntPtr L)
	{
		// A count of 1 (only the receiver) calls the parameterless form. A count of 2 truncates
		// the second value to an int pointer id, so -1.0 becomes -1. Both paths push one boolean.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.EventSystem");
			bool o = obj.IsPointerOverGameObject();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			UnityEngine.EventSystems.EventSystem obj = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.EventSystem");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool o = obj.IsPointerOverGameObject(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.EventSystems.EventSystem.IsPointerOverGameObject");
		}

		return 0;
	}

	/// <summary>
	/// Registered as __eq to back Lua's == for EventSystem values. Each operand is converted with
	/// as, so anything that is not a UnityEngine.Object becomes null. The comparison then uses
	/// UnityEngine.Object's == operator, under which a destroyed object compares equal to null.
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
