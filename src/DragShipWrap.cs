/*
 * Exposes the DragShip component to Lua under the name DragShip, with MonoBehaviour as the parent
 * type. It follows the same pattern as the DragObject binding: a method table and a field table
 * are passed to RegisterLib. Getters and setters fetch the component from stack slot 1 and raise a
 * Lua error when none is there; setters then read the new value from slot 3. Three data fields
 * have no getter, so Lua can assign them but not read them back. The four pointer-event wrappers
 * each take the component and a PointerEventData and forward the call to it.
 */
using System;
using LuaInterface;

public class DragShipWrap
{
	static Type classType = typeof(DragShip);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("New", _CreateDragShip),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter makes Data, OtherData and AirData write-only from Lua. The fields index,
		// m_iconGameObject and OnClickCallBack can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("index", get_index, set_index),
			new LuaField("m_iconGameObject", get_m_iconGameObject, set_m_iconGameObject),
			new LuaField("Data", null, set_Data),
			new LuaField("OtherData", null, set_OtherData),
			new LuaField("AirData", null, set_AirData),
			new LuaField("OnClickCallBack", get_OnClickCallBack, set_OnClickCallBack),
		};

		LuaScriptMgr.RegisterLib(L, "DragShip", typeof(DragShip), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDragShip(IntPtr L)
	{
		// Lua cannot construct a DragShip. luaL_error does not return normally, so the return
		// below is not reached.
		LuaDLL.luaL_error(L, "DragShip class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_index(IntPtr L)
	{
		// This guard is shared by every accessor here. When no DragShip is found in slot 1, a
		// table there is reported as an unknown member; any other value is reported as indexing
		// nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		// One value is pushed, so the function returns 1.
		LuaScriptMgr.Push(L, obj.index);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_iconGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_iconGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_iconGameObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_iconGameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClickCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnClickCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnClickCallBack on a nil value");
			}
		}

		// The UnityEvent is pushed with PushObject, the same way DragObjectWrap pushes its
		// callbacks.
		LuaScriptMgr.PushObject(L, obj.OnClickCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_index(IntPtr L)
	{
		// Same slot-1 guard as the getters. The new value for the field is read from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		// index is a uint, so the Lua number is truncated toward zero: 4.9 stores 4. A negative
		// number or one above 4294967295 has no matching uint value, so it should not be passed
		// here.
		obj.index = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_iconGameObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_iconGameObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_iconGameObject on a nil value");
			}
		}

		// The slot-3 value is fetched as a UnityEngine.GameObject and cast to that type.
		obj.m_iconGameObject = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Data on a nil value");
			}
		}

		// Expects a PBCommon.ship_info object that already exists on the Lua side. There is no
		// getter, so this setter is the only access Lua has to the field.
		obj.Data = (PBCommon.ship_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.ship_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OtherData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OtherData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OtherData on a nil value");
			}
		}

		// Works like set_Data, but for the PBCommon.ship_other_info field.
		obj.OtherData = (PBCommon.ship_other_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.ship_other_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AirData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AirData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AirData on a nil value");
			}
		}

		// Works like set_Data, but for the PBCommon.airship_info field.
		obj.AirData = (PBCommon.airship_info)LuaScriptMgr.GetNetObject(L, 3, typeof(PBCommon.airship_info));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClickCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DragShip obj = (DragShip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnClickCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnClickCallBack on a nil value");
			}
		}

		// Replaces the component's whole UnityEvent object with the one from slot 3.
		obj.OnClickCallBack = (UnityEngine.Events.UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Events.UnityEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		// Takes self plus one PointerEventData. The receiver must be in slot 1, so scripts call it
		// as ship:OnBeginDrag(data). OnDrag and OnEndDrag below work the same way.
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragShip obj = (DragShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragShip");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragShip obj = (DragShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragShip");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DragShip obj = (DragShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragShip");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Like the drag wrappers, this forwards a PointerEventData read from slot 2, here to the
		// component's OnPointerClick.
		DragShip obj = (DragShip)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DragShip");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Operands that are not UnityEngine.Object become null through the as cast. Unity's ==
		// then treats destroyed objects as null, so two such operands compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
