/// <summary>
/// Exposes a Unity UI TabGroup component to Lua scripts: Register builds a table that maps
/// Lua-visible names to static callbacks and hands it to LuaScriptMgr.RegisterLib, after which Lua
/// calls each callback with the Lua state pointer. Every instance callback checks the argument
/// count, reads the TabGroup from stack slot 1 and any Tab from slot 2, forwards the call, and
/// returns the number of results it pushed. Register must run before Lua code can use any of these
/// names.
/// </summary>
public class UnityEngine_UI_TabGroupWrap
{
	public UnityEngine_UI_TabGroupWrap() {}
	/// <summary>
	/// Static Type cached once; GetClassType pushes this same object on every call.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.UI.TabGroup);
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; "New" maps to a function that
		// only reports an error, and "__eq" supplies the equality metamethod.
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("NotifyTabOn", new LuaInterface.LuaCSFunction(NotifyTabOn)),
			new LuaMethod("SelectTab", new LuaInterface.LuaCSFunction(SelectTab)),
			new LuaMethod("UnSelectTab", new LuaInterface.LuaCSFunction(UnSelectTab)),
			new LuaMethod("UnregisterTab", new LuaInterface.LuaCSFunction(UnregisterTab)),
			new LuaMethod("RegisterTab", new LuaInterface.LuaCSFunction(RegisterTab)),
			new LuaMethod("AnyTabsOn", new LuaInterface.LuaCSFunction(AnyTabsOn)),
			new LuaMethod("Clear", new LuaInterface.LuaCSFunction(Clear)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_UI_TabGroup)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};
		// Empty, so no field or property of TabGroup is reachable from Lua through this wrapper.
		LuaField[] fields = new LuaField[]{
		};

		// Registers under the Lua name UnityEngine.UI.TabGroup, passing UIBehaviour as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.TabGroup", typeof(UnityEngine.UI.TabGroup), methods, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_TabGroup(System.IntPtr L)
	{
		// A TabGroup cannot be constructed from Lua; calling New reports a Lua error and pushes
		// nothing.
		LuaInterface.LuaDLL.luaL_error(L, "UnityEngine.UI.TabGroup class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value is the count of results left on the Lua stack, here the single Type.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int NotifyTabOn(System.IntPtr L)
	{
		// Two arguments are expected: the TabGroup itself in slot 1, as method-call syntax puts it
		// there, and the Tab in slot 2; the count is checked before either is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Tab));
		obj.NotifyTabOn(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SelectTab(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Tab));
		// Same shape as NotifyTabOn; only the forwarded method differs, and the same holds for
		// UnSelectTab, UnregisterTab and RegisterTab.
		obj.SelectTab(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnSelectTab(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Tab));
		obj.UnSelectTab(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterTab(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Tab));
		obj.UnregisterTab(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterTab(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Tab));
		obj.RegisterTab(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AnyTabsOn(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		// The boolean is pushed and the function returns 1 so Lua receives it as the call's value.
		System.Boolean o = obj.AnyTabsOn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		// Only the TabGroup itself is passed, so the expected count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.TabGroup");
		obj.Clear();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator; for example, if both slots hold non-Unity values,
		// both casts give null and the result is true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
