using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.AnimationClip, registered with UnityEngine.Object as its parent
/// type.
/// </summary>
public class AnimationClipWrap
{
	static Type classType = typeof(UnityEngine.AnimationClip);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetCurve", SetCurve),
			new LuaMethod("AddEvent", AddEvent),
			new LuaMethod("SampleAnimation", SampleAnimation),
			new LuaMethod("New", _CreateUnityEngine_AnimationClip),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// length has a null setter and is read-only from Lua. The other three fields are
		// read/write.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("legacy", get_legacy, set_legacy),
			new LuaField("frameRate", get_frameRate, set_frameRate),
			new LuaField("wrapMode", get_wrapMode, set_wrapMode),
			new LuaField("length", get_length, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationClip", typeof(UnityEngine.AnimationClip), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AnimationClip(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is exposed. Any argument count other than zero raises
		// an error.
		if (count == 0)
		{
			UnityEngine.AnimationClip obj = new UnityEngine.AnimationClip();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.AnimationClip.New");
		}

		// Reached only if luaL_error returned, which it does not do normally.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_legacy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		// A table at slot 1 means the member was read from the class table, not from an instance.
		// Both branches raise, so obj is non-null below.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legacy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legacy on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.legacy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name frameRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index frameRate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.frameRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wrapMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_length(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index length on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_legacy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name legacy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index legacy on a nil value");
			}
		}

		// Setters follow __newindex order: the object is in slot 1, the key in slot 2 and the new
		// value in slot 3.
		obj.legacy = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frameRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name frameRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index frameRate on a nil value");
			}
		}

		// The Lua double is narrowed to float, so precision beyond float is lost.
		obj.frameRate = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		// The value in slot 3 is fetched with the WrapMode type and then unboxed.
		obj.wrapMode = (UnityEngine.WrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.WrapMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurve(IntPtr L)
	{
		// Five slots: self plus the four parameters of SetCurve.
		LuaScriptMgr.CheckArgsCount(L, 5);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AnimationClip");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 is read as a System.Type object.
		System.Type arg1 = LuaScriptMgr.GetTypeObject(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		UnityEngine.AnimationCurve arg3 = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 5, typeof(UnityEngine.AnimationCurve));
		obj.SetCurve(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AnimationClip");
		UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.AnimationEvent));
		obj.AddEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SampleAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.AnimationClip obj = (UnityEngine.AnimationClip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.AnimationClip");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// The sample time is narrowed from double to float.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SampleAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded ==, so a destroyed clip equals nil. Non-Unity values become null
		// before the comparison.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
