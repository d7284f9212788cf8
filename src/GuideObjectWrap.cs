/*
 * Exposes the GuideObject component to Lua scripts. Register builds tables of method callbacks and
 * property callbacks, then hands them to LuaScriptMgr.RegisterLib under the name "GuideObject".
 * Each callback follows the Lua C-function convention: it reads its arguments from the Lua stack
 * through L and returns how many values it pushed. Instance accessors take their object from stack
 * index 1 and raise a Lua error when it is missing. The static EnableGuide flag is read and
 * written without any receiver. Register must run on a Lua state before scripts can use these
 * names.
 */
using System;
using LuaInterface;

public class GuideObjectWrap
{
	public GuideObjectWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType pushes back to Lua.
	/// </summary>
	private static Type classType = typeof(GuideObject);

	public static void Register(IntPtr L)
	{
		// Entries are keyed by the names Lua scripts use. New maps to a callback that only raises
		// an error, and __eq routes Lua equality to Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Reset", new LuaInterface.LuaCSFunction(GuideObjectWrap.Reset)),
			new LuaMethod("OnTriggerGuide", new LuaInterface.LuaCSFunction(GuideObjectWrap.OnTriggerGuide)),
			new LuaMethod("OnRequestGuide", new LuaInterface.LuaCSFunction(GuideObjectWrap.OnRequestGuide)),
			new LuaMethod("AddListener", new LuaInterface.LuaCSFunction(GuideObjectWrap.AddListener)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(GuideObjectWrap._CreateGuideObject)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GuideObjectWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(GuideObjectWrap.Lua_Eq))
		};
		// Each field pairs a getter with a setter. guideObjectType gets a null setter, so Lua can
		// read it but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("EnableGuide", new LuaInterface.LuaCSFunction(GuideObjectWrap.get_EnableGuide), new LuaInterface.LuaCSFunction(GuideObjectWrap.set_EnableGuide)),
			new LuaField("delayTime", new LuaInterface.LuaCSFunction(GuideObjectWrap.get_delayTime), new LuaInterface.LuaCSFunction(GuideObjectWrap.set_delayTime)),
			new LuaField("triggerType", new LuaInterface.LuaCSFunction(GuideObjectWrap.get_triggerType), new LuaInterface.LuaCSFunction(GuideObjectWrap.set_triggerType)),
			new LuaField("needTriggeer", new LuaInterface.LuaCSFunction(GuideObjectWrap.get_needTriggeer), new LuaInterface.LuaCSFunction(GuideObjectWrap.set_needTriggeer)),
			new LuaField("guideObjectType", new LuaInterface.LuaCSFunction(GuideObjectWrap.get_guideObjectType), null)
		};
		// The last argument passes UnityEngine.MonoBehaviour as the base type of this
		// registration.
		LuaScriptMgr.RegisterLib(L, "GuideObject", typeof(GuideObject), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGuideObject(IntPtr L)
	{
		// Always raises a Lua error instead of constructing an object; returning 0 means nothing
		// is pushed.
		LuaDLL.luaL_error(L, "GuideObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns 1 because exactly one value, the Type, is pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_EnableGuide(IntPtr L)
	{
		// EnableGuide is accessed through the type rather than an instance, so its value is shared
		// by every GuideObject and no receiver is checked.
		LuaScriptMgr.Push(L, GuideObject.EnableGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delayTime(IntPtr L)
	{
		// Index 1 holds the indexed object. When the cast yields null, the error text tells a Lua
		// table that lacks this member apart from a nil receiver. The same check and messages
		// recur in every instance getter and setter below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject result = (GuideObject)luaObject;
		if (result == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}
		// delayTime goes back to Lua as a number, giving one result.
		LuaScriptMgr.Push(L, result.delayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_triggerType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject result = (GuideObject)luaObject;
		if (result == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name triggerType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index triggerType on a nil value");
			}
		}
		LuaScriptMgr.Push(L, result.triggerType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_needTriggeer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject result = (GuideObject)luaObject;
		if (result == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name needTriggeer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index needTriggeer on a nil value");
			}
		}
		LuaScriptMgr.Push(L, result.needTriggeer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_guideObjectType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject result = (GuideObject)luaObject;
		if (result == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guideObjectType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guideObjectType on a nil value");
			}
		}
		// guideObjectType has only this getter registered, so this is its only path to Lua.
		LuaScriptMgr.Push(L, result.guideObjectType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_EnableGuide(IntPtr L)
	{
		// Setters read the assigned value from stack index 3, while index 1 is the object. Here no
		// object is needed, so assigning through any receiver changes the flag for all instances.
		GuideObject.EnableGuide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delayTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject guideObject = (GuideObject)luaObject;
		if (guideObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}
		// The Lua number arrives as a double and is narrowed to float, so 0.1 becomes the nearest
		// float value.
		guideObject.delayTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_triggerType(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject guideObject = (GuideObject)luaObject;
		if (guideObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name triggerType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index triggerType on a nil value");
			}
		}
		// The boxed enum is unboxed as int and cast back to GuideTriggerType. This works when the
		// enum's underlying type is int.
		guideObject.triggerType = (GuideObject.GuideTriggerType)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(GuideObject.GuideTriggerType)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_needTriggeer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GuideObject guideObject = (GuideObject)luaObject;
		if (guideObject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name needTriggeer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index needTriggeer on a nil value");
			}
		}
		// Reads the Lua boolean at index 3.
		guideObject.needTriggeer = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		// The count includes the receiver, so Lua calls this as obj:Reset() with no further
		// arguments. OnTriggerGuide, OnRequestGuide and AddListener below follow the same pattern.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Resolves index 1 to the GuideObject; the string names the expected type.
		GuideObject guideObject = (GuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideObject");
		guideObject.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnTriggerGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideObject guideObject = (GuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideObject");
		guideObject.OnTriggerGuide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnRequestGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideObject guideObject = (GuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideObject");
		guideObject.OnRequestGuide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideObject guideObject = (GuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideObject");
		guideObject.AddListener();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator yields null for anything that is not a UnityEngine.Object, so two such
		// values compare equal. The == is UnityEngine.Object's operator, which also treats a
		// destroyed object as null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = @object == object2;
		// Pushes the comparison result and reports one value.
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
