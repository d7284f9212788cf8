/*
 * Exposes the TouchListener gesture handlers to Lua scripts. Register builds a table of
 * name-to-callback pairs and hands it to LuaScriptMgr.RegisterLib under the name TouchListener.
 * Each callback reads its receiver and gesture from the Lua stack, calls the matching handler and
 * pushes the boolean result back. The handlers are virtual, so a call from Lua reaches whatever
 * override the component's real subclass supplies. The base class answers false.
 */
using System;
using LuaInterface;

public class TouchListenerWrap
{
	/// <summary>
	/// GetClassType pushes this unchanged, which lets Lua code get at the C# Type of TouchListener.
	/// </summary>
	static Type classType = typeof(TouchListener);

	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to a static callback below, and the names match the
		// C# handler names one for one. So listener:On_Swipe(g) in Lua lands in On_Swipe here.
		// __eq is the name Lua uses for its == metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("On_TouchStart", On_TouchStart),
			new LuaMethod("On_TouchUp", On_TouchUp),
			new LuaMethod("On_Swipe", On_Swipe),
			new LuaMethod("On_SwipeStart", On_SwipeStart),
			new LuaMethod("On_SwipeEnd", On_SwipeEnd),
			new LuaMethod("On_SimpleTap", On_SimpleTap),
			new LuaMethod("On_LongTapStart", On_LongTapStart),
			new LuaMethod("On_LongTapEnd", On_LongTapEnd),
			new LuaMethod("On_Pinch", On_Pinch),
			new LuaMethod("On_PinchEnd", On_PinchEnd),
			new LuaMethod("On_Twist", On_Twist),
			new LuaMethod("New", _CreateTouchListener),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// TouchListener exposes no fields or properties to Lua. The array is passed empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// The last argument is MonoBehaviour, the type TouchListener derives from.
		LuaScriptMgr.RegisterLib(L, "TouchListener", typeof(TouchListener), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTouchListener(IntPtr L)
	{
		// Scripts cannot create a TouchListener, so calling New raises a Lua error. luaL_error
		// does not return normally, so the return below is never reached at run time.
		LuaDLL.luaL_error(L, "TouchListener class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The integer a callback returns is the count of values it pushed, as the Lua C API
		// expects. Here that is one value, the cached Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every callback is static and carries MonoPInvokeCallback, which is the form that native Lua
	/// code can call back into on Unity's Mono runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_TouchStart(IntPtr L)
	{
		// Two stack values are expected. Slot 1 holds the receiver, where Lua's colon call syntax
		// puts it, and slot 2 holds the gesture.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The receiver is fetched through the Unity-object path and cast to TouchListener before
		// any handler runs.
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		// The gesture is read as a plain .NET object from slot 2 and cast to Gesture. It does not
		// go through the Unity-object path.
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		// This is a virtual call. A plain TouchListener gives false, and an override decides
		// whether the gesture counts as used.
		bool o = obj.On_TouchStart(arg0);
		// The flag goes back to Lua as the single result, which matches the 1 returned below.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_TouchUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		// The shape is the same as On_TouchStart: receiver in slot 1, gesture in slot 2, one
		// boolean back. Only the handler called differs.
		bool o = obj.On_TouchUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_Swipe(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_Swipe(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SwipeStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SwipeStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SwipeEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SwipeEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_SimpleTap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_SimpleTap(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_LongTapStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		// On_LongTapStart and On_LongTapEnd are separate entries, so a script that overrides one
		// gets no call for the other.
		bool o = obj.On_LongTapStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_LongTapEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_LongTapEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_Pinch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		// A pinch gesture is routed exactly like a tap. The wrapper does not look inside the
		// Gesture object.
		bool o = obj.On_Pinch(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_PinchEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_PinchEnd(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int On_Twist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TouchListener obj = (TouchListener)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TouchListener");
		Gesture arg0 = (Gesture)LuaScriptMgr.GetNetObject(L, 2, typeof(Gesture));
		bool o = obj.On_Twist(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal
		// to null. So a destroyed listener compared with nil gives true, and two non-Unity values
		// both become null and compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
