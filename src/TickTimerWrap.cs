/*
 * Binds the TickTimer MonoBehaviour to Lua, registering MonoBehaviour as its base. FixedUpdate can
 * be driven from scripts, New always errors, and six members are exposed: four read/write, while
 * EndTime and UpNeedTime have only setters. Accessors read the timer from slot 1 and setters read
 * the value from slot 3, raising a Lua error with a type-dependent message when slot 1 yields no
 * timer.
 */
using System;
using LuaInterface;

public class TickTimerWrap
{
	static Type classType = typeof(TickTimer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FixedUpdate", FixedUpdate),
			new LuaMethod("New", _CreateTickTimer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter makes a member write-only: EndTime and UpNeedTime can be assigned from Lua
		// but not read through this wrapper.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_progress", get_m_progress, set_m_progress),
			new LuaField("m_timer", get_m_timer, set_m_timer),
			new LuaField("TickTime", get_TickTime, set_TickTime),
			new LuaField("onTimeCallBack", get_onTimeCallBack, set_onTimeCallBack),
			new LuaField("EndTime", null, set_EndTime),
			new LuaField("UpNeedTime", null, set_UpNeedTime),
		};

		LuaScriptMgr.RegisterLib(L, "TickTimer", typeof(TickTimer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTickTimer(IntPtr L)
	{
		// No constructor is offered; a MonoBehaviour cannot be created with new, so a TickTimer
		// reaches Lua only as an existing object.
		LuaDLL.luaL_error(L, "TickTimer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_progress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		// A table in slot 1 means a Lua table was indexed with this member name, hence the unknown
		// member message; anything else is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_progress");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_progress on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_progress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_timer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_timer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_timer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_timer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TickTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TickTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TickTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TickTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTimeCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTimeCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTimeCallBack on a nil value");
			}
		}

		// Pushed with PushObject, the same call the TimeCallBack constructor wrapper uses, so Lua
		// gets an object on which TickTimer_TimeCallBackWrap's AddListener can be called.
		LuaScriptMgr.PushObject(L, obj.onTimeCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_progress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_progress");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_progress on a nil value");
			}
		}

		// Component members take the value through GetUnityObject with the expected type, unlike
		// the number and event members below.
		obj.m_progress = (ProgressBar)LuaScriptMgr.GetUnityObject(L, 3, typeof(ProgressBar));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_timer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_timer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_timer on a nil value");
			}
		}

		obj.m_timer = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Text));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TickTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TickTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TickTime on a nil value");
			}
		}

		// GetNumber yields a double that is cast to uint, dropping the fraction: 2.9 becomes 2.
		obj.TickTime = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTimeCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTimeCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTimeCallBack on a nil value");
			}
		}

		// Only an existing TimeCallBack object is accepted; a Lua function is not wrapped here, so
		// scripts either build one with TickTimer.TimeCallBack.New or add listeners to the current
		// one.
		obj.onTimeCallBack = (TickTimer.TimeCallBack)LuaScriptMgr.GetNetObject(L, 3, typeof(TickTimer.TimeCallBack));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
			}
		}

		// Same double-to-uint cast as TickTime, so fractions are dropped.
		obj.EndTime = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpNeedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TickTimer obj = (TickTimer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UpNeedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UpNeedTime on a nil value");
			}
		}

		// Like EndTime, a value assigned here cannot be read back through this wrapper.
		obj.UpNeedTime = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedUpdate(IntPtr L)
	{
		// One slot is expected, the timer itself, so each colon call from Lua runs FixedUpdate
		// once.
		LuaScriptMgr.CheckArgsCount(L, 1);
		TickTimer obj = (TickTimer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TickTimer");
		obj.FixedUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the other wrappers, non-Unity values become null and destroyed objects equal null
		// under UnityEngine.Object's equality.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
