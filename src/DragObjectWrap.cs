/*
 * Exposes the DragObject component to Lua scripts. It builds a table of callable methods and a
 * table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the name DragObject,
 * with MonoBehaviour as the parent type. Every callback is a static function that takes the Lua
 * state, reads its arguments from the Lua stack by 1-based index, and returns how many results it
 * pushed. Field getters and setters share one guard: they fetch the object at stack slot 1 and
 * raise a Lua error when no DragObject is found there. Method wrappers check the argument count
 * first, then fetch self from slot 1 and forward one argument from slot 2.
 */
using System;
using LuaInterface;

public class DragObjectWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type unchanged on every call.
	/// </summary>
	static Type classType = typeof(DragObject);

	/// <summary>
	/// Must run against a Lua state before scripts use DragObject. The string names in the two
	/// arrays are the names scripts use, so renaming one breaks any script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Besides the instance methods, this adds New, GetClassType and __eq. The __eq entry
		// carries the name of Lua's equality metamethod and maps it to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ShowSelected", ShowSelected),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("New", _CreateDragObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua field name with a getter and a setter. The names match the
		// DragObject members those accessors read and write.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_EndDrag", get_m_EndDrag, set_m_EndDrag),
			new LuaField("DragSprite", get_DragSprite, set_DragSprite),
			new LuaField("HalfHeight", get_HalfHeight, set_HalfHeight),
			new LuaField("DragObj", get_DragObj, set_DragObj),
			new LuaField("OnDragCallBack", get_OnDragCallBack, set_OnDragCallBack),
			new LuaField("OnDragEndCallBack", get_OnDragEndCallBack, set_OnDragEndCallBack),
			new LuaField("IsDrag", get_IsDrag, set_IsDrag),
		};

		LuaScriptMgr.RegisterLib(L, "DragObject", typeof(DragObject), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDragObject(IntPtr L)
	{
		// The type is registered as a MonoBehaviour subtype, so Lua is given no way to construct
		// one. luaL_error raises a Lua error and does not return normally, so the return below is
		// not reached.
		LuaDLL.luaL_error(L, "DragObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_EndDrag(IntPtr L)
	{
		// Slot 1 holds the value being indexed. The rest of the guard only runs when no DragObject
		// comes back from it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The message depends on what sits in slot 1. A table means a Lua-side table was asked
			// for a name it lacks. Anything else, such as nil, is reported as indexing a nil
			// value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndDrag on a nil value");
			}
		}

		// Exactly one value is pushed, which is why the function returns 1.
		LuaScriptMgr.Push(L, obj.m_EndDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragSprite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragSprite on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DragSprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HalfHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HalfHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HalfHeight on a nil value");
			}
		}

		// HalfHeight is a float, so Lua receives it as a number.
		LuaScriptMgr.Push(L, obj.HalfHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DragObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDragCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDragCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDragCallBack on a nil value");
			}
		}

		// OnDragCallBack is a UnityEvent and is pushed with PushObject rather than Push. The other
		// UnityEvent getter below does the same.
		LuaScriptMgr.PushObject(L, obj.OnDragCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDragEndCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDragEndCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDragEndCallBack on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.OnDragEndCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDrag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_EndDrag(IntPtr L)
	{
		// Setters use the same slot-1 guard as the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndDrag on a nil value");
			}
		}

		// The new value is read from slot 3, not slot 2. GetBoolean turns it into a bool. Nothing
		// is pushed, so the function returns 0.
		obj.m_EndDrag = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragSprite(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragSprite");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragSprite on a nil value");
			}
		}

		// The slot-3 value is fetched as a UnityEngine.Sprite and cast to that type before it is
		// stored.
		obj.DragSprite = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HalfHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HalfHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HalfHeight on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float here. For example, 0.1 is stored
		// as the nearest float, about 0.100000001.
		obj.HalfHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DragObj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DragObj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DragObj on a nil value");
			}
		}

		obj.DragObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDragCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDragCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDragCallBack on a nil value");
			}
		}

		// Assigning here replaces the component's event object as a whole; it does not add a
		// listener to the existing one.
		obj.OnDragCallBack = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDragEndCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDragEndCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDragEndCallBack on a nil value");
			}
		}

		obj.OnDragEndCallBack = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragObject obj = (DragObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsDrag on a nil value");
			}
		}

		obj.IsDrag = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowSelected(IntPtr L)
	{
		// Two stack values are expected: the component itself and one argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The receiver comes from slot 1, so Lua must call this with colon syntax, as in
		// obj:ShowSelected(true), or pass the object first explicitly.
		DragObject obj = (DragObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragObject");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragObject obj = (DragObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragObject");
		// The PointerEventData must already be a .NET object on the Lua side. It is read from slot
		// 2 and cast. OnDrag and OnEndDrag below follow the same shape.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragObject obj = (DragObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragObject");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragObject obj = (DragObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragObject");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through an as cast, so any value that is not a UnityEngine.Object
		// becomes null. Unity's == operator then compares them, and it treats a destroyed object
		// as equal to null. Two non-Unity values therefore compare equal, because null == null is
		// true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
