/*
 * Exposes the static members of UnityEngine.Application to Lua under "UnityEngine.Application".
 * Register lists callbacks for the methods and a getter and setter pair for each property. Getters
 * and methods use the static members directly, so they read no instance from the stack, while
 * setters take their new value from slot 3. RegisterLogCallback turns a Lua function into a Unity
 * log delegate that calls back into the main Lua state.
 */
using System;
using LuaInterface;

public class ApplicationWrap
{
	static Type classType = typeof(UnityEngine.Application);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Quit", Quit),
			new LuaMethod("LoadLevel", LoadLevel),
			new LuaMethod("LoadLevelAsync", LoadLevelAsync),
			new LuaMethod("OpenURL", OpenURL),
			new LuaMethod("RegisterLogCallback", RegisterLogCallback),
			new LuaMethod("New", _CreateUnityEngine_Application),
			new LuaMethod("GetClassType", GetClassType),
		};

		// isPlaying, isMobilePlatform, platform, loadedLevel and loadedLevelName are given null
		// setters, so Lua can only read them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("dataPath", get_dataPath, set_dataPath),
			new LuaField("persistentDataPath", get_persistentDataPath, set_persistentDataPath),
			new LuaField("streamingAssetsPath", get_streamingAssetsPath, set_streamingAssetsPath),
			new LuaField("temporaryCachePath", get_temporaryCachePath, set_temporaryCachePath),
			new LuaField("productName", get_productName, set_productName),
			new LuaField("version", get_version, set_version),
			new LuaField("systemLanguage", get_systemLanguage, set_systemLanguage),
			new LuaField("isPlaying", get_isPlaying, null),
			new LuaField("isMobilePlatform", get_isMobilePlatform, null),
			new LuaField("platform", get_platform, null),
			new LuaField("targetFrameRate", get_targetFrameRate, set_targetFrameRate),
			new LuaField("runInBackground", get_runInBackground, set_runInBackground),
			new LuaField("loadedLevel", get_loadedLevel, null),
			new LuaField("loadedLevelName", get_loadedLevelName, null),
		};

		// object is passed as the base type here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Application", typeof(UnityEngine.Application), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Application(IntPtr L)
	{
		// Only a call with no arguments builds an instance; any argument makes it raise the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Application obj = new UnityEngine.Application();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Application.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataPath(IntPtr L)
	{
		// Getters read nothing from the stack, since the values are static.
		LuaScriptMgr.Push(L, UnityEngine.Application.dataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_persistentDataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.persistentDataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_streamingAssetsPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.streamingAssetsPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_temporaryCachePath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.temporaryCachePath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_productName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.productName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_version(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.version);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemLanguage(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.systemLanguage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMobilePlatform(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isMobilePlatform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platform(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.platform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetFrameRate(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.targetFrameRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runInBackground(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.runInBackground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadedLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.loadedLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadedLevelName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.loadedLevelName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataPath(IntPtr L)
	{
		// Setters take the new value from slot 3 and do not read slots 1 and 2.
		UnityEngine.Application.dataPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_persistentDataPath(IntPtr L)
	{
		UnityEngine.Application.persistentDataPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_streamingAssetsPath(IntPtr L)
	{
		UnityEngine.Application.streamingAssetsPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_temporaryCachePath(IntPtr L)
	{
		UnityEngine.Application.temporaryCachePath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_productName(IntPtr L)
	{
		UnityEngine.Application.productName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_version(IntPtr L)
	{
		UnityEngine.Application.version = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_systemLanguage(IntPtr L)
	{
		// Slot 3 is converted to SystemLanguage through GetNetObject.
		UnityEngine.Application.systemLanguage = (UnityEngine.SystemLanguage)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SystemLanguage));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetFrameRate(IntPtr L)
	{
		// The Lua number is truncated to int, so 29.9 becomes 29.
		UnityEngine.Application.targetFrameRate = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runInBackground(IntPtr L)
	{
		UnityEngine.Application.runInBackground = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Quit(IntPtr L)
	{
		// Checked against an argument count of zero before the call.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Application.Quit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The scene name comes from slot 1, because a static method has no self slot.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Application.LoadLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadLevelAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The AsyncOperation goes back to Lua as the single result.
		UnityEngine.AsyncOperation o = UnityEngine.Application.LoadLevelAsync(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenURL(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Application.OpenURL(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterLogCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Application.LogCallback arg0 = null;
		// Slot 1 may hold a Lua function or an existing C# LogCallback, and its Lua type decides
		// which path builds arg0.
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			// A value that is not a Lua function is converted straight to LogCallback through
			// GetNetObject.
			arg0 = (UnityEngine.Application.LogCallback)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Application.LogCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			// The delegate runs after this call has returned, so it pushes onto the main state
			// from LuaScriptMgr.Instance and not onto the L of this call.
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0, param1, param2) =>
			{
				// BeginPCall gives the stack top. The three values Unity passes (message, stack
				// trace, log type) are pushed, PCall runs the function with 3 arguments, and
				// EndPCall(top) goes back to that top.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				LuaScriptMgr.Push(mainL, param1);
				LuaScriptMgr.Push(mainL, param2);
				func.PCall(top, 3);
				func.EndPCall(top);
			};
		}

		// The delegate goes to Unity, which calls it for each log message.
		UnityEngine.Application.RegisterLogCallback(arg0);
		return 0;
	}
}
