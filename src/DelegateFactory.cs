// Generated glue (ulua DelegateFactory): C# delegates that call Lua functions, created from Lua through DelegateFactoryWrap.
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Each method wraps one LuaFunction in a delegate of a specific .NET type. Calling the delegate
/// pushes its arguments onto the Lua stack, runs the function in protected mode and, when the
/// delegate has a return type, converts the top stack value back. Every method returns the base
/// Delegate type, so callers must cast it to the concrete type named in the method.
/// </summary>
public static class DelegateFactory
{
	/// <summary>
	/// Every LuaFunction passed to any factory method is appended here and kept until Clear.
	/// Nothing removes single entries or checks for duplicates, so wrapping the same function twice
	/// adds it twice.
	/// </summary>
	static readonly List<LuaFunction> funcs = new List<LuaFunction>();

	/// <summary>
	/// Builds an Action&lt;GameObject&gt; that forwards its one argument to func. The same sequence
	/// recurs in every method below: record the stack top, push the arguments, call with the
	/// argument count, then end the call at the recorded top.
	/// </summary>
	public static Delegate Action_GameObject(LuaFunction func)
	{
		// The state pointer is fetched once, at creation time, and captured by the lambda. Later
		// invocations push to and read from this same state; they do not look up
		// LuaScriptMgr.Instance again.
		IntPtr L = LuaScriptMgr.Instance.GetL();
		// Registration happens before the delegate is built, so func is tracked for Clear even if
		// the delegate is never invoked.
		funcs.Add(func);
		System.Action<UnityEngine.GameObject> d = (param0) =>
		{
			// BeginPCall returns the stack height that the pushes and the call are measured
			// against. The same value must be passed to both PCall and EndPCall.
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			// The second argument is the number of values pushed since BeginPCall, here one. It
			// must match the pushes above, or the Lua function receives the wrong arguments. Any
			// value the Lua function returns is not read.
			func.PCall(top, 1);
			// The result of PCall is not checked, so EndPCall runs whether or not the call
			// succeeded. Every lambda in this class ends this way with the same top.
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Nothing is pushed, so the count passed to PCall is zero and the Lua function runs with no
	/// parameters.
	/// </summary>
	public static Delegate Action(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		System.Action d = () =>
		{
			int top = func.BeginPCall();
			func.PCall(top, 0);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Same zero-argument wrapper as Action, but typed as UnityAction so it can be added as a
	/// UnityEvent listener.
	/// </summary>
	public static Delegate UnityEngine_Events_UnityAction(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction d = () =>
		{
			int top = func.BeginPCall();
			func.PCall(top, 0);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Wraps a reflection MemberFilter, which takes a member and a criteria object, and returns the
	/// Lua function's answer as a bool.
	/// </summary>
	public static Delegate System_Reflection_MemberFilter(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		System.Reflection.MemberFilter d = (param0, param1) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.PushObject(L, param0);
			// The criteria parameter is declared as object and goes through PushVarObject. Both
			// values reach Lua in parameter order.
			LuaScriptMgr.PushVarObject(L, param1);
			// A result is read only when PCall reports success and the stack height exceeds top +
			// 1. For example, with top at 5 the height must be at least 7; otherwise ok is false
			// and nothing is read.
			bool ok = func.PCall(top, 2) && LuaDLL.lua_gettop(L) > top + 1;
			// Index -1 is the topmost stack value. lua_toboolean follows Lua truthiness: nil and
			// false give false, and anything else, including 0, gives true. If ok is false, the
			// filter answers false.
			bool ret = ok ? LuaDLL.lua_toboolean(L, -1) : default(bool);
			// ret is taken before EndPCall, while -1 still refers to this call's result. Keep the
			// order read, end, return.
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	/// <summary>
	/// Same shape as the MemberFilter wrapper, except that the first argument is a Type pushed
	/// through the typed Push overload.
	/// </summary>
	public static Delegate System_Reflection_TypeFilter(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		System.Reflection.TypeFilter d = (param0, param1) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			LuaScriptMgr.PushVarObject(L, param1);
			bool ok = func.PCall(top, 2) && LuaDLL.lua_gettop(L) > top + 1;
			bool ret = ok ? LuaDLL.lua_toboolean(L, -1) : default(bool);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate Camera_CameraCallback(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Camera.CameraCallback d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// The reader callback's only argument is a float array.
	/// </summary>
	public static Delegate AudioClip_PCMReaderCallback(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.AudioClip.PCMReaderCallback d = (param0) =>
		{
			int top = func.BeginPCall();
			// The whole array goes to Lua as a single argument through PushArray. Nothing is read
			// back from the stack afterwards.
			LuaScriptMgr.PushArray(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate AudioClip_PCMSetPositionCallback(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.AudioClip.PCMSetPositionCallback d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Log callback with three parameters: the message, the stack trace and the log type.
	/// </summary>
	public static Delegate Application_LogCallback(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Application.LogCallback d = (param0, param1, param2) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			LuaScriptMgr.Push(L, param1);
			LuaScriptMgr.Push(L, param2);
			// Three values were pushed in parameter order, so Lua sees them as its first, second
			// and third parameters, and the count passed is 3.
			func.PCall(top, 3);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate RectTransform_ReapplyDrivenProperties(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.RectTransform.ReapplyDrivenProperties d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// The UnityAction forwarders for float, int, string, Vector2 and bool differ only in parameter
	/// type. Push is overloaded, so the compiler picks the overload from param0's static type.
	/// </summary>
	public static Delegate UnityAction_float(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction<float> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate UnityAction_int(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction<int> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate UnityAction_string(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction<string> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate UnityAction_Vector2(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Takes no arguments, so the wrapper only begins the call, calls with zero arguments and ends
	/// it.
	/// </summary>
	public static Delegate Canvas_WillRenderCanvases(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Canvas.WillRenderCanvases d = () =>
		{
			int top = func.BeginPCall();
			func.PCall(top, 0);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate UIEventListener_VoidDelegate(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UIEventListener.VoidDelegate d = (param0) =>
		{
			int top = func.BeginPCall();
			// This argument goes through PushObject, not the typed Push used for GameObject above.
			LuaScriptMgr.PushObject(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Two-argument change handler. Both values are pushed in order with a count of 2, and no
	/// result is read.
	/// </summary>
	public static Delegate GridScroller_OnChange(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		GridScroller.OnChange d = (param0, param1) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			LuaScriptMgr.Push(L, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Validation callback that must hand a char back to the input field.
	/// </summary>
	public static Delegate UnityEngine_UI_InputField_OnValidateInput(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.UI.InputField.OnValidateInput d = (param0, param1, param2) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			LuaScriptMgr.Push(L, param1);
			LuaScriptMgr.Push(L, param2);
			// Three arguments were pushed, and the same success-and-height test as in the boolean
			// wrappers guards the read.
			bool ok = func.PCall(top, 3) && LuaDLL.lua_gettop(L) > top + 1;
			// The Lua result is read as a number and cast to char, so a returned 65 becomes 'A'. A
			// failed call or a missing result yields default(char), which is '\0'.
			char ret = ok ? (char)LuaDLL.lua_tonumber(L, -1) : default(char);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate UnityAction_bool(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		UnityEngine.Events.UnityAction<bool> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate Switch_OnSwitchDelegate(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		Switch.OnSwitchDelegate d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate TextMask_OnSpeakEndFunc(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		TextMask.OnSpeakEndFunc d = () =>
		{
			int top = func.BeginPCall();
			func.PCall(top, 0);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate LuaBridge_delayCallFunc(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		LuaBridge.delayCallFunc d = () =>
		{
			int top = func.BeginPCall();
			func.PCall(top, 0);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Network event handler with two parameters.
	/// </summary>
	public static Delegate GalvaTra_NetEventHandler(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		GalvaTra.NetEventHandler d = (param0, param1) =>
		{
			int top = func.BeginPCall();
			// The first argument uses PushVarObject and the second uses PushObject. The push order
			// fixes which Lua parameter each becomes.
			LuaScriptMgr.PushVarObject(L, param0);
			LuaScriptMgr.PushObject(L, param1);
			func.PCall(top, 2);
			func.EndPCall(top);
		};
		return d;
	}

	/// <summary>
	/// Chat handler whose bool result is decided by Lua.
	/// </summary>
	public static Delegate GalvaTra_ChatEventHandler(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		GalvaTra.ChatEventHandler d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.PushObject(L, param0);
			bool ok = func.PCall(top, 1) && LuaDLL.lua_gettop(L) > top + 1;
			// If the Lua function errors or leaves too few values, the handler returns false.
			bool ret = ok ? LuaDLL.lua_toboolean(L, -1) : default(bool);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	/// <summary>
	/// DOTween getter: calls Lua with no arguments and converts the returned number.
	/// </summary>
	public static Delegate DOGetter_float(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<float> d = () =>
		{
			int top = func.BeginPCall();
			// Even with nothing pushed, the read is guarded by the same comparison against top +
			// 1.
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// lua_tonumber yields a double, which is narrowed to float here. A failed call returns
			// 0.
			float ret = ok ? (float)LuaDLL.lua_tonumber(L, -1) : default(float);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	/// <summary>
	/// DOTween setter: the new value is pushed as the single argument and nothing is read back. The
	/// other setters follow the same pattern; only Rect and RectOffset use different push routines.
	/// </summary>
	public static Delegate DOSetter_float(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<float> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_double(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<double> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// This is the only numeric getter in this class that returns the double from
			// lua_tonumber without a cast.
			double ret = ok ? LuaDLL.lua_tonumber(L, -1) : default(double);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_double(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<double> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_int(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<int> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// Casting a double to int truncates toward zero, so a Lua result of 3.7 gives 3 and
			// -3.7 gives -3.
			int ret = ok ? (int)LuaDLL.lua_tonumber(L, -1) : default(int);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_int(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<int> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_uint(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<uint> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// The cast truncates the same way as the int getter, so 4.9 becomes 4.
			uint ret = ok ? (uint)LuaDLL.lua_tonumber(L, -1) : default(uint);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_uint(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<uint> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_long(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<long> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// The cast to long truncates the fractional part, so 12.99 becomes 12.
			long ret = ok ? (long)LuaDLL.lua_tonumber(L, -1) : default(long);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_long(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<long> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_ulong(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<ulong> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			ulong ret = ok ? (ulong)LuaDLL.lua_tonumber(L, -1) : default(ulong);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_ulong(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<ulong> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_string(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<string> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// GetLuaString reads the top value. On failure the getter returns null, since
			// default(string) is null.
			string ret = ok ? LuaScriptMgr.GetLuaString(L, -1) : default(string);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_string(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<string> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Vector2(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector2> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// The vector, quaternion and color getters read the top value through LuaScriptMgr's
			// typed readers. On failure they return the struct default, with every component zero.
			UnityEngine.Vector2 ret = ok ? LuaScriptMgr.GetVector2(L, -1) : default(UnityEngine.Vector2);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Vector2(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector2> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Vector3(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector3> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			UnityEngine.Vector3 ret = ok ? LuaScriptMgr.GetVector3(L, -1) : default(UnityEngine.Vector3);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Vector3(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector3> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Vector4(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Vector4> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			UnityEngine.Vector4 ret = ok ? LuaScriptMgr.GetVector4(L, -1) : default(UnityEngine.Vector4);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Vector4(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Vector4> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Quaternion(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// default(Quaternion) has all four components zero, which is not the identity rotation
			// (0, 0, 0, 1).
			UnityEngine.Quaternion ret = ok ? LuaScriptMgr.GetQuaternion(L, -1) : default(UnityEngine.Quaternion);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Quaternion(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Color(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Color> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// A failed call yields default(Color), which is (0, 0, 0, 0): fully transparent black.
			UnityEngine.Color ret = ok ? LuaScriptMgr.GetColor(L, -1) : default(UnityEngine.Color);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Color(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Color> d = (param0) =>
		{
			int top = func.BeginPCall();
			LuaScriptMgr.Push(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_Rect(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// No dedicated Rect reader is used here. The top value is fetched through GetNetObject
			// with the target type and then unboxed by the cast.
			UnityEngine.Rect ret = ok ? (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, -1, typeof(UnityEngine.Rect)) : default(UnityEngine.Rect);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_Rect(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = (param0) =>
		{
			int top = func.BeginPCall();
			// The Rect is pushed with PushValue rather than the typed Push that the other struct
			// setters use.
			LuaScriptMgr.PushValue(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	public static Delegate DOGetter_RectOffset(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = () =>
		{
			int top = func.BeginPCall();
			bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(L) > top + 1;
			// RectOffset is a class, so a failed call returns null rather than an empty offset,
			// and callers must handle null.
			UnityEngine.RectOffset ret = ok ? (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, -1, typeof(UnityEngine.RectOffset)) : default(UnityEngine.RectOffset);
			func.EndPCall(top);
			return ret;
		};
		return d;
	}

	public static Delegate DOSetter_RectOffset(LuaFunction func)
	{
		IntPtr L = LuaScriptMgr.Instance.GetL();
		funcs.Add(func);
		DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = (param0) =>
		{
			int top = func.BeginPCall();
			// The RectOffset goes to Lua through PushObject, since it is a reference type.
			LuaScriptMgr.PushObject(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		return d;
	}

	// Releases the Lua functions behind the delegates made so far.
	public static void Clear()
	{
		// Each tracked entry is disposed, including a function that was registered more than once.
		foreach (LuaFunction f in funcs) f.Dispose();
		// The list is emptied only after the loop, because changing a List<T> during foreach
		// throws. Delegates returned earlier still capture their func, so Clear belongs at a point
		// where those delegates are no longer invoked.
		funcs.Clear();
	}
}
