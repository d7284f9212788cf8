/// <summary>
/// Exposes UIGuideObject to Lua. Register passes RegisterLib the name UIGuideObject, a table of
/// callbacks, an empty field list and GuideObject as the parent type. Each callback takes the
/// instance from stack slot 1, forwards the call to it, and returns how many values it pushed back.
/// </summary>
public class UIGuideObjectWrap
{
	public UIGuideObjectWrap()
	{
	}

	private static System.Type classType = typeof(UIGuideObject);

	public static void Register(System.IntPtr L)
	{
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("ClearListener", ClearListener),
			new LuaInterface.LuaMethod("AddListener", AddListener),
			new LuaInterface.LuaMethod("New", _CreateUIGuideObject),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
			new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};


		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIGuideObject", typeof(UIGuideObject), regs, fields, typeof(GuideObject));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIGuideObject(System.IntPtr L)
	{
		// New is bound here, so a Lua call to UIGuideObject.New raises a Lua error instead of
		// building an instance. The return after it only satisfies C#.
		LuaInterface.LuaDLL.luaL_error(L, "UIGuideObject class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearListener(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Both listener calls take only the instance and push nothing, so they return 0.
		UIGuideObject obj = (UIGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIGuideObject");
		obj.ClearListener();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddListener(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIGuideObject obj = (UIGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIGuideObject");
		obj.AddListener();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal under UnityEngine.Object's == operator.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
