/*
 * Exposes UnityEvent<int> to Lua as UnityEngine.Events.UnityEvent_int, with UnityEventBase as its
 * base type. Callbacks read the event from stack index 1 and the argument from index 2.
 * AddListener and RemoveListener take either a C# UnityAction<int> or a Lua function. A Lua
 * function becomes a closure that pushes the int on the main Lua state and calls it. Invoke turns
 * a Lua number into an int before firing the event.
 */
using System;
using LuaInterface;

public class UnityEvent_intWrap
{
	static Type classType = typeof(UnityEngine.Events.UnityEvent<int>);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
			new LuaMethod("New", _CreateUnityEvent_int),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEvent_int", typeof(UnityEngine.Events.UnityEvent<int>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEvent_int(IntPtr L)
	{
		// New only raises a Lua error; this event type has no Lua constructor.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<int> class does not have a constructor function");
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
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityEngine.Events.UnityAction<int> arg0 = null;
		// The Lua type at index 2 chooses the branch: a function is wrapped in a closure, anything
		// else is unwrapped as a C# delegate.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<int>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// The closure pushes param0 onto mainL, captured here, and calls func with that one
			// argument each time the event fires.
			arg0 = (param0) =>
			{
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
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityEngine.Events.UnityAction<int> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Converted exactly as in AddListener before being passed to RemoveListener.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Events.UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Events.UnityAction<int>));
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
		UnityEngine.Events.UnityEvent<int> obj = (UnityEngine.Events.UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		// The cast truncates the double toward zero: 2.9 becomes 2 and -2.9 becomes -2. A number
		// outside the int range gives an unspecified value under unchecked C# conversion.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Invoke(arg0);
		return 0;
	}
}
