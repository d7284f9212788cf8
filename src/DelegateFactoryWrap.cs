/*
 * Exposes DelegateFactory's delegate builders to Lua as a library table named "DelegateFactory",
 * so a script can turn a Lua function into a C# delegate of a chosen type. Register binds each
 * Lua-visible name to a static callback in this class. Each builder callback reads one Lua
 * function from the stack, passes it to the DelegateFactory method of the same name, and pushes
 * the resulting Delegate back as its single result. Clear forwards to DelegateFactory.Clear,
 * GetClassType pushes the DelegateFactory type, and "New" is bound to a callback that raises a Lua
 * error. Register must run against a state before any of these names resolve from script code.
 */
using System;
using LuaInterface;

public class DelegateFactoryWrap
{
	/// <summary>
	/// Builds the name-to-callback table and installs it under "DelegateFactory" in state L. A name
	/// reaches Lua only if it appears in regs, so a new wrapper needs both its method below and an
	/// entry in this array. The Lua name need not match the C# method name, as the "New" entry
	/// shows.
	/// </summary>
	public static void Register(IntPtr L)
	{
        // The string in each LuaMethod is the key a script calls, for example
        // DelegateFactory.UnityAction_int(fn). The second argument is the static callback that
        // runs for that key. Two entries with the same string would register under the same name.
        LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("Action_GameObject", Action_GameObject),
			new LuaMethod("Action", Action),
			new LuaMethod("UnityEngine_Events_UnityAction", UnityEngine_Events_UnityAction),
			new LuaMethod("System_Reflection_MemberFilter", System_Reflection_MemberFilter),
			new LuaMethod("System_Reflection_TypeFilter", System_Reflection_TypeFilter),
			new LuaMethod("Camera_CameraCallback", Camera_CameraCallback),
			new LuaMethod("AudioClip_PCMReaderCallback", AudioClip_PCMReaderCallback),
			new LuaMethod("AudioClip_PCMSetPositionCallback", AudioClip_PCMSetPositionCallback),
			new LuaMethod("Application_LogCallback", Application_LogCallback),
			new LuaMethod("RectTransform_ReapplyDrivenProperties", RectTransform_ReapplyDrivenProperties),
			new LuaMethod("UnityAction_float", UnityAction_float),
			new LuaMethod("UnityAction_int", UnityAction_int),
			new LuaMethod("UnityAction_string", UnityAction_string),
			new LuaMethod("UnityAction_Vector2", UnityAction_Vector2),
			new LuaMethod("Canvas_WillRenderCanvases", Canvas_WillRenderCanvases),
			new LuaMethod("UIEventListener_VoidDelegate", UIEventListener_VoidDelegate),
			new LuaMethod("GridScroller_OnChange", GridScroller_OnChange),
			new LuaMethod("UnityEngine_UI_InputField_OnValidateInput", UnityEngine_UI_InputField_OnValidateInput),
			new LuaMethod("UnityAction_bool", UnityAction_bool),
			new LuaMethod("Switch_OnSwitchDelegate", Switch_OnSwitchDelegate),
			new LuaMethod("TextMask_OnSpeakEndFunc", TextMask_OnSpeakEndFunc),
			new LuaMethod("LuaBridge_delayCallFunc", LuaBridge_delayCallFunc),
			new LuaMethod("GalvaTra_NetEventHandler", GalvaTra_NetEventHandler),
			new LuaMethod("GalvaTra_ChatEventHandler", GalvaTra_ChatEventHandler),
			new LuaMethod("DOGetter_float", DOGetter_float),
			new LuaMethod("DOSetter_float", DOSetter_float),
			new LuaMethod("DOGetter_double", DOGetter_double),
			new LuaMethod("DOSetter_double", DOSetter_double),
			new LuaMethod("DOGetter_int", DOGetter_int),
			new LuaMethod("DOSetter_int", DOSetter_int),
			new LuaMethod("DOGetter_uint", DOGetter_uint),
			new LuaMethod("DOSetter_uint", DOSetter_uint),
			new LuaMethod("DOGetter_long", DOGetter_long),
			new LuaMethod("DOSetter_long", DOSetter_long),
			new LuaMethod("DOGetter_ulong", DOGetter_ulong),
			new LuaMethod("DOSetter_ulong", DOSetter_ulong),
			new LuaMethod("DOGetter_string", DOGetter_string),
			new LuaMethod("DOSetter_string", DOSetter_string),
			new LuaMethod("DOGetter_Vector2", DOGetter_Vector2),
			new LuaMethod("DOSetter_Vector2", DOSetter_Vector2),
			new LuaMethod("DOGetter_Vector3", DOGetter_Vector3),
			new LuaMethod("DOSetter_Vector3", DOSetter_Vector3),
			new LuaMethod("DOGetter_Vector4", DOGetter_Vector4),
			new LuaMethod("DOSetter_Vector4", DOSetter_Vector4),
			new LuaMethod("DOGetter_Quaternion", DOGetter_Quaternion),
			new LuaMethod("DOSetter_Quaternion", DOSetter_Quaternion),
			new LuaMethod("DOGetter_Color", DOGetter_Color),
			new LuaMethod("DOSetter_Color", DOSetter_Color),
			new LuaMethod("DOGetter_Rect", DOGetter_Rect),
			new LuaMethod("DOSetter_Rect", DOSetter_Rect),
			new LuaMethod("DOGetter_RectOffset", DOGetter_RectOffset),
			new LuaMethod("DOSetter_RectOffset", DOSetter_RectOffset),
			new LuaMethod("Clear", Clear),
			new LuaMethod("New", _CreateDelegateFactory),
			new LuaMethod("GetClassType", GetClassType),
        };

        // regs is local, so this call is the only point where the entries reach Lua. L must be the
        // same state the scripts later run in.
        LuaScriptMgr.RegisterLib(L, "DelegateFactory", regs);
	}

	/// <summary>
	/// MonoPInvokeCallback ties the method to the LuaCSFunction delegate type. Ahead-of-time
	/// compiled Mono targets need this to hand a static method to native code as a function
	/// pointer, and every callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDelegateFactory(IntPtr L)
	{
		// Bound to "New", so DelegateFactory.New(...) from Lua fails with this message instead of
		// building an object. Scripts reach DelegateFactory only through its static builders.
		LuaDLL.luaL_error(L, "DelegateFactory class does not have a constructor function");
		// The return satisfies the LuaCSFunction signature. A Lua C function returns the count of
		// results it left on the stack, and here that count is none.
		return 0;
	}

	/// <summary>
	/// Reports which C# type this library wraps. It has no argument check, so any arguments passed
	/// are left unread.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached typeof(DelegateFactory) and returns 1, the number of values the script
		// gets back.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Set once when the class is initialised, so GetClassType pushes the same Type object on every
	/// call.
	/// </summary>
	static Type classType = typeof(DelegateFactory);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Action_GameObject(IntPtr L)
	{
		// Every builder below runs the same four steps: check for exactly one argument, read it as
		// a LuaFunction, pass it to the DelegateFactory method of the same name, and push what
		// comes back. A call with zero or two arguments is caught here, before the stack is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// In the Lua C API, stack index 1 holds the first argument. It is read as a LuaFunction,
		// so the script passes a function, for example
		// DelegateFactory.Action_GameObject(function(go) end).
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// Only the DelegateFactory method called here decides the delegate type, because the Lua
		// function carries no type information. Picking the wrong builder yields a delegate of the
		// wrong type.
		Delegate ret = DelegateFactory.Action_GameObject(func);
		// The Delegate is pushed as a C# object, so Lua receives a reference to the delegate
		// rather than the function it was built from.
		LuaScriptMgr.Push(L, ret);
		// One result, the delegate, goes back to the script.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Action(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// As in every builder, func is passed through here without a null check. What a nil
		// argument produces depends on GetLuaFunction and on DelegateFactory.
		Delegate ret = DelegateFactory.Action(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// The plain UnityEngine_Events_UnityAction builder and the typed UnityAction_float, _int,
		// _string, _Vector2 and _bool builders are separate entries. The name the script calls is
		// what fixes which DelegateFactory method builds the delegate.
		Delegate ret = DelegateFactory.UnityEngine_Events_UnityAction(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Reflection_MemberFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// This builder and System_Reflection_TypeFilter carry the full namespace in their Lua
		// names, unlike the UnityAction_ entries, so scripts must use the long form.
		Delegate ret = DelegateFactory.System_Reflection_MemberFilter(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int System_Reflection_TypeFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.System_Reflection_TypeFilter(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Camera_CameraCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// Calling a builder twice with the same function calls DelegateFactory twice. Any reuse
		// between the two results would have to happen inside DelegateFactory.
		Delegate ret = DelegateFactory.Camera_CameraCallback(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AudioClip_PCMReaderCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.AudioClip_PCMReaderCallback(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AudioClip_PCMSetPositionCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.AudioClip_PCMSetPositionCallback(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Application_LogCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.Application_LogCallback(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RectTransform_ReapplyDrivenProperties(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.RectTransform_ReapplyDrivenProperties(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction_float(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityAction_float(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction_int(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityAction_int(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction_string(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityAction_string(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction_Vector2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityAction_Vector2(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Canvas_WillRenderCanvases(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.Canvas_WillRenderCanvases(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListener_VoidDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UIEventListener_VoidDelegate(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GridScroller_OnChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// Builders for project types, such as GridScroller_OnChange, Switch_OnSwitchDelegate and
		// TextMask_OnSpeakEndFunc, follow the same pattern as the engine ones. Only the
		// DelegateFactory method name changes.
		Delegate ret = DelegateFactory.GridScroller_OnChange(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(IntPtr L)
	{
		// The count stays at 1 even when the target delegate takes several parameters when
		// invoked. What is passed here is the function, not the arguments it will later receive.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityEngine_UI_InputField_OnValidateInput(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityAction_bool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.UnityAction_bool(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Switch_OnSwitchDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.Switch_OnSwitchDelegate(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TextMask_OnSpeakEndFunc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.TextMask_OnSpeakEndFunc(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaBridge_delayCallFunc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.LuaBridge_delayCallFunc(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GalvaTra_NetEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.GalvaTra_NetEventHandler(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GalvaTra_ChatEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.GalvaTra_ChatEventHandler(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_float(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// Getter and setter builders come in pairs per value type, DOGetter_X and DOSetter_X. Each
		// half is a separate call with its own Lua function, and this class does not link the two.
		Delegate ret = DelegateFactory.DOGetter_float(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_float(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_float(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_double(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_double(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_double(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_double(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_int(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_int(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_int(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_int(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_uint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_uint(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_uint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_uint(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_long(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_long(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_long(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_long(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_ulong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_ulong(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_ulong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_ulong(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_string(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// The string pair is built the same way as the numeric pairs. The value type appears only
		// in the DelegateFactory method name.
		Delegate ret = DelegateFactory.DOGetter_string(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_string(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_string(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Vector2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Vector2(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Vector2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Vector2(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Vector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Vector3(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Vector3(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Vector3(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Vector4(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Vector4(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Vector4(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Vector4(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Quaternion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Quaternion(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Quaternion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Quaternion(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Color(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Color(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Color(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Color(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_Rect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_Rect(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_Rect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOSetter_Rect(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOGetter_RectOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		Delegate ret = DelegateFactory.DOGetter_RectOffset(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOSetter_RectOffset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// This is the last getter/setter pair. A new value type needs its own DOGetter_ and
		// DOSetter_ methods here, plus their two entries in Register.
		Delegate ret = DelegateFactory.DOSetter_RectOffset(func);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Clear takes no arguments, so passing any is caught by this count check before
		// DelegateFactory.Clear runs.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The reset itself happens in DelegateFactory.Clear; this wrapper only forwards the call.
		DelegateFactory.Clear();
		// Returns 0 because nothing is pushed, so DelegateFactory.Clear() in a script yields no
		// values.
		return 0;
	}
}
