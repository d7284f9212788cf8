/// <summary>
/// Exposes UIScrollRectControl to Lua with one method, OnEndDrag, and two read-write members, mBar
/// and OnDragEndCallBack, registered with MonoBehaviour as the parent type. Each member has a
/// getter and a setter callback. Each callback takes the instance from stack slot 1 and raises a
/// Lua error when it comes back null. Getters push the member's value, and setters read the new
/// value from slot 3. New raises an error, so Lua works only with instances created on the C# side.
/// </summary>
public class UIScrollRectControlWrap
{
	public UIScrollRectControlWrap()
	{
	}

	private static System.Type classType = typeof(UIScrollRectControl);

	public static void Register(System.IntPtr L)
	{
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("OnEndDrag", OnEndDrag),
			new LuaInterface.LuaMethod("New", _CreateUIScrollRectControl),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
			new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a member name with its getter and setter callbacks.
		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("mBar", get_mBar, set_mBar),
			new LuaInterface.LuaField("OnDragEndCallBack", get_OnDragEndCallBack, set_OnDragEndCallBack),
		};

		LuaScriptMgr.RegisterLib(L, "UIScrollRectControl", typeof(UIScrollRectControl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIScrollRectControl(System.IntPtr L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "UIScrollRectControl class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mBar(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollRectControl obj = (UIScrollRectControl)o;
		// When no instance comes back, lua_type on slot 1 chooses the message. A Lua table is
		// reported as an unknown member name, and any other value as indexing nil.
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mBar");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mBar on a nil value");
			}
		}

		// The cast to UnityEngine.Object selects the Push overload for Unity objects when handing
		// back the Scrollbar.
		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.mBar);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnDragEndCallBack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollRectControl obj = (UIScrollRectControl)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDragEndCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDragEndCallBack on a nil value");
			}
		}

		// The UnityEvent goes through PushObject as a plain .NET object rather than through the
		// Unity object overload.
		LuaScriptMgr.PushObject(L, obj.OnDragEndCallBack);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mBar(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollRectControl obj = (UIScrollRectControl)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mBar");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mBar on a nil value");
			}
		}

		// The new value is taken from slot 3, and slot 2 is left unread. Scrollbar is given as the
		// expected type.
		obj.mBar = (UnityEngine.UI.Scrollbar)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Scrollbar));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_OnDragEndCallBack(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollRectControl obj = (UIScrollRectControl)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDragEndCallBack");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDragEndCallBack on a nil value");
			}
		}

		// GetNetObject is asked for a UnityEvent, so the value in slot 3 must be a UnityEvent
		// object, such as one returned by the getter.
		obj.OnDragEndCallBack = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnEndDrag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIScrollRectControl obj = (UIScrollRectControl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollRectControl");
		// Slot 2 must hold a PointerEventData, read with GetNetObject; no result is pushed.
		UnityEngine.EventSystems.PointerEventData obj1 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(obj1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object turn into null through as, so two of them compare
		// equal here.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
