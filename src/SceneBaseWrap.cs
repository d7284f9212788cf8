/*
 * Binds the SceneBase class for Lua: two static calls (ClearCacheScene and DontDestroyOnLoad),
 * instance calls such as Init, LoadScene, Run and Unload, and four fields for ID,
 * SceneCameraControl, LoadSync and AllSceneDataLoaded. Instance methods expect the scene itself in
 * stack slot 1, as Lua's colon syntax supplies, and CheckArgsCount counts that slot, so
 * scene:Run(dt) is two arguments. Each wrapper converts its arguments, calls the matching
 * SceneBase member and pushes at most one result. New raises an error rather than constructing a
 * scene.
 */
using System;
using LuaInterface;

public class SceneBaseWrap
{
	static Type classType = typeof(SceneBase);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetCamera", GetCamera),
			new LuaMethod("ClearCacheScene", ClearCacheScene),
			new LuaMethod("DontDestroyOnLoad", DontDestroyOnLoad),
			new LuaMethod("Init", Init),
			new LuaMethod("GetSceneLuaBridge", GetSceneLuaBridge),
			new LuaMethod("LoadScene", LoadScene),
			new LuaMethod("Unload", Unload),
			new LuaMethod("OnDelete", OnDelete),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("IsInSelectedState", IsInSelectedState),
			new LuaMethod("SetVisible", SetVisible),
			new LuaMethod("AfterSceneLoad", AfterSceneLoad),
			new LuaMethod("Run", Run),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("New", _CreateSceneBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("ID", get_ID, set_ID),
			new LuaField("SceneCameraControl", get_SceneCameraControl, set_SceneCameraControl),
			new LuaField("LoadSync", get_LoadSync, set_LoadSync),
			new LuaField("AllSceneDataLoaded", get_AllSceneDataLoaded, null),
		};

		// TouchListener is passed as the final type argument.
		LuaScriptMgr.RegisterLib(L, "SceneBase", typeof(SceneBase), regs, fields, typeof(TouchListener));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneBase(IntPtr L)
	{
		// No constructor is exposed; calling SceneBase.New from Lua raises an error.
		LuaDLL.luaL_error(L, "SceneBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		// Field accessors share one null check: a table receiver yields an unknown-member message
		// and any other value yields a nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
			}
		}

		// ID is a SceneID enum value pushed as is.
		LuaScriptMgr.Push(L, obj.ID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneCameraControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneCameraControl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneCameraControl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SceneCameraControl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadSync(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LoadSync");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LoadSync on a nil value");
			}
		}

		// LoadSync is pushed as a Lua boolean; set_LoadSync writes it from slot 3.
		LuaScriptMgr.Push(L, obj.LoadSync);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllSceneDataLoaded(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllSceneDataLoaded");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllSceneDataLoaded on a nil value");
			}
		}

		// AllSceneDataLoaded is registered without a setter, so Lua can only read it.
		LuaScriptMgr.Push(L, obj.AllSceneDataLoaded);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
			}
		}

		// GetNetObject fetches slot 3 with the SceneID type, and the cast unboxes it before
		// assignment.
		obj.ID = (SceneID)LuaScriptMgr.GetNetObject(L, 3, typeof(SceneID));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneCameraControl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneCameraControl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneCameraControl on a nil value");
			}
		}

		// GetUnityObject reads slot 3 as a CameraControl reference.
		obj.SceneCameraControl = (CameraControl)LuaScriptMgr.GetUnityObject(L, 3, typeof(CameraControl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoadSync(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneBase obj = (SceneBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LoadSync");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LoadSync on a nil value");
			}
		}

		obj.LoadSync = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L)
	{
		// GetUnityObjectSelf resolves slot 1 as the receiver, passing the class name SceneBase; a
		// count of 1 means the receiver is the only argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// The Camera from SceneBase.GetCamera is pushed as the single result.
		UnityEngine.Camera o = obj.GetCamera();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCacheScene(IntPtr L)
	{
		// Static call with no receiver, so the argument count must be zero.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SceneBase.ClearCacheScene();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DontDestroyOnLoad(IntPtr L)
	{
		// Static call that takes one GameObject from slot 1; no scene receiver is involved.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		SceneBase.DontDestroyOnLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// Init returns nothing, so the wrapper reports zero results.
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneLuaBridge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// The bridge object returned by GetSceneLuaBridge is pushed back as one result.
		SceneLuaBridge o = obj.GetSceneLuaBridge();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// LoadScene takes no arguments besides the receiver.
		obj.LoadScene();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// Unload and OnDelete are separate calls, and each wrapper runs only the member that Lua
		// names.
		obj.Unload();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDelete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		obj.OnDelete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		// Two arguments: the receiver plus a boolean in slot 2, so scene:SetActive(false) passes a
		// count of 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInSelectedState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// The boolean result is pushed so Lua receives true or false.
		bool o = obj.IsInSelectedState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVisible(IntPtr L)
	{
		// Like SetActive, the flag comes from slot 2 and the count includes the receiver.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AfterSceneLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// AfterSceneLoad is exposed as a plain call; this wrapper enforces no order relative to
		// LoadScene.
		obj.AfterSceneLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Run(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		// The number in slot 2 is narrowed from double to float, so scene:Run(0.016) passes
		// 0.016f.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Run(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		// FixedRun takes no value besides the receiver, unlike Run.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneBase obj = (SceneBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneBase");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Equality follows the shared rule: non-Unity operands become null, and two nulls compare
		// equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
