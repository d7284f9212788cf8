/*
 * Exposes a SceneManager instance to Lua scripts through the LuaInterface binding layer. Register
 * builds one table of method callbacks and one of field getter/setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name "SceneManager". Every callback follows the Lua
 * C-function convention: it reads arguments from the Lua stack by position, with the receiver at
 * index 1, calls the matching SceneManager member, pushes any result, and returns how many values
 * it pushed. Field accessors read the receiver from index 1, and setters take the new value from
 * index 3. Method wrappers check the exact argument count first and fetch the receiver with
 * GetUnityObjectSelf.
 */
using System;
using LuaInterface;

public class SceneManagerWrap
{
	/// <summary>
	/// Cached once per type so that GetClassType can push it without calling typeof on every call.
	/// </summary>
	private static Type classType = typeof(SceneManager);

	/// <summary>
	/// Lua code can reach the names below only after this has run against the given Lua state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string on each entry is the name Lua scripts call, so renaming a string breaks every
		// script that uses it. "New" is mapped to a callback that only raises an error, and "__eq"
		// installs the equality metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHomeScene", GetHomeScene),
			new LuaMethod("GetLoadingProgress", GetLoadingProgress),
			new LuaMethod("UpdateLoadingState", UpdateLoadingState),
			new LuaMethod("GetLoadingProcess", GetLoadingProcess),
			new LuaMethod("ShowScene", ShowScene),
			new LuaMethod("GetSceneCamera", GetSceneCamera),
			new LuaMethod("GetUICamera", GetUICamera),
			new LuaMethod("MoveCameras", MoveCameras),
			new LuaMethod("SetBlur", SetBlur),
			new LuaMethod("RecoverPreScene", RecoverPreScene),
			new LuaMethod("SetNextScene", SetNextScene),
			new LuaMethod("ReloadScene", ReloadScene),
			new LuaMethod("GetScene", GetScene),
			new LuaMethod("RemoveUnuseScenes", RemoveUnuseScenes),
			new LuaMethod("GetSceneData", GetSceneData),
			new LuaMethod("ScreenShotToToTexture", ScreenShotToToTexture),
			new LuaMethod("New", _CreateSceneManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua-visible name with a getter and a setter. LastSceneID and
		// NextSceneID pass null as the setter, so Lua can read them but not assign them.
		// _curShipUuid and CurShipUuid are separate entries with their own accessors.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_curShipUuid", get__curShipUuid, set__curShipUuid),
			new LuaField("SceneTexture", get_SceneTexture, set_SceneTexture),
			new LuaField("CurrSceneID", get_CurrSceneID, set_CurrSceneID),
			new LuaField("LastSceneID", get_LastSceneID, null),
			new LuaField("CurrentScene", get_CurrentScene, set_CurrentScene),
			new LuaField("HomeEditorStatus", get_HomeEditorStatus, set_HomeEditorStatus),
			new LuaField("CurShipUuid", get_CurShipUuid, set_CurShipUuid),
			new LuaField("LoadingOver", get_LoadingOver, set_LoadingOver),
			new LuaField("NextSceneID", get_NextSceneID, null),
			new LuaField("BattleSceneMapName", get_BattleSceneMapName, set_BattleSceneMapName),
			new LuaField("SpecailCameraPath", get_SpecailCameraPath, set_SpecailCameraPath),
		};

		// The last argument names the base type that is registered together with SceneManager.
		LuaScriptMgr.RegisterLib(L, "SceneManager", typeof(SceneManager), regs, fields, typeof(GalvaTra.UnityAllSceneSingleton<SceneManager>));
	}

	/// <summary>
	/// The attribute lets native code call this static method through a LuaCSFunction delegate on
	/// ahead-of-time compiled platforms. Every callback in this class carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneManager(IntPtr L)
	{
		// Raising a Lua error here means a script calling SceneManager.New() fails at once instead
		// of receiving an instance.
		LuaDLL.luaL_error(L, "SceneManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself, so Lua gets the type object rather than a SceneManager
		// instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__curShipUuid(IntPtr L)
	{
		// Index 1 is the value being indexed. GetLuaObject returns the C# object behind it, or
		// null when there is none. A non-null object of another type makes the cast throw
		// InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			// The Lua type of index 1 chooses the error text. A table means a name that is not a
			// member, and anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _curShipUuid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _curShipUuid on a nil value");
			}
		}

		// Returning 1 tells Lua that one value, the field's current value, was pushed as the
		// result.
		LuaScriptMgr.Push(L, obj._curShipUuid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneTexture on a nil value");
			}
		}

		// Pushes the Texture2D reference held in the field.
		LuaScriptMgr.Push(L, obj.SceneTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrSceneID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrSceneID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrSceneID on a nil value");
			}
		}

		// Pushes the current scene id so that Lua can compare it or pass it back to ShowScene,
		// GetScene or GetSceneData.
		LuaScriptMgr.Push(L, obj.CurrSceneID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastSceneID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastSceneID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastSceneID on a nil value");
			}
		}

		// Only a getter exists for this name, so Lua reads it but cannot assign it through this
		// binding.
		LuaScriptMgr.Push(L, obj.LastSceneID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentScene(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentScene");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentScene on a nil value");
			}
		}

		// Pushes the SceneBase held in CurrentScene.
		LuaScriptMgr.Push(L, obj.CurrentScene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HomeEditorStatus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HomeEditorStatus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HomeEditorStatus on a nil value");
			}
		}

		// Pushes the editor status value as stored on the manager.
		LuaScriptMgr.Push(L, obj.HomeEditorStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurShipUuid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurShipUuid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurShipUuid on a nil value");
			}
		}

		// Reads the CurShipUuid member, which is separate from the _curShipUuid member exposed
		// above.
		LuaScriptMgr.Push(L, obj.CurShipUuid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LoadingOver(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LoadingOver");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LoadingOver on a nil value");
			}
		}

		// Pushes the boolean flag so scripts can poll it.
		LuaScriptMgr.Push(L, obj.LoadingOver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextSceneID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NextSceneID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NextSceneID on a nil value");
			}
		}

		// Read-only from Lua like LastSceneID. SetNextScene is the only method registered here
		// that takes a scene id for the next scene.
		LuaScriptMgr.Push(L, obj.NextSceneID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BattleSceneMapName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BattleSceneMapName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BattleSceneMapName on a nil value");
			}
		}

		// Pushes the string stored in BattleSceneMapName.
		LuaScriptMgr.Push(L, obj.BattleSceneMapName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpecailCameraPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpecailCameraPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpecailCameraPath on a nil value");
			}
		}

		// Pushes the path string stored in SpecailCameraPath.
		LuaScriptMgr.Push(L, obj.SpecailCameraPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__curShipUuid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		// Setters use the same receiver check and error texts as the getters, so a bad receiver
		// fails before the value is read.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _curShipUuid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _curShipUuid on a nil value");
			}
		}

		// For a field assignment, index 2 holds the field name and index 3 the new value, which is
		// why index 2 is never read. Lua numbers arrive as double and the cast truncates toward
		// zero, so 42.9 is stored as 42.
		obj._curShipUuid = (uint)LuaScriptMgr.GetNumber(L, 3);
		// Returning 0 means nothing is pushed, because an assignment yields no value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SceneTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SceneTexture on a nil value");
			}
		}

		// The value at index 3 must be a Texture2D userdata, fetched through the Unity-object path
		// with that type.
		obj.SceneTexture = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrSceneID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrSceneID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrSceneID on a nil value");
			}
		}

		// The scene id is fetched as a .NET object of type SceneID and cast back, so index 3 has
		// to hold a value of that type.
		obj.CurrSceneID = (SceneID)LuaScriptMgr.GetNetObject(L, 3, typeof(SceneID));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentScene(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentScene");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentScene on a nil value");
			}
		}

		// The new scene is fetched through the Unity-object path as a SceneBase.
		obj.CurrentScene = (SceneBase)LuaScriptMgr.GetUnityObject(L, 3, typeof(SceneBase));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HomeEditorStatus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HomeEditorStatus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HomeEditorStatus on a nil value");
			}
		}

		// The status is fetched as an EditorStatus object and cast before assignment.
		obj.HomeEditorStatus = (EditorStatus)LuaScriptMgr.GetNetObject(L, 3, typeof(EditorStatus));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurShipUuid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurShipUuid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurShipUuid on a nil value");
			}
		}

		// Truncated to uint the same way as _curShipUuid, so 7.5 becomes 7.
		obj.CurShipUuid = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LoadingOver(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LoadingOver");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LoadingOver on a nil value");
			}
		}

		// Reads index 3 as a Lua boolean.
		obj.LoadingOver = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BattleSceneMapName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BattleSceneMapName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BattleSceneMapName on a nil value");
			}
		}

		// Reads index 3 as a string.
		obj.BattleSceneMapName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpecailCameraPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneManager obj = (SceneManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpecailCameraPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpecailCameraPath on a nil value");
			}
		}

		// Stores the string read from index 3 into SpecailCameraPath.
		obj.SpecailCameraPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHomeScene(IntPtr L)
	{
		// The count includes the receiver, so a colon call such as mgr:GetHomeScene() passes
		// exactly 1. Any other count fails here before SceneManager is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The type name is passed along so a wrong receiver can be reported as SceneManager.
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		HomeScene o = obj.GetHomeScene();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadingProgress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		UnityEngine.AsyncOperation o = obj.GetLoadingProgress();
		// The AsyncOperation goes through PushObject, the general object path, instead of a typed
		// Push overload.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateLoadingState(IntPtr L)
	{
		// Three values are required: the receiver and two numbers. Each number is truncated toward
		// zero, so arguments 2.9 and 5.1 arrive as 2 and 5.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.UpdateLoadingState(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadingProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// The int result is pushed as a Lua number.
		int o = obj.GetLoadingProcess();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Index 2 must hold a SceneID object, fetched the same way as the CurrSceneID setter does.
		SceneID arg0 = (SceneID)LuaScriptMgr.GetNetObject(L, 2, typeof(SceneID));
		obj.ShowScene(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Returns whatever Camera GetSceneCamera gives, pushed as a Unity object.
		UnityEngine.Camera o = obj.GetSceneCamera();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUICamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		UnityEngine.Camera o = obj.GetUICamera();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveCameras(IntPtr L)
	{
		// Four values are required: the receiver, two Vector3 values and one number that is
		// narrowed from double to float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.MoveCameras(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBlur(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// The single argument after the receiver is read as a boolean and passed on unchanged.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetBlur(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoverPreScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Takes no arguments besides the receiver and pushes nothing back.
		obj.RecoverPreScene();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNextScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Passes the scene id from index 2 to SetNextScene.
		SceneID arg0 = (SceneID)LuaScriptMgr.GetNetObject(L, 2, typeof(SceneID));
		obj.SetNextScene(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReloadScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Takes only the receiver and returns no values to Lua.
		obj.ReloadScene();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		SceneID arg0 = (SceneID)LuaScriptMgr.GetNetObject(L, 2, typeof(SceneID));
		// Looks up the SceneBase for the given id and pushes it as the single result.
		SceneBase o = obj.GetScene(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUnuseScenes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Takes only the receiver and returns no values to Lua.
		obj.RemoveUnuseScenes();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		SceneID arg0 = (SceneID)LuaScriptMgr.GetNetObject(L, 2, typeof(SceneID));
		// SceneTransitionData is nested in SceneManager and goes back through PushObject, like the
		// AsyncOperation result.
		SceneManager.SceneTransitionData o = obj.GetSceneData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenShotToToTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneManager obj = (SceneManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneManager");
		// Takes only the receiver and returns nothing. Any texture it produces is not pushed here.
		obj.ScreenShotToToTexture();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Runs as the __eq metamethod, so Lua passes both operands of == as indices 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns anything that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, under which a destroyed object equals
		// null. Two operands that both failed the cast are both null and therefore compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
