/*
 * Exposes the GridScroller component to Lua. Register builds the method bindings and a read-only
 * ItemCount field, then hands them to LuaScriptMgr.RegisterLib under the name GridScroller, with
 * MonoBehaviour as the base type. Each binding reads its arguments from the Lua stack, where
 * argument 1 is the GridScroller itself. It forwards them to the matching component method and
 * returns the number of values it pushed back. Lua cannot construct a GridScroller; scripts only
 * work with instances that already exist.
 */
using System;
using LuaInterface;

public class GridScrollerWrap
{
	public GridScrollerWrap()
	{
	}

	/// <summary>
	/// Type value that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(GridScroller);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", new LuaCSFunction(GridScrollerWrap.Init)),
			new LuaMethod("RefreshCurrentData", new LuaCSFunction(GridScrollerWrap.RefreshCurrentData)),
			new LuaMethod("RefreshCurrent", new LuaCSFunction(GridScrollerWrap.RefreshCurrent)),
			new LuaMethod("GetItemRectTransform", new LuaCSFunction(GridScrollerWrap.GetItemRectTransform)),
			new LuaMethod("ScrollToItemByIndex", new LuaCSFunction(GridScrollerWrap.ScrollToItemByIndex)),
			new LuaMethod("AddItem", new LuaCSFunction(GridScrollerWrap.AddItem)),
			new LuaMethod("DeleteItem", new LuaCSFunction(GridScrollerWrap.DeleteItem)),
			new LuaMethod("OnValueChanged", new LuaCSFunction(GridScrollerWrap.OnValueChanged)),
			new LuaMethod("New", new LuaCSFunction(GridScrollerWrap._CreateGridScroller)),
			new LuaMethod("GetClassType", new LuaCSFunction(GridScrollerWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(GridScrollerWrap.Lua_Eq))
		};
		// ItemCount has a getter and a null setter, so Lua can read it but has no binding to
		// assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ItemCount", new LuaCSFunction(GridScrollerWrap.get_ItemCount), null)
		};
		LuaScriptMgr.RegisterLib(L, "GridScroller", typeof(GridScroller), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGridScroller(IntPtr L)
	{
		// Calling GridScroller.New from Lua raises this error instead of creating an instance.
		LuaDLL.luaL_error(L, "GridScroller class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GridScrollerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemCount(IntPtr L)
	{
		// Argument 1 is the object being indexed. If it does not resolve to a GridScroller, the
		// error text depends on its Lua type. A table is reported as an unknown member, and
		// anything else as indexing a nil value.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		GridScroller gridScroller = (GridScroller)luaobject;
		if (gridScroller == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCount on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gridScroller.ItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// Three values in all: self, a change callback and an integer.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		GridScroller.OnChange onchange = null;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
		// Any argument that is not a Lua function is read as an existing GridScroller.OnChange
		// delegate. A Lua function is wrapped in a new C# delegate instead.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			onchange = (GridScroller.OnChange)LuaScriptMgr.GetNetObject(L, 2, typeof(GridScroller.OnChange));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper pushes the Transform and the int as two arguments and calls the Lua
			// function in protected mode. BeginPCall and EndPCall bracket the call around the
			// saved stack top. The delegate captures the state L from this Init call.
			onchange = delegate(UnityEngine.Transform param0, int param1)
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}
		// Lua numbers arrive as doubles, and the cast truncates toward zero: 3.9 becomes 3, and
		// -1.5 becomes -1.
		int num2 = (int)LuaScriptMgr.GetNumber(L, 3);
		gridScroller.Init(onchange, num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshCurrentData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		gridScroller.RefreshCurrentData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshCurrent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		gridScroller.RefreshCurrent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemRectTransform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		// Argument 2 is the item index, truncated to int as in Init. The result goes through the
		// UnityEngine.Object overload of Push.
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.RectTransform itemRectTransform = gridScroller.GetItemRectTransform(num2);
		LuaScriptMgr.Push(L, (UnityEngine.Object)itemRectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ScrollToItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		gridScroller.ScrollToItemByIndex(num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		gridScroller.AddItem(num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		gridScroller.DeleteItem(num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnValueChanged(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GridScroller gridScroller = (GridScroller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GridScroller");
		// Argument 2 is read as a Vector2 and passed unchanged to the component.
		UnityEngine.Vector2 change = LuaScriptMgr.GetVector2(L, 2);
		gridScroller.OnValueChanged(change);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Registered as the __eq metamethod. Any value that is not a UnityEngine.Object becomes
		// null through the as cast. The comparison uses Unity's overloaded ==, under which a
		// destroyed object also equals null.
		UnityEngine.Object o = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool flag = o == @object;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
