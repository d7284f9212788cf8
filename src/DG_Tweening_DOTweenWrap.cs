/*
 * Exposes DOTween's static API to Lua. Because there is no instance, arguments start at slot 1,
 * and property callbacks check no receiver. To is the core: it chooses an overload by testing
 * CheckTypes over four arguments in order. Lua functions passed as getters or setters are wrapped
 * in C# delegates that call back into Lua later, through the main state from
 * LuaScriptMgr.Instance.GetL(). Each created Tweener or Sequence is pushed with PushObject so Lua
 * keeps a handle to it.
 */
using System;
using LuaInterface;

public class DG_Tweening_DOTweenWrap
{
	/// <summary>
	/// The System.Type that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(DG.Tweening.DOTween);

	public static void Register(IntPtr L)
	{
		// Unlike the Unity component wrappers, no "__eq" metamethod is registered, and the base
		// type given to RegisterLib is object.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Sequence", Sequence),
			new LuaMethod("Kill", Kill),
			new LuaMethod("TweensByTarget", TweensByTarget),
			new LuaMethod("Clear", Clear),
			new LuaMethod("To", To),
			new LuaMethod("ToAlpha", ToAlpha),
			new LuaMethod("New", _CreateDG_Tweening_DOTween),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("defaultUpdateType", get_defaultUpdateType, set_defaultUpdateType),
		};

		LuaScriptMgr.RegisterLib(L, "DG.Tweening.DOTween", typeof(DG.Tweening.DOTween), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDG_Tweening_DOTween(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DG.Tweening.DOTween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultUpdateType(IntPtr L)
	{
		// defaultUpdateType is a static DOTween setting, so the getter reads nothing from the
		// stack.
		LuaScriptMgr.Push(L, DG.Tweening.DOTween.defaultUpdateType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultUpdateType(IntPtr L)
	{
		// The new value is at slot 3 under the field-setter convention, and GetNetObject converts
		// it to UpdateType; slots 1 and 2 are not examined.
		DG.Tweening.DOTween.defaultUpdateType = (DG.Tweening.UpdateType)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.UpdateType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sequence(IntPtr L)
	{
		// Accepts no arguments, and the new Sequence is pushed as an object so Lua receives the
		// Sequence itself.
		LuaScriptMgr.CheckArgsCount(L, 0);
		DG.Tweening.Sequence o = DG.Tweening.DOTween.Sequence();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Kill(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// Slot 1 is a target or id of any kind, read with GetVarObject. The number of tweens
			// DOTween reports as killed becomes the Lua result; with two arguments, slot 2 is the
			// complete flag.
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			int o = DG.Tweening.DOTween.Kill(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			int o = DG.Tweening.DOTween.Kill(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: DG.Tweening.DOTween.Kill");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TweensByTarget(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			// The List is pushed whole with PushObject, not converted element by element as the
			// component arrays are.
			System.Collections.Generic.List<DG.Tweening.Tween> o = DG.Tweening.DOTween.TweensByTarget(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2)
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			System.Collections.Generic.List<DG.Tweening.Tween> o = DG.Tweening.DOTween.TweensByTarget(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: DG.Tweening.DOTween.TweensByTarget");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Clear runs with no argument or with one boolean, which DOTween takes as its destroy
		// flag; other counts raise an error.
		if (count == 0)
		{
			DG.Tweening.DOTween.Clear();
			return 0;
		}
		else if (count == 1)
		{
			bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
			DG.Tweening.DOTween.Clear(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: DG.Tweening.DOTween.Clear");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int To(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Every form here takes four arguments, so only CheckTypes tells them apart, and the first
		// branch that passes is used. If a Lua value could satisfy several checks, earlier forms
		// such as this float setter form take it before the double, int and later branches. This
		// first form has no getter: it takes (setter, start, end, duration).
		if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOSetter<float>), typeof(float), typeof(float), typeof(float)))
		{
			DG.Tweening.Core.DOSetter<float> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			// A delegate that already exists on the C# side is unwrapped from slot 1 with
			// GetNetObject; a Lua function is wrapped in a closure below instead.
			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOSetter<float>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOSetter<float>));
			}
			else
			{
				// The closure keeps this LuaFunction after the current call returns, and it runs
				// each time DOTween applies a new value to the tween.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				// The closure uses this main state, not L, both to pass the value to the Lua
				// function and, in getters, to read its result.
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = (param0) =>
				{
					// BeginPCall returns the stack top it starts from. The setter then pushes one
					// value, PCall(top, 1) calls with that single argument, and EndPCall(top) ends
					// the call. Any result PCall reports is ignored.
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			// CheckTypes has already accepted numbers in slots 2 to 4, so lua_tonumber reads the
			// start, end and duration without further checks, narrowing each double to float.
			float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<float>), typeof(DG.Tweening.Core.DOSetter<float>), typeof(float), typeof(float)))
		{
			// In the getter forms, slot 1 is the getter, slot 2 the setter, slot 3 the end value
			// and slot 4 the duration.
			DG.Tweening.Core.DOGetter<float> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<float>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<float>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					// A result is read only if PCall reports success and the stack stands more
					// than one slot above top. For example, with top = 5 a value is read only when
					// gettop is 7 or more; otherwise the getter returns default(float), which is
					// 0.
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// The result is taken from slot -1 before EndPCall(top) ends the call.
					float ret = ok ? (float)LuaDLL.lua_tonumber(mainL, -1) : default(float);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<float> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<float>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<float>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<double>), typeof(DG.Tweening.Core.DOSetter<double>), typeof(double), typeof(float)))
		{
			// This branch keeps the full double from lua_tonumber with no narrowing; only the
			// duration at slot 4 is cast to float.
			DG.Tweening.Core.DOGetter<double> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<double>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<double>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					double ret = ok ? LuaDLL.lua_tonumber(mainL, -1) : default(double);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<double> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<double>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<double>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			double arg2 = LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<int>), typeof(DG.Tweening.Core.DOSetter<int>), typeof(int), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<int> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<int>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<int>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// The int cast truncates toward zero, so a Lua getter returning 2.9 yields 2
					// and -2.9 yields -2. The end value at slot 3 gets the same cast.
					int ret = ok ? (int)LuaDLL.lua_tonumber(mainL, -1) : default(int);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<int> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<int>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			int arg2 = (int)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<uint>), typeof(DG.Tweening.Core.DOSetter<uint>), typeof(uint), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<uint> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<uint>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<uint>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// The same truncating cast converts to uint here. C# defines that conversion
					// only for values from 0 up to uint.MaxValue.
					uint ret = ok ? (uint)LuaDLL.lua_tonumber(mainL, -1) : default(uint);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<uint> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<uint>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			uint arg2 = (uint)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<long>), typeof(DG.Tweening.Core.DOSetter<long>), typeof(long), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<long> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<long>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<long>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// Lua numbers arrive as doubles, which hold integers exactly only up to 2^53.
					// A getter returning 9007199254740993 reaches this cast as 9007199254740992,
					// and the end value at slot 3 rounds the same way.
					long ret = ok ? (long)LuaDLL.lua_tonumber(mainL, -1) : default(long);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<long> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<long>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<long>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			long arg2 = (long)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<ulong>), typeof(DG.Tweening.Core.DOSetter<ulong>), typeof(ulong), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<ulong> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<ulong>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<ulong>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// As in the long branch, values beyond 2^53 lose precision before this ulong
					// cast, and negative numbers fall outside the range the cast defines.
					ulong ret = ok ? (ulong)LuaDLL.lua_tonumber(mainL, -1) : default(ulong);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<ulong> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<ulong>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<ulong>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			ulong arg2 = (ulong)LuaDLL.lua_tonumber(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), typeof(UnityEngine.Vector2), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// A vector is not a number, so the getter's result is converted with
					// GetVector2 from slot -1; a failed call yields the zero vector.
					UnityEngine.Vector2 ret = ok ? LuaScriptMgr.GetVector2(mainL, -1) : default(UnityEngine.Vector2);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			// The Vector2 end value at slot 3 is read with the same converter the getter uses.
			UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), typeof(UnityEngine.Vector3), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// Same pattern with GetVector3; a failed call gives (0, 0, 0).
					UnityEngine.Vector3 ret = ok ? LuaScriptMgr.GetVector3(mainL, -1) : default(UnityEngine.Vector3);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), typeof(UnityEngine.Vector4), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// Same pattern with GetVector4; a failed call gives all four components as 0.
					UnityEngine.Vector4 ret = ok ? LuaScriptMgr.GetVector4(mainL, -1) : default(UnityEngine.Vector4);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			UnityEngine.Vector4 arg2 = LuaScriptMgr.GetVector4(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), typeof(UnityEngine.Quaternion), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// default(Quaternion) has all four components 0, so a failed getter call
					// yields (0, 0, 0, 0) rather than the identity rotation (0, 0, 0, 1).
					UnityEngine.Quaternion ret = ok ? LuaScriptMgr.GetQuaternion(mainL, -1) : default(UnityEngine.Quaternion);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			UnityEngine.Quaternion arg2 = LuaScriptMgr.GetQuaternion(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), typeof(UnityEngine.Color), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Color> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// A failed call gives default(Color), transparent black with every channel 0.
					UnityEngine.Color ret = ok ? LuaScriptMgr.GetColor(mainL, -1) : default(UnityEngine.Color);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Color> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), typeof(UnityEngine.Rect), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Rect>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// Rect has no dedicated reader here, so the result is converted with
					// GetNetObject to Rect, and a failed call gives an all-zero Rect.
					UnityEngine.Rect ret = ok ? (UnityEngine.Rect)LuaScriptMgr.GetNetObject(mainL, -1, typeof(UnityEngine.Rect)) : default(UnityEngine.Rect);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.Rect> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Rect>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					// Rect values are pushed to the Lua setter with PushValue, while most other
					// branches use Push.
					LuaScriptMgr.PushValue(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			// The Rect end value at slot 3 is taken with GetLuaObject and cast directly.
			UnityEngine.Rect arg2 = (UnityEngine.Rect)LuaScriptMgr.GetLuaObject(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), typeof(UnityEngine.RectOffset), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// RectOffset is a class, so default(RectOffset) is null, and a failed getter
					// call returns null.
					UnityEngine.RectOffset ret = ok ? (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(mainL, -1, typeof(UnityEngine.RectOffset)) : default(UnityEngine.RectOffset);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					// RectOffset values go to the Lua setter through PushObject.
					LuaScriptMgr.PushObject(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			UnityEngine.RectOffset arg2 = (UnityEngine.RectOffset)LuaScriptMgr.GetLuaObject(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(DG.Tweening.Core.DOGetter<string>), typeof(DG.Tweening.Core.DOSetter<string>), typeof(string), typeof(float)))
		{
			DG.Tweening.Core.DOGetter<string> arg0 = null;
			LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

			if (funcType1 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (DG.Tweening.Core.DOGetter<string>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<string>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg0 = () =>
				{
					int top = func.BeginPCall();
					bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
					// default(string) is null, so a failed getter call hands DOTween a null
					// string.
					string ret = ok ? LuaScriptMgr.GetLuaString(mainL, -1) : default(string);
					func.EndPCall(top);
					return ret;
				};
			}

			DG.Tweening.Core.DOSetter<string> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DG.Tweening.Core.DOSetter<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<string>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				IntPtr mainL = LuaScriptMgr.Instance.GetL();
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(mainL, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.DOTween.To(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Reached when the argument count is not 4 or no listed combination of getter, setter,
			// end value and duration matches.
			LuaDLL.luaL_error(L, "invalid arguments to method: DG.Tweening.DOTween.To");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToAlpha(IntPtr L)
	{
		// ToAlpha has a single form, so the count is enforced up front rather than branched on.
		// Slots 1 and 2 hold the Color getter and setter, slot 3 the target alpha and slot 4 the
		// duration.
		LuaScriptMgr.CheckArgsCount(L, 4);
		DG.Tweening.Core.DOGetter<UnityEngine.Color> arg0 = null;
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Color>)LuaScriptMgr.GetNetObject(L, 1, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = () =>
			{
				int top = func.BeginPCall();
				bool ok = func.PCall(top, 0) && LuaDLL.lua_gettop(mainL) > top + 1;
				// As in To's Color branch, a failed getter call yields default(Color), with every
				// channel 0.
				UnityEngine.Color ret = ok ? LuaScriptMgr.GetColor(mainL, -1) : default(UnityEngine.Color);
				func.EndPCall(top);
				return ret;
			};
		}

		DG.Tweening.Core.DOSetter<UnityEngine.Color> arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (DG.Tweening.Core.DOSetter<UnityEngine.Color>)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// No CheckTypes guard precedes these reads, so GetNumber reads slots 3 and 4, whereas To
		// used lua_tonumber only after CheckTypes had passed.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// DOTween tweens only the alpha channel toward arg2, and the resulting Tweener is pushed
		// back to Lua.
		DG.Tweening.Tweener o = DG.Tweening.DOTween.ToAlpha(arg0, arg1, arg2, arg3);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
