/*
 * Exposes UnityEngine.UI.GraphicRaycaster to Lua scripts through LuaInterface. Register builds a
 * table of callable methods and a table of fields with getter and optional setter callbacks, then
 * passes both to LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack at
 * L, acts on the raycaster, pushes any result, and returns the number of values it pushed.
 * Property callbacks take the object from stack slot 1; setters also take the new value from slot
 * 3. New only raises a Lua error.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	public UnityEngine_UI_GraphicRaycasterWrap()
	{
	}

	/// <summary>
	/// Cached once and pushed to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.GraphicRaycaster);

	public static void Register(IntPtr L)
	{
		// The strings are the keys Lua code uses. "__eq" is a metamethod, so comparing two wrapped
		// raycasters with == in Lua calls Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Raycast", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.Raycast)),
			new LuaMethod("New", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap._CreateUnityEngine_UI_GraphicRaycaster)),
			new LuaMethod("GetClassType", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.Lua_Eq)),
		};

		// A null setter makes the field read-only from Lua, as with sortOrderPriority,
		// renderOrderPriority and eventCamera.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sortOrderPriority", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.get_sortOrderPriority), null),
			new LuaField("renderOrderPriority", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.get_renderOrderPriority), null),
			new LuaField("ignoreReversedGraphics", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.get_ignoreReversedGraphics), new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.set_ignoreReversedGraphics)),
			new LuaField("blockingObjects", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.get_blockingObjects), new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.set_blockingObjects)),
			new LuaField("eventCamera", new LuaCSFunction(UnityEngine_UI_GraphicRaycasterWrap.get_eventCamera), null),
		};

		// BaseRaycaster is passed as the parent type of the registered library.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GraphicRaycaster", typeof(UnityEngine.UI.GraphicRaycaster), regs, fields, typeof(UnityEngine.EventSystems.BaseRaycaster));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_UI_GraphicRaycaster(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the compiler.
		LuaDLL.luaL_error(L, "UnityEngine.UI.GraphicRaycaster class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// 1 tells Lua that one value, the Type, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sortOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		// Chooses the error text. A table in slot 1 means a Lua table was indexed for a member it
		// lacks. Any other type is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
			}
		}

		// Reached only with a non-null obj, because both error branches above leave the function.
		LuaScriptMgr.Push(L, obj.sortOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_renderOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.renderOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ignoreReversedGraphics(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreReversedGraphics");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreReversedGraphics on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ignoreReversedGraphics);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_blockingObjects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockingObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockingObjects on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.blockingObjects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_eventCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eventCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.eventCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ignoreReversedGraphics(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreReversedGraphics");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreReversedGraphics on a nil value");
			}
		}

		// Slot 2 holds the field name and slot 3 the assigned value.
		obj.ignoreReversedGraphics = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_blockingObjects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockingObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockingObjects on a nil value");
			}
		}

		// GetNetObject reads slot 3 as the nested BlockingObjects enum type before it is assigned.
		obj.blockingObjects = (UnityEngine.UI.GraphicRaycaster.BlockingObjects)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.GraphicRaycaster.BlockingObjects));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Raycast(IntPtr L)
	{
		// Exactly three arguments: the raycaster, the pointer event data, and the result list.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Checks that slot 1 holds the raycaster; the type name is used in the error if it does
		// not.
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.GraphicRaycaster");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
		// Raycast adds hits to the list that the caller passed in. Nothing is pushed, so Lua code
		// reads the results from its own list afterwards.
		obj.Raycast(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts give null for values that are not UnityEngine.Object. Two such values
		// therefore compare equal. The comparison uses UnityEngine.Object's == operator, which
		// counts a destroyed object as null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
