/*
 * Exposes UnityEvent<Vector2> to Lua as the library UnityEngine.Events.UnityEvent_Vector2,
 * registered with UnityEventBase as its base type. Register passes a table of C# callbacks to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments by position from the Lua stack L,
 * with the event itself at index 1, and returns the number of values it pushed back. AddListener
 * and RemoveListener accept either a C# UnityAction or a Lua function. A Lua function is wrapped
 * in a new closure that calls it with the Vector2 argument.
 */
using System;
using LuaInterface;

public class UnityEvent_Vector2Wrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("New", _CreateUnityEvent_Vector2),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The fields table is empty, so only the five methods above are visible from Lua.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEvent_Vector2", typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEvent_Vector2(IntPtr L)
	{
		// New never builds an event; a script that calls it gets a Lua error.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<UnityEngine.Vector2> class does not have a constructor function");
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
		UnityEngine.Events.UnityEvent<UnityEngine.Vector2> obj = (UnityEngine.Events.UnityEvent<UnityEngine.Vector2>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<UnityEngine.Vector2>");
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> arg0 = null;
		// The type at index 2 picks how the listener is obtained: any non-function value is
		// unwrapped as a C# UnityAction<Vector2>.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// The closure pushes onto mainL, the manager's main state, not onto L, because it can
			// run later from C# after this call has returned.
			arg0 = (param0) =>
			{
				// BeginPCall returns a stack position that PCall and EndPCall both take; the 1
				// passed to PCall matches the single pushed Vector2.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.AddListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Events.UnityEvent<UnityEngine.Vector2> obj = (UnityEngine.Events.UnityEvent<UnityEngine.Vector2>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<UnityEngine.Vector2>");
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// The listener is converted the same way as in AddListener before it is passed to
		// RemoveListener.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.RemoveListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Invoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Events.UnityEvent<UnityEngine.Vector2> obj = (UnityEngine.Events.UnityEvent<UnityEngine.Vector2>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<UnityEngine.Vector2>");
		// Index 2 is read as a Vector2 and passed to Invoke, which calls the event's listeners
		// with it.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
