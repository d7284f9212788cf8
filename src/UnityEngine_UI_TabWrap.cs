/// <summary>
/// Exposes a Unity UI Tab to Lua: Register maps method names to static callbacks and the group,
/// onClickCallBack and isOn properties to getter and setter pairs. Method callbacks check the
/// argument count, take the Tab from stack slot 1 and any event data from slot 2, then forward the
/// call. Every property accessor follows one pattern: read slot 1 as the Tab, report a Lua error if
/// it is null, then push the property or assign it from slot 3. The group property accepts a
/// TabGroup, the type exposed by the companion wrapper.
/// </summary>
public class UnityEngine_UI_TabWrap
{
	public UnityEngine_UI_TabWrap() {}
	/// <summary>
	/// Static Type returned to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.UI.Tab);
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("OnSelected", new LuaInterface.LuaCSFunction(OnSelected)),
			new LuaMethod("OnUnSelected", new LuaInterface.LuaCSFunction(OnUnSelected)),
			new LuaMethod("OnPointerClick", new LuaInterface.LuaCSFunction(OnPointerClick)),
			new LuaMethod("OnSubmit", new LuaInterface.LuaCSFunction(OnSubmit)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_UI_Tab)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};
		// Each field pairs a getter with a setter callback, so all three properties are both
		// readable and writable from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("group", new LuaInterface.LuaCSFunction(get_group), new LuaInterface.LuaCSFunction(set_group)),
			new LuaField("onClickCallBack", new LuaInterface.LuaCSFunction(get_onClickCallBack), new LuaInterface.LuaCSFunction(set_onClickCallBack)),
			new LuaField("isOn", new LuaInterface.LuaCSFunction(get_isOn), new LuaInterface.LuaCSFunction(set_isOn)),
		};

		// Registered under the Lua name UnityEngine.UI.Tab with Button passed as the base type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Tab", typeof(UnityEngine.UI.Tab), methods, fields, typeof(UnityEngine.UI.Button));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_Tab(System.IntPtr L)
	{
		// Tabs cannot be created from Lua; New only reports an error and pushes nothing.
		LuaInterface.LuaDLL.luaL_error(L, "UnityEngine.UI.Tab class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_group(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast rather than GetUnityObjectSelf: a null value passes through to the check
		// below, while a non-null value of another type throws an InvalidCastException here.
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			// The error text depends on slot 1's Lua type: a table is reported as an unknown
			// member name, anything else as indexing a nil value.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name group");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index group on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.group);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onClickCallBack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onClickCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onClickCallBack on a nil value");
			}
		}

		// onClickCallBack is a ButtonClickedEvent and is pushed with PushObject, the general
		// object overload, rather than a typed Push.
		LuaScriptMgr.PushObject(L, obj.onClickCallBack);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isOn(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isOn);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_group(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name group");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index group on a nil value");
			}
		}

		// Setters read the new value from slot 3 and never read slot 2; GetUnityObject converts it
		// to a TabGroup.
		obj.group = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.TabGroup));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onClickCallBack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onClickCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onClickCallBack on a nil value");
			}
		}

		// The event object is read with GetNetObject, the lookup used for plain .NET values,
		// unlike the Unity-object lookup in set_group.
		obj.onClickCallBack = (UnityEngine.UI.Button.ButtonClickedEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Button.ButtonClickedEvent));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isOn(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}

		// isOn takes slot 3 as a Lua boolean through GetBoolean.
		obj.isOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSelected(System.IntPtr L)
	{
		// Only the Tab itself is passed, so exactly one argument is expected; OnUnSelected follows
		// the same shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Tab");
		obj.OnSelected();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnUnSelected(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Tab");
		obj.OnUnSelected();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnPointerClick(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Tab");
		// Pointer data is a plain .NET object, so it comes through GetNetObject at slot 2 rather
		// than the Unity-object lookup used for self.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSubmit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Tab obj = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.Tab");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		// Submit forwards BaseEventData the same way, and like OnPointerClick it returns 0
		// results.
		obj.OnSubmit(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same equality as the TabGroup wrapper: values that are not UnityEngine.Object become
		// null, and the comparison uses UnityEngine.Object's == operator.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// For example, comparing a Tab with itself pushes true, while comparing it with a Lua
		// number pushes false because only that side becomes null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
