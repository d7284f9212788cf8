/*
 * Exposes UnityEngine.Time's static clock values to Lua as properties, registering object as the
 * base type. The getters read nothing from the stack and push the current static value, so each
 * read reflects the moment it is made. Only fixedDeltaTime and timeScale have setters, and these
 * write Unity's static settings directly.
 */
using System;
using LuaInterface;

public class TimeWrap
{
	static Type classType = typeof(UnityEngine.Time);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_Time),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Eight of the ten fields have null setters and are read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("time", get_time, null),
			new LuaField("deltaTime", get_deltaTime, null),
			new LuaField("fixedTime", get_fixedTime, null),
			new LuaField("fixedDeltaTime", get_fixedDeltaTime, set_fixedDeltaTime),
			new LuaField("timeScale", get_timeScale, set_timeScale),
			new LuaField("unscaledTime", get_unscaledTime, null),
			new LuaField("unscaledDeltaTime", get_unscaledDeltaTime, null),
			new LuaField("realtimeSinceStartup", get_realtimeSinceStartup, null),
			new LuaField("frameCount", get_frameCount, null),
			new LuaField("timeSinceLevelLoad", get_timeSinceLevelLoad, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Time", typeof(UnityEngine.Time), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Time(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Time obj = new UnityEngine.Time();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Time.New");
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
	static int get_time(IntPtr L)
	{
		// Read from the static property at call time: two reads of time within one frame return
		// the same value, while realtimeSinceStartup advances between them.
		LuaScriptMgr.Push(L, UnityEngine.Time.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.deltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fixedTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.fixedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fixedDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.fixedDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.timeScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unscaledTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.unscaledTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unscaledDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.unscaledDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realtimeSinceStartup(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.realtimeSinceStartup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.frameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeSinceLevelLoad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.timeSinceLevelLoad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fixedDeltaTime(IntPtr L)
	{
		// Slot 3 holds the value even for this static member, matching the setter layout of
		// instance properties; the double is narrowed to float.
		UnityEngine.Time.fixedDeltaTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		// timeScale scales Unity's scaled clocks such as time and deltaTime but not the unscaled
		// ones exposed above; 0.5 makes scaled time run at half speed.
		UnityEngine.Time.timeScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
