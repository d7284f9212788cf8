/*
 * Exposes the ResourcesManager component to Lua scripts through LuaInterface. Register builds two
 * tables, one of method callbacks and one of property accessors, and registers them as the Lua
 * library "ResourcesManager" with GalvaTra.UnityAllSceneSingleton<ResourcesManager> as its base
 * type. Each method callback checks the Lua argument count, reads self from stack slot 1 and the
 * rest from later slots, calls the matching ResourcesManager member, pushes any results and
 * returns how many values it pushed. The property accessors instead fetch the object with
 * GetLuaObject and raise a Lua error with a member-specific message when it is missing.
 */
using System;
using LuaInterface;

public class ResourcesManagerWrap
{
	/// <summary>
	/// Called once per Lua state to publish the binding; Lua code sees each LuaMethod name as a
	/// callable member and each LuaField as a property of the "ResourcesManager" table.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is mapped to a callback that only raises an error, and "__eq" installs Lua_Eq as
		// the equality metamethod for wrapped objects.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("OnTerminate", OnTerminate),
			new LuaMethod("GetGameObjectTypeByPath", GetGameObjectTypeByPath),
			new LuaMethod("LoadConfig", LoadConfig),
			new LuaMethod("PreloadData", PreloadData),
			new LuaMethod("LoadSystemBaseDataAysn", LoadSystemBaseDataAysn),
			new LuaMethod("SetSystemLoadingState", SetSystemLoadingState),
			new LuaMethod("SetSystemLoadingState2", SetSystemLoadingState2),
			new LuaMethod("SetSystemLoadingState3", SetSystemLoadingState3),
			new LuaMethod("IsFileDownloadedFromServer", IsFileDownloadedFromServer),
			new LuaMethod("GetAssetBundleData", GetAssetBundleData),
			new LuaMethod("UnloadAllAssetsInAssetBundle", UnloadAllAssetsInAssetBundle),
			new LuaMethod("LoadAllAssetsInAssetBundle", LoadAllAssetsInAssetBundle),
			new LuaMethod("GetAssetbundle", GetAssetbundle),
			new LuaMethod("IsFileExist", IsFileExist),
			new LuaMethod("GetLuaScriptFileData", GetLuaScriptFileData),
			new LuaMethod("GetFileData", GetFileData),
			new LuaMethod("GetFileText", GetFileText),
			new LuaMethod("GetBundlePath", GetBundlePath),
			new LuaMethod("LoadUIImages", LoadUIImages),
			new LuaMethod("IsSharedResources", IsSharedResources),
			new LuaMethod("MemoryCollect", MemoryCollect),
			new LuaMethod("RemoveAllUnusedAssetbundles", RemoveAllUnusedAssetbundles),
			new LuaMethod("RemoveAllUnusedAssets", RemoveAllUnusedAssets),
			new LuaMethod("LoadSprite", LoadSprite),
			new LuaMethod("LoadGameObject", LoadGameObject),
			new LuaMethod("GetGameObject", GetGameObject),
			new LuaMethod("UnloadGameObject", UnloadGameObject),
			new LuaMethod("New", _CreateResourcesManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null setter makes that property read-only from Lua, so only
		// IsAllFileDataDownloadFromServer and SystemLoadingState can be assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("IsAllFileDataDownloadFromServer", get_IsAllFileDataDownloadFromServer, set_IsAllFileDataDownloadFromServer),
			new LuaField("BasePathURL", get_BasePathURL, null),
			new LuaField("WriteablePath", get_WriteablePath, null),
			new LuaField("Config", get_Config, null),
			new LuaField("SystemLoadingState", get_SystemLoadingState, set_SystemLoadingState),
		};

		// The final argument names the base type, which links this library to the binding
		// registered for the generic singleton class.
		LuaScriptMgr.RegisterLib(L, "ResourcesManager", typeof(ResourcesManager), methods, fields, typeof(GalvaTra.UnityAllSceneSingleton<ResourcesManager>));
	}

	/// <summary>
	/// Cached once and returned by GetClassType, so Lua receives the same System.Type object on
	/// every call.
	/// </summary>
	static Type classType = typeof(ResourcesManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResourcesManager(IntPtr L)
	{
		// Lua cannot construct a ResourcesManager; calling ResourcesManager.New only reports this
		// error.
		LuaDLL.luaL_error(L, "ResourcesManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Property getters receive the indexed object in slot 1. A null result from GetLuaObject leads
    /// to a Lua error: a table in slot 1 means the member was looked up on the class table rather
    /// than an instance, and any other type is reported as indexing a nil value.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int get_IsAllFileDataDownloadFromServer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) { 
               // In standard Lua, luaL_error raises an error and does not return normally, so the
               // push below is meant to run only for a non-null obj.
               LuaDLL.luaL_error(L, "unknown member name IsAllFileDataDownloadFromServer");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index IsAllFileDataDownloadFromServer on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.IsAllFileDataDownloadFromServer);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int get_BasePathURL(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name BasePathURL");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index BasePathURL on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.BasePathURL);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int get_WriteablePath(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name WriteablePath");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index WriteablePath on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.WriteablePath);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int get_Config(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name Config");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index Config on a nil value");
            }
        }

        // Config goes through PushValue rather than Push, unlike the first three getters;
        // SystemLoadingState below does the same.
        LuaScriptMgr.PushValue(L, obj.Config);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int get_SystemLoadingState(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name SystemLoadingState");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index SystemLoadingState on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.SystemLoadingState);
        return 1;
    }

    /// <summary>
    /// Setters run as a __newindex handler, which gets the object, the key and the new value, so
    /// the value is read from slot 3 and slot 2 (the property name) is skipped.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int set_IsAllFileDataDownloadFromServer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1); 
        
            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name IsAllFileDataDownloadFromServer");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index IsAllFileDataDownloadFromServer on a nil value");
            }
        }

        // The Lua value in slot 3 is converted by GetBoolean before assignment; nothing is pushed
        // back, so the callback returns 0.
        obj.IsAllFileDataDownloadFromServer = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    static int set_SystemLoadingState(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        ResourcesManager obj = (ResourcesManager)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1); 
        
            if (types == LuaTypes.LUA_TTABLE) { 
               LuaDLL.luaL_error(L, "unknown member name SystemLoadingState");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index SystemLoadingState on a nil value");
            }
        }

        // The value must arrive as a wrapped .NET object; GetNetObject is given
        // typeof(LoadingProfiler) so it can check the type before the cast.
        obj.SystemLoadingState = (LoadingProfiler)LuaScriptMgr.GetNetObject(L, 3, typeof(LoadingProfiler));
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		// The count includes self, so a count of 1 means Lua calls this with colon syntax and no
		// other arguments, e.g. rm:OnInit().
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		obj.OnInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		obj.OnTerminate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectTypeByPath(IntPtr L)
	{
		// Expects self plus one path string; the returned GameObjectType is pushed as the single
		// result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		GameObjectType o = obj.GetGameObjectTypeByPath(path);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		// Slot 2 must be a Lua array of numbers; GetArrayNumber<byte> turns it into the byte
		// buffer passed to LoadConfig.
		byte[] buffer = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.LoadConfig(buffer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		// The IEnumerator returned by PreloadData is pushed to Lua as an object and is not
		// advanced here; whoever receives it decides how to iterate it.
		System.Collections.IEnumerator o = obj.PreloadData();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSystemBaseDataAysn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		// Same pattern as PreloadData: the enumerator from LoadSystemBaseDataAysn is returned to
		// Lua unstarted by this callback.
		System.Collections.IEnumerator o = obj.LoadSystemBaseDataAysn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSystemLoadingState(IntPtr L)
	{
		// Five slots: self, a wrapped LoadingState object, a message string, then count and total
		// as numbers.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		LoadingState objTypes = (LoadingState)LuaScriptMgr.GetNetObject(L, 2, typeof(LoadingState));
		string subMsg = LuaScriptMgr.GetLuaString(L, 3);
		// Lua numbers arrive as doubles and are cast to uint, so a fractional value is truncated,
		// e.g. 3.9 becomes 3.
		uint count = (uint)LuaScriptMgr.GetNumber(L, 4);
		uint total = (uint)LuaScriptMgr.GetNumber(L, 5);
		obj.SetSystemLoadingState(objTypes, subMsg, count, total);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSystemLoadingState2(IntPtr L)
	{
		// Reads the same five arguments as SetSystemLoadingState and differs only in calling
		// SetSystemLoadingState2.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		LoadingState objTypes = (LoadingState)LuaScriptMgr.GetNetObject(L, 2, typeof(LoadingState));
		string subMsg = LuaScriptMgr.GetLuaString(L, 3);
		uint count = (uint)LuaScriptMgr.GetNumber(L, 4);
		uint total = (uint)LuaScriptMgr.GetNumber(L, 5);
		obj.SetSystemLoadingState2(objTypes, subMsg, count, total);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSystemLoadingState3(IntPtr L)
	{
		// Reads the same five arguments again and forwards them to SetSystemLoadingState3.
		LuaScriptMgr.CheckArgsCount(L, 5);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		LoadingState objTypes = (LoadingState)LuaScriptMgr.GetNetObject(L, 2, typeof(LoadingState));
		string subMsg = LuaScriptMgr.GetLuaString(L, 3);
		uint count = (uint)LuaScriptMgr.GetNumber(L, 4);
		uint total = (uint)LuaScriptMgr.GetNumber(L, 5);
		obj.SetSystemLoadingState3(objTypes, subMsg, count, total);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFileDownloadedFromServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string url = LuaScriptMgr.GetLuaString(L, 2);
		// The url string from slot 2 is passed through unchanged, and the bool result is pushed as
		// the single return value.
		bool o = obj.IsFileDownloadedFromServer(url);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetBundleData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string assetPath = LuaScriptMgr.GetLuaString(L, 2);
		AssetBundleData o = obj.GetAssetBundleData(assetPath);
		// AssetBundleData is pushed with PushObject, so Lua gets a wrapped object rather than a
		// converted value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAllAssetsInAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
		// The isRemove flag from slot 3 is forwarded as the second argument of
		// UnloadAllAssetsInAssetBundle.
		bool isRemove = LuaScriptMgr.GetBoolean(L, 3);
		obj.UnloadAllAssetsInAssetBundle(bundlePath, isRemove);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAllAssetsInAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
		// Takes only self and a bundle path and pushes nothing back to Lua.
		obj.LoadAllAssetsInAssetBundle(bundlePath);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetbundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
		// isBlock comes from slot 3; the resulting AssetBundleData array is pushed to Lua with
		// PushArray as one value.
		bool isBlock = LuaScriptMgr.GetBoolean(L, 3);
		AssetBundleData[] o = obj.GetAssetbundle(bundlePath, isBlock);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFileExist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
		// Returns a single bool for the path in slot 2.
		bool o = obj.IsFileExist(bundlePath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaScriptFileData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string assetPath = LuaScriptMgr.GetLuaString(L, 2);
		// The byte array from GetLuaScriptFileData is pushed with PushArray as one return value;
		// GetFileData below does the same.
		byte[] o = obj.GetLuaScriptFileData(assetPath);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string assetPath = LuaScriptMgr.GetLuaString(L, 2);
		byte[] o = obj.GetFileData(assetPath);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		// The bool in slot 3 is passed as GetFileText's second parameter, and the string result is
		// pushed.
		bool encoding = LuaScriptMgr.GetBoolean(L, 3);
		string o = obj.GetFileText(path, encoding);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundlePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 is read with GetNetObject and cast to string, unlike the path in slot 2, which
		// goes through GetLuaString.
		string filename = (string)LuaScriptMgr.GetNetObject(L, 3, typeof(string));
		string o = obj.GetBundlePath(path, ref filename);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, filename);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUIImages(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 must hold a Unity Transform; GetUnityObject is given the expected type so it can
		// check the value before the cast.
		UnityEngine.Transform trans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		obj.LoadUIImages(path, trans);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSharedResources(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string assetPath = LuaScriptMgr.GetLuaString(L, 2);
		// Returns one bool saying whether the asset path in slot 2 counts as a shared resource.
		bool o = obj.IsSharedResources(assetPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MemoryCollect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		// Takes only self; MemoryCollect, RemoveAllUnusedAssetbundles and RemoveAllUnusedAssets
		// below all follow the same no-result pattern.
		obj.MemoryCollect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllUnusedAssetbundles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		obj.RemoveAllUnusedAssetbundles();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllUnusedAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		obj.RemoveAllUnusedAssets();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string assetPath = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Sprite o = obj.LoadSprite(assetPath);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
		string path = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 position = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Quaternion quaternion = LuaScriptMgr.GetQuaternion(L, 4);
		// Needs exactly four slots: self, path, a Vector3 position from slot 3 and a Quaternion
		// rotation from slot 4; the GameObject returned by LoadGameObject is pushed.
		UnityEngine.GameObject o = obj.LoadGameObject(path, position, quaternion);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObject(IntPtr L)
	{
		// Overloads are picked by the number of values on the Lua stack, since GetGameObject has
		// two C# signatures.
		int count = LuaDLL.lua_gettop(L);

		// Four values means self, parent GameObject, path and the isLogError flag, which selects
		// the short overload.
		if (count == 4)
		{
			ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
			UnityEngine.GameObject parent = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			string path = LuaScriptMgr.GetLuaString(L, 3);
			bool isLogError = LuaScriptMgr.GetBoolean(L, 4);
			UnityEngine.GameObject o = obj.GetGameObject(parent, path, isLogError);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6)
		{
			ResourcesManager obj = (ResourcesManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourcesManager");
			UnityEngine.GameObject parent = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			string path = LuaScriptMgr.GetLuaString(L, 3);
			bool isLogError = LuaScriptMgr.GetBoolean(L, 4);
			UnityEngine.Vector3 position = LuaScriptMgr.GetVector3(L, 5);
			UnityEngine.Quaternion quaternion = LuaScriptMgr.GetQuaternion(L, 6);
			UnityEngine.GameObject o = obj.GetGameObject(parent, path, isLogError, position, quaternion);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

	   // Any other count, such as 5 (a position without a rotation), matches neither overload and
	   // raises this Lua error.
	   LuaDLL.luaL_error(L, "invalid arguments to method: ResourcesManager.GetGameObject");
	   return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadGameObject(IntPtr L)
	{
		// UnloadGameObject is static, so slot 1 holds the GameObject itself rather than self, and
		// Lua calls it with dot syntax, e.g. ResourcesManager.UnloadGameObject(go).
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		ResourcesManager.UnloadGameObject(go);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
	    // Both operands are fetched with GetLuaObject and converted to UnityEngine.Object with the
	    // as operator.
	    LuaScriptMgr.CheckArgsCount(L, 2);
    	UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
    	UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
    	// Uses UnityEngine.Object's overloaded == operator, so the result follows Unity's equality
    	// rules, under which a destroyed object compares equal to null, rather than plain
    	// reference identity.
    	bool o = obj1 == obj2;
    	LuaScriptMgr.Push(L, o);
    	return 1;
    }
}
