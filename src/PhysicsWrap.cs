/*
 * Exposes a subset of UnityEngine.Physics to Lua: Raycast, RaycastAll, CapsuleCastAll and
 * OverlapSphere, plus New and GetClassType, with object as the registered base type and no fields.
 * These calls are static, so no receiver is fetched: the stack count is the number of Lua
 * arguments, and that count picks the Unity overload. Results come back as one boolean or as one
 * array pushed through PushArray.
 */
using System;
using LuaInterface;

public class PhysicsWrap
{
	static Type classType = typeof(UnityEngine.Physics);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("RaycastAll", RaycastAll),
			new LuaMethod("CapsuleCastAll", CapsuleCastAll),
			new LuaMethod("OverlapSphere", OverlapSphere),
			new LuaMethod("New", _CreateUnityEngine_Physics),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// typeof(object) is passed as the base type, and no __eq entry is registered for this
		// class.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Physics", typeof(UnityEngine.Physics), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Physics(IntPtr L)
	{
		// New accepts only an empty argument list; any argument makes it raise an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// This is the only constructor in these bindings that creates an object. The new
			// instance is pushed with PushObject.
			UnityEngine.Physics obj = new UnityEngine.Physics();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Physics.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		// A count of 2 calls Raycast(origin, direction); 3 adds a maximum distance, and 4 adds an
		// int layer mask.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			bool o = UnityEngine.Physics.Raycast(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			// The distance is read as a double and narrowed to float before it is passed to
			// Raycast.
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			bool o = UnityEngine.Physics.Raycast(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			// The mask is truncated to int; for example, passing 256, which is 1 shifted left by
			// 8, restricts the ray to layer 8.
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			bool o = UnityEngine.Physics.Raycast(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Physics.Raycast");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastAll(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// RaycastAll takes a Ray from index 1 rather than separate vectors; the optional
			// distance and mask follow at indexes 2 and 3.
			UnityEngine.Ray arg0 = LuaScriptMgr.GetRay(L, 1);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 2)
		{
			UnityEngine.Ray arg0 = LuaScriptMgr.GetRay(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Ray arg0 = LuaScriptMgr.GetRay(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			// The three-argument form passes the layer mask, and the hits come back to Lua as a
			// single array.
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Physics.RaycastAll");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CapsuleCastAll(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The arguments are two end points, a radius and a direction. Five arguments add a maximum
		// distance, and six add a layer mask.
		if (count == 4)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
			// The hit array is returned as one Lua value, so Lua gets one result whatever the
			// number of hits.
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			// The sixth argument is truncated to int and becomes the layer mask; for example, 5.9
			// becomes 5, which selects layers 0 and 2.
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Physics.CapsuleCastAll");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OverlapSphere(IntPtr L)
	{
		// OverlapSphere takes a center and a radius, plus an optional layer mask as a third
		// argument.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Collider[] o = UnityEngine.Physics.OverlapSphere(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			// The mask reaches the three-argument Unity overload after truncation to int.
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.Collider[] o = UnityEngine.Physics.OverlapSphere(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}
		else
		{
			// Counts other than 2 or 3, for example a call with no arguments, end in a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Physics.OverlapSphere");
		}

		return 0;
	}
}
