/*
 * Exposes the SoundManager component to Lua scripts through LuaInterface. Register collects C#
 * callbacks and one property accessor pair and passes them to LuaScriptMgr.RegisterLib under the
 * Lua name "SoundManager", with UnityAllSceneSingletonVisible<SoundManager> as the base type. Each
 * callback reads its arguments from the Lua stack, where index 1 holds the SoundManager instance.
 * It then calls the matching instance method and returns the number of values it pushed back to
 * Lua. Overloaded methods pick a branch from the argument count and the Lua types, and Lua code
 * has no way to construct the class.
 */
using System;
using LuaInterface;

public class SoundManagerWrap
{
	public SoundManagerWrap() { }
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua.
	/// </summary>
	private static System.Type classType = typeof(SoundManager);

	public static void Register(System.IntPtr L)
	{
		// The string in each entry is the name Lua code calls. "New" and "__eq" map to the
		// constructor stub and to the equality metamethod instead of to SoundManager methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("EnableMusic", EnableMusic),
			new LuaMethod("EnableSound", EnableSound),
			new LuaMethod("OnTerminate", OnTerminate),
			new LuaMethod("RemoveAllEffect", RemoveAllEffect),
			new LuaMethod("GC", GC),
			new LuaMethod("PlayEffect", PlayEffect),
			new LuaMethod("PlayMusic", PlayMusic),
			new LuaMethod("StopEffect", StopEffect),
			new LuaMethod("PauseAllEffects", PauseAllEffects),
			new LuaMethod("ResumeAllEffects", ResumeAllEffects),
			new LuaMethod("StopMusic", StopMusic),
			new LuaMethod("PauseMusic", PauseMusic),
			new LuaMethod("ResumeMusic", ResumeMusic),
			new LuaMethod("New", _CreateSoundManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Workable is exposed as a Lua field, so reads and writes go through get_Workable and
		// set_Workable.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Workable", get_Workable, set_Workable),
		};

		LuaScriptMgr.RegisterLib(L, "SoundManager", typeof(SoundManager), regs, fields, typeof(GalvaTra.UnityAllSceneSingletonVisible<SoundManager>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSoundManager(IntPtr L)
	{
		// Calling SoundManager.New from Lua always raises this error instead of creating an
		// instance.
		LuaDLL.luaL_error(L, "SoundManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One return value: typeof(SoundManager).
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Workable(IntPtr L)
	{
		// Index 1 is the object being indexed. A null result means it is not a mapped
		// SoundManager.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager obj = (SoundManager)o;

		// The error text depends on the Lua type at index 1: a table reports an unknown member,
		// and anything else reports indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Workable");
			else
				LuaDLL.luaL_error(L, "attempt to index Workable on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Workable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Workable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager obj = (SoundManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Workable");
			else
				LuaDLL.luaL_error(L, "attempt to index Workable on a nil value");
		}

		// The new value is read from index 3 because a Lua assignment passes the object, the key
		// and then the value.
		obj.Workable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		// Only self is allowed, so the call must be made as obj:OnInit() with no extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.OnInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableMusic(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.OnTerminate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.RemoveAllEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.GC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEffect(IntPtr L)
	{
		// The branch is chosen by stack size including self. For example, obj:PlayEffect(3, 1.0,
		// false) gives a count of 4 and takes the first branch. obj:PlayEffect("hit", 0.5, true,
		// pos) gives a count of 5 and matches the string overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 4)
		{
			SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
			// The four-argument form does no type check and converts the Lua number straight to
			// UInt32. A value of 2.7 becomes 2.
			System.UInt32 arg0 = (System.UInt32)LuaScriptMgr.GetNumber(L, 2);
			System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
			System.Int32 o = obj.PlayEffect(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(SoundManager), typeof(uint), typeof(float), typeof(bool), typeof(LuaInterface.LuaTable)))
		{
			// The five-argument forms differ only in the type at index 2, uint or string. Each is
			// tested with CheckTypes before its values are read.
			SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
			System.UInt32 arg0 = (System.UInt32)LuaDLL.lua_tonumber(L, 2);
			System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Boolean arg2 = LuaDLL.lua_toboolean(L, 4);
			// The position is read from a Lua table at index 5 and converted to a Vector3.
			UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 5);
			System.Int32 o = obj.PlayEffect(arg0, arg1, arg2, arg3);
			// The Int32 returned by PlayEffect is pushed back as the single Lua result.
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5 && LuaScriptMgr.CheckTypes(L, 1, typeof(SoundManager), typeof(string), typeof(float), typeof(bool), typeof(LuaInterface.LuaTable)))
		{
			SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Boolean arg2 = LuaDLL.lua_toboolean(L, 4);
			UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 5);
			System.Int32 o = obj.PlayEffect(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other argument count, or a type mismatch with five arguments, ends up here.
			LuaDLL.luaL_error(L, "invalid arguments to method: SoundManager.PlayEffect");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayMusic(IntPtr L)
	{
		// Both PlayMusic overloads take four stack values, so only the type at index 2 tells them
		// apart. The string form is tested before the uint form.
		int count = LuaDLL.lua_gettop(L);

		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(SoundManager), typeof(string), typeof(float), typeof(bool)))
		{
			SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Boolean arg2 = LuaDLL.lua_toboolean(L, 4);
			obj.PlayMusic(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(SoundManager), typeof(uint), typeof(float), typeof(bool)))
		{
			SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
			System.UInt32 arg0 = (System.UInt32)LuaDLL.lua_tonumber(L, 2);
			System.Single arg1 = (float)LuaDLL.lua_tonumber(L, 3);
			System.Boolean arg2 = LuaDLL.lua_toboolean(L, 4);
			obj.PlayMusic(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SoundManager.PlayMusic");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		// The Lua number is truncated to Int32, the same type that PlayEffect returns to Lua.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.StopEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseAllEffects(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.PauseAllEffects();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeAllEffects(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.ResumeAllEffects();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.StopMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.PauseMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResumeMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager obj = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		obj.ResumeMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Implements Lua's == for these objects by using UnityEngine.Object equality.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null. Two such values
		// therefore compare equal, and Unity's own == also treats a destroyed object as equal to
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
