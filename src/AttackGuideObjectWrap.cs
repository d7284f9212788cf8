/*
 * Binds AttackGuideObject to Lua. Register lists five instance methods, equality and class-type
 * helpers, and five read-write fields, with UIGuideObject as the base type. Field callbacks take
 * the object from stack slot 1, and setters take the new value from slot 3. Setters convert Unity
 * objects through GetUnityObject and the GuideType enum through GetNetObject. Method callbacks
 * first require an exact argument count and then fetch self with GetUnityObjectSelf before
 * forwarding the call. New always raises an error, so Lua cannot create an instance through it.
 */
using System;
using LuaInterface;

public class AttackGuideObjectWrap
{
	/// <summary>
	/// Type object returned by GetClassType.
	/// </summary>
	static Type classType = typeof(AttackGuideObject);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetFingerPos", GetFingerPos),
			new LuaMethod("OnTriggerGuide", OnTriggerGuide),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("IsUIStep", IsUIStep),
			new LuaMethod("New", _CreateAttackGuideObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("_maskObj", get__maskObj, set__maskObj),
			new LuaField("finger", get_finger, set_finger),
			new LuaField("guideType", get_guideType, set_guideType),
			new LuaField("maskObj", get_maskObj, set_maskObj),
			new LuaField("targetShip", get_targetShip, set_targetShip),
		};

		LuaScriptMgr.RegisterLib(L, "AttackGuideObject", typeof(AttackGuideObject), regs, fields, typeof(UIGuideObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAttackGuideObject(IntPtr L)
	{
		// Lua has no way to build this type through New; the error aborts the call, and the 0
		// below counts no results.
		LuaDLL.luaL_error(L, "AttackGuideObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maskObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		// If slot 1 yields no AttackGuideObject, a Lua table there is reported as an unknown
		// member and any other value as indexing nil. luaL_error does not return in the standard
		// Lua API, so the push below sees a non-null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _maskObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _maskObj on a nil value");
			}
		}

		// Success pushes one value, the current _maskObj.
		LuaScriptMgr.Push(L, obj._maskObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		// Null handling matches get__maskObj, with finger named in both messages.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.finger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guideType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideType on a nil value");
			}
		}

		// Pushed as the nested GuideType enum; set_guideType reads it back through GetNetObject.
		LuaScriptMgr.Push(L, obj.guideType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskObj on a nil value");
			}
		}

		// maskObj and _maskObj are separate fields of the same GuideMask type, and each has its
		// own getter and setter.
		LuaScriptMgr.Push(L, obj.maskObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetShip on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maskObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _maskObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _maskObj on a nil value");
			}
		}

		// The value at slot 3 is fetched as a GuideMask; this setter does not read slot 2.
		obj._maskObj = (GuideMask)LuaScriptMgr.GetUnityObject(L, 3, typeof(GuideMask));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finger on a nil value");
			}
		}

		// finger is assigned a RectTransform taken from slot 3 through GetUnityObject, the same
		// path used for the mask fields.
		obj.finger = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guideType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideType on a nil value");
			}
		}

		// The enum is not a Unity object, so it is fetched with GetNetObject and then unboxed by
		// the cast to GuideType.
		obj.guideType = (AttackGuideObject.GuideType)LuaScriptMgr.GetNetObject(L, 3, typeof(AttackGuideObject.GuideType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskObj on a nil value");
			}
		}

		obj.maskObj = (GuideMask)LuaScriptMgr.GetUnityObject(L, 3, typeof(GuideMask));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AttackGuideObject obj = (AttackGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetShip on a nil value");
			}
		}

		// targetShip takes a BattleShip from slot 3 through the same Unity-object lookup as the
		// other reference fields.
		obj.targetShip = (BattleShip)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleShip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFingerPos(IntPtr L)
	{
		// Exactly one argument, the object itself, is accepted; CheckArgsCount rejects any other
		// count before the object is fetched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackGuideObject obj = (AttackGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackGuideObject");
		UnityEngine.Vector2 o = obj.GetFingerPos();
		// The Vector2 finger position is the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackGuideObject obj = (AttackGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackGuideObject");
		// OnTriggerGuide takes no argument besides self and returns nothing to Lua.
		obj.OnTriggerGuide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		// Drag handlers take self plus one PointerEventData, so the count must be exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackGuideObject obj = (AttackGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackGuideObject");
		// The event data is an ordinary .NET object, not a Unity object, so it is fetched with
		// GetNetObject rather than GetUnityObject.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AttackGuideObject obj = (AttackGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackGuideObject");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// Forwards the end of a drag; nothing is returned to Lua.
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsUIStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AttackGuideObject obj = (AttackGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AttackGuideObject");
		// The bool from IsUIStep is pushed as the one result.
		bool o = obj.IsUIStep();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal. The comparison uses Unity's == overload, under which a destroyed
		// object also equals null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
