/*
 * Exposes UnityEngine.AssetBundle to Lua. A static CreateFromFile loads a bundle from a path, and
 * instance methods, with the bundle in slot 1, load assets from it, list its asset names and
 * unload it. Arrays go back to Lua through PushArray and single results through Push.
 */
using System;
using LuaInterface;

public class AssetBundleWrap
{
	static Type classType = typeof(UnityEngine.AssetBundle);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreateFromFile", CreateFromFile),
			new LuaMethod("LoadAsset", LoadAsset),
			new LuaMethod("GetAllAssetNames", GetAllAssetNames),
			new LuaMethod("LoadAllAssets", LoadAllAssets),
			new LuaMethod("Unload", Unload),
			new LuaMethod("New", _CreateUnityEngine_AssetBundle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundle", typeof(UnityEngine.AssetBundle), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AssetBundle(IntPtr L)
	{
		// Bundles come from CreateFromFile, so "New" only raises this error.
		LuaDLL.luaL_error(L, "UnityEngine.AssetBundle class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateFromFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// This is a static call: the path is in slot 1 and no bundle instance is read.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.AssetBundle o = UnityEngine.AssetBundle.CreateFromFile(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Two arguments load an asset by name; three add a System.Type from slot 3, read through
		// GetTypeObject, so the named asset is loaded as that type.
		if (count == 2)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Object o = obj.LoadAsset(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type arg1 = LuaScriptMgr.GetTypeObject(L, 3);
			UnityEngine.Object o = obj.LoadAsset(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached with one argument, or with four or more.
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.AssetBundle.LoadAsset");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllAssetNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AssetBundle");
		string[] o = obj.GetAllAssetNames();
		// All the asset names come back to Lua as one array.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAllAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AssetBundle");
		UnityEngine.Object[] o = obj.LoadAllAssets();
		// Every asset in the bundle is loaded and pushed as one array.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		// Needs self and a bool. In Unity, true also unloads the assets already loaded from the
		// bundle, while false unloads only the bundle's own data.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AssetBundle");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Unload(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the other wrappers, values that are not a UnityEngine.Object become null, and ==
		// is Unity's overload, so a destroyed bundle equals nil.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
