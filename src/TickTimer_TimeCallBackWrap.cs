/*
 * Binds TickTimer.TimeCallBack, a UnityEvent type, to Lua so scripts can create one and attach
 * listeners to it. A Lua function given to AddListener is wrapped in a UnityAction that makes a
 * protected call with no arguments.
 */
using System;
using LuaInterface;

public class TickTimer_TimeCallBackWrap
{
	static Type classType = typeof(TickTimer.TimeCallBack);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("New", _CreateTickTimer_TimeCallBack),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TickTimer.TimeCallBack", typeof(TickTimer.TimeCallBack), regs, fields, typeof(UnityEngine.Events.UnityEvent));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTickTimer_TimeCallBack(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-free form constructs; any argument raises a Lua error naming the
		// method.
		if (count == 0)
		{
			TickTimer.TimeCallBack obj = new TickTimer.TimeCallBack();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: TickTimer.TimeCallBack.New");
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
	static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf is used rather than GetUnityObjectSelf, since a UnityEvent is not a
		// UnityEngine.Object.
		TickTimer.TimeCallBack obj = (TickTimer.TimeCallBack)LuaScriptMgr.GetNetObjectSelf(L, 1, "TickTimer.TimeCallBack");
		UnityEngine.Events.UnityAction arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// Each call builds a new wrapper, so adding the same Lua function twice registers two
			// separate listeners.
			arg0 = () =>
			{
				int top = func.BeginPCall();
				func.PCall(top, 0);
				func.EndPCall(top);
			};
		}

		obj.AddListener(arg0);
		return 0;
	}
}
