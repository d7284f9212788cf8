/*
 * Exposes a DoTweenManager instance to Lua. Each callback takes the manager from stack index 1,
 * reads the remaining arguments in order and forwards them to the manager method of the same name.
 * Calls that produce a tween push the returned DG.Tweening.Tween back so Lua can keep it. The
 * class is registered with UnityAllSceneSingleton<DoTweenManager> as its base type and with no
 * fields. Lua equality on its objects goes through Lua_Eq.
 */
using System;
using LuaInterface;

public class DoTweenManagerWrap
{
	static Type classType = typeof(DoTweenManager);

	public static void Register(IntPtr L)
	{
		// "__eq" is the Lua equality metamethod, so a == b in Lua on two such objects calls Lua_Eq
		// instead of comparing the Lua values by identity.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FlyIcons", FlyIcons),
			new LuaMethod("DoMoveWithMore", DoMoveWithMore),
			new LuaMethod("DoScale", DoScale),
			new LuaMethod("DoAnchorMove", DoAnchorMove),
			new LuaMethod("DOAnchorPosY", DOAnchorPosY),
			new LuaMethod("DORotate", DORotate),
			new LuaMethod("New", _CreateDoTweenManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "DoTweenManager", typeof(DoTweenManager), regs, fields, typeof(GalvaTra.UnityAllSceneSingleton<DoTweenManager>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDoTweenManager(IntPtr L)
	{
		// No constructor is offered to Lua, so scripts must work with an existing manager
		// instance.
		LuaDLL.luaL_error(L, "DoTweenManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Lets Lua code obtain typeof(DoTweenManager) as a value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FlyIcons(IntPtr L)
	{
		// The count includes the receiver. mgr:FlyIcons(go, unit, pos) puts mgr at index 1, making
		// four values in all.
		LuaScriptMgr.CheckArgsCount(L, 4);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		DamageUnit arg1 = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
		UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 4);
		obj.FlyIcons(arg0, arg1, arg2);
		// Returns 0 because FlyIcons gives Lua nothing back.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMoveWithMore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		// Lua numbers arrive as double and are narrowed to float here, as in the other callbacks.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.DoMoveWithMore(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		// The Tween goes back through PushObject so that Lua can keep a handle to it, and the
		// callback reports one result.
		DG.Tweening.Tween o = obj.DoScale(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAnchorMove(IntPtr L)
	{
		// Six values are expected: the receiver, a RectTransform, two Vector2 values, a number and
		// a boolean.
		LuaScriptMgr.CheckArgsCount(L, 6);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 3);
		UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		DG.Tweening.Tween o = obj.DoAnchorMove(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DOAnchorPosY(IntPtr L)
	{
		// Five values are expected: the receiver, a RectTransform, two numbers and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 5);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		DG.Tweening.Tween o = obj.DOAnchorPosY(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DORotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		DoTweenManager obj = (DoTweenManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DoTweenManager");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		// RotateMode is an enum, so this cast unboxes whatever GetNetObject returns for index 5.
		DG.Tweening.RotateMode arg3 = (DG.Tweening.RotateMode)LuaScriptMgr.GetNetObject(L, 5, typeof(DG.Tweening.RotateMode));
		DG.Tweening.Tween o = obj.DORotate(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through as.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, under which a destroyed object also
		// compares equal to null, and two null operands compare true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
