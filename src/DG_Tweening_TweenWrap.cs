/*
 * Binds DG.Tweening.Tween to Lua with no usable constructor and two read/write properties,
 * timeScale and onComplete, each registered as a getter/setter pair. Every accessor resolves slot
 * 1 to the Tween instance. If that gives null, it raises a Lua error whose text depends on whether
 * slot 1 is a table (unknown member) or anything else (nil value). Setters take the new value from
 * slot 3 and return no results.
 */
using System;
using LuaInterface;

public class DG_Tweening_TweenWrap
{
	static Type classType = typeof(DG.Tweening.Tween);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_Tween),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("timeScale", get_timeScale, set_timeScale),
			new LuaField("onComplete", get_onComplete, set_onComplete),
		};

		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Tween", typeof(DG.Tweening.Tween), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDG_Tweening_Tween(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DG.Tweening.Tween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DG.Tweening.Tween obj = (DG.Tweening.Tween)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeScale on a nil value");
			}
		}

		// timeScale is a float and reaches Lua as a number.
		LuaScriptMgr.Push(L, obj.timeScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DG.Tweening.Tween obj = (DG.Tweening.Tween)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DG.Tweening.Tween obj = (DG.Tweening.Tween)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeScale on a nil value");
			}
		}

		// Slot 2 is never read. The assigned value comes from slot 3, matching the table, key,
		// value order of a Lua assignment handler, and is narrowed from a Lua number to float.
		obj.timeScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DG.Tweening.Tween obj = (DG.Tweening.Tween)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onComplete");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onComplete on a nil value");
			}
		}

		DG.Tweening.TweenCallback arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		// As with Sequence.AppendCallback, a Lua function is wrapped in a delegate that calls it
		// with no arguments. Any other value is read as a TweenCallback object.
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = () =>
			{
				int top = func.BeginPCall();
				func.PCall(top, 0);
				func.EndPCall(top);
			};
		}

		// Plain assignment replaces any earlier onComplete delegate instead of adding to it.
		obj.onComplete = arg0;
		return 0;
	}
}
