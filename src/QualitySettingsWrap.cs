/*
 * Binds UnityEngine.QualitySettings into Lua as UnityEngine.QualitySettings, with Object as its
 * base type. Register builds a method table and a single-property table and passes both to
 * RegisterLib. Every callback reads its arguments from the Lua stack and returns how many results
 * it pushed.
 */
using System;
using LuaInterface;

public class QualitySettingsWrap
{
	static Type classType = typeof(UnityEngine.QualitySettings);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetQualityLevel", GetQualityLevel),
			new LuaMethod("SetQualityLevel", SetQualityLevel),
			new LuaMethod("New", _CreateUnityEngine_QualitySettings),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("blendWeights", get_blendWeights, set_blendWeights),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.QualitySettings", typeof(UnityEngine.QualitySettings), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_QualitySettings(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-free form is accepted; any argument count above zero raises a Lua
		// error instead.
		if (count == 0)
		{
			UnityEngine.QualitySettings obj = new UnityEngine.QualitySettings();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.QualitySettings.New");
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
	static int get_blendWeights(IntPtr L)
	{
		// This is a static property, so the getter ignores whatever object sits at stack slot 1.
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.blendWeights);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blendWeights(IntPtr L)
	{
		// The new value comes from slot 3, after the target and the key. GetNetObject is asked for
		// a BlendWeights value at that slot.
		UnityEngine.QualitySettings.blendWeights = (UnityEngine.BlendWeights)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.BlendWeights));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = UnityEngine.QualitySettings.GetQualityLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetQualityLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated to an int, so 1.8 selects level 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.QualitySettings.SetQualityLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns any value that is not a UnityEngine.Object into null. Unity's
		// overloaded == also treats a destroyed object as equal to null, so comparing two such
		// values yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
