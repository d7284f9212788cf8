/*
 * Exposes SceneGuideObject to Lua. Register hands a table of method callbacks and a table of size
 * and offset accessors to LuaScriptMgr.RegisterLib under the name SceneGuideObject, with
 * GuideObject as the final type argument. Each callback reads its arguments from the Lua stack,
 * calls the matching member and returns how many values it pushed. Instances reach scripts from
 * C#, since New cannot build one.
 */
using System;
using LuaInterface;

public class SceneGuideObjectWrap
{
	static Type classType = typeof(SceneGuideObject);

	public static void Register(IntPtr L)
	{
		// "__eq" is Lua's equality metamethod, so == between two wrapped objects runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("EnableTap", EnableTap),
			new LuaMethod("OnTriggerGuide", OnTriggerGuide),
			new LuaMethod("New", _CreateSceneGuideObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("size", get_size, set_size),
			new LuaField("offset", get_offset, set_offset),
		};

		LuaScriptMgr.RegisterLib(L, "SceneGuideObject", typeof(SceneGuideObject), regs, fields, typeof(GuideObject));
	}

	/// <summary>
	/// Bound to "New"; it only raises a Lua error and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSceneGuideObject(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SceneGuideObject class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneGuideObject obj = (SceneGuideObject)o;

		// For a null object, the error text depends on the Lua type in slot 1: a table is reported
		// as an unknown member name, and any other value as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneGuideObject obj = (SceneGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.offset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneGuideObject obj = (SceneGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// The object is in slot 1 and the new value in slot 3, read as a Vector2; slot 2 is not
		// read, and the setter returns 0 because it pushes nothing.
		obj.size = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SceneGuideObject obj = (SceneGuideObject)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		// offset is read as a Vector3, while size is read as a Vector2.
		obj.offset = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableTap(IntPtr L)
	{
		// Only the object itself is expected, in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneGuideObject obj = (SceneGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneGuideObject");
		obj.EnableTap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneGuideObject obj = (SceneGuideObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneGuideObject");
		obj.OnTriggerGuide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// An argument that is not a UnityEngine.Object becomes null through the as cast, and
		// Unity's overloaded == also treats a destroyed object as null, so two such values compare
		// equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
