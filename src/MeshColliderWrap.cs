/*
 * Exposes UnityEngine.MeshCollider to Lua. Register builds a method table and a field table and
 * hands both to LuaScriptMgr.RegisterLib. Each static callback reads its arguments from the Lua
 * stack, calls the Unity member and returns how many results it pushed. Scripts can read and write
 * sharedMesh, compare two colliders and fetch the class type, but cannot construct one.
 */
using System;
using LuaInterface;

public class MeshColliderWrap
{
	static Type classType = typeof(UnityEngine.MeshCollider);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_MeshCollider),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("sharedMesh", get_sharedMesh, set_sharedMesh),
		};

		// Collider is passed as the parent type; only sharedMesh and the three methods are listed
		// here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.MeshCollider", typeof(UnityEngine.MeshCollider), regs, fields, typeof(UnityEngine.Collider));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_MeshCollider(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.MeshCollider class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sharedMesh(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.MeshCollider obj = (UnityEngine.MeshCollider)o;

		// Unity's overloaded == makes a destroyed collider count as null too. A table in slot 1
		// gets the unknown-member message; any other value gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMesh");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMesh on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sharedMesh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sharedMesh(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.MeshCollider obj = (UnityEngine.MeshCollider)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMesh");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMesh on a nil value");
			}
		}

		// The new mesh comes from slot 3; slot 1 holds the collider.
		obj.sharedMesh = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Mesh));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
