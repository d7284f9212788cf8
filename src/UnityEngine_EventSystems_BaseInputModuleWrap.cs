/// <summary>
/// Exposes UnityEngine.EventSystems.BaseInputModule to Lua by registering seven instance methods
/// plus New, GetClassType and __eq, with an empty field table. Register passes these to
/// LuaScriptMgr.RegisterLib under the full dotted type name. Each method callback checks the
/// argument count and fetches the module from stack index 1. It then forwards to the Unity method
/// of the same name and pushes the boolean result where there is one. Construction, class-type and
/// equality handling match the UIVLayout wrapper.
/// </summary>
public class UnityEngine_EventSystems_BaseInputModuleWrap
{
	public UnityEngine_EventSystems_BaseInputModuleWrap()
	{
	}
	/// <summary>
	/// Pushed by GetClassType so Lua code can obtain the System.Type of BaseInputModule.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.EventSystems.BaseInputModule);

	public static void Register(nint L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Process", Process),
			new LuaMethod("IsPointerOverGameObject", IsPointerOverGameObject),
			new LuaMethod("ShouldActivateModule", ShouldActivateModule),
			new LuaMethod("DeactivateModule", DeactivateModule),
			new LuaMethod("ActivateModule", ActivateModule),
			new LuaMethod("UpdateModule", UpdateModule),
			new LuaMethod("IsModuleSupported", IsModuleSupported),
			new LuaMethod("New", _CreateUnityEngine_EventSystems_BaseInputModule),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// No fields or properties are exposed through this table.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.BaseInputModule", typeof(UnityEngine.EventSystems.BaseInputModule), methods, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	/// <summary>
	/// Lua's New raises an error here through luaL_error, so modules are not created from Lua
	/// through this wrapper and the return 0 is not reached.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUnityEngine_EventSystems_BaseInputModule(nint L)
	{
		LuaInterface.LuaDLL.luaL_error(L, "UnityEngine.EventSystems.BaseInputModule class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Process and the other void calls take only the instance, so the argument count is 1 and
	/// nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Process(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		obj.Process();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsPointerOverGameObject(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		// The pointer id from index 2 is truncated toward zero, so 1.9 becomes 1 and -1.5 becomes
		// -1; the boolean answer is then pushed as the single result.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsPointerOverGameObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShouldActivateModule(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		bool o = obj.ShouldActivateModule();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DeactivateModule(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		obj.DeactivateModule();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ActivateModule(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		obj.ActivateModule();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateModule(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		obj.UpdateModule();
		return 0;
	}

	/// <summary>
	/// Returns one boolean, like ShouldActivateModule, with the module at index 1 as the only
	/// argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsModuleSupported(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.BaseInputModule obj = (UnityEngine.EventSystems.BaseInputModule)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseInputModule");
		bool o = obj.IsModuleSupported();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same equality as UIVLayoutWrap.Lua_Eq: non-Unity values become null through as, and Unity's
	/// == treats destroyed objects as null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
