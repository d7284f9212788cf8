using System;
using LuaInterface;

/// <summary>
/// Lua binding for AircraftCarrier. Each callback reads its arguments from the Lua stack and
/// returns how many results it pushed there.
/// </summary>
public class AircraftCarrierWrap
{
	static Type classType = typeof(AircraftCarrier);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("LoadPlane", LoadPlane),
			new LuaMethod("GetPlaneStand", GetPlaneStand),
			new LuaMethod("UpdatePlane", UpdatePlane),
			new LuaMethod("InvalidateShadowBatching", InvalidateShadowBatching),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("New", _CreateAircraftCarrier),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both fields pass a null setter, so Lua can read them but has no setter to call.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("AircraftCarrierData", get_AircraftCarrierData, null),
			new LuaField("ShadowLayer", get_ShadowLayer, null),
		};

		// typeof(BattleShip) is passed as the parent type, so only the members declared on
		// AircraftCarrier are listed here.
		LuaScriptMgr.RegisterLib(L, "AircraftCarrier", typeof(AircraftCarrier), regs, fields, typeof(BattleShip));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAircraftCarrier(IntPtr L)
	{
		// Lua cannot construct an AircraftCarrier. luaL_error raises a Lua error and does not
		// return normally, so the return below is not reached.
		LuaDLL.luaL_error(L, "AircraftCarrier class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AircraftCarrierData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AircraftCarrier obj = (AircraftCarrier)o;

		// Index 1 is the receiver. A table there means the member was looked up on the class table
		// rather than on an instance.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AircraftCarrierData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AircraftCarrierData on a nil value");
			}
		}

		// Reached only with a non-null obj, because both branches above raise.
		LuaScriptMgr.PushObject(L, obj.AircraftCarrierData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShadowLayer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AircraftCarrier obj = (AircraftCarrier)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShadowLayer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShadowLayer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ShadowLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		// Self occupies slot 1, so a count of two means one real parameter.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		obj.LoadPlane();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlaneStand(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		// The Lua number is truncated toward zero, so 3.7 selects stand 3. A negative or
		// out-of-range value has no defined uint result in unchecked C#.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		PlaneStand o = obj.GetPlaneStand(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdatePlane(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InvalidateShadowBatching(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		obj.InvalidateShadowBatching();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AircraftCarrier obj = (AircraftCarrier)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AircraftCarrier");
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
		// null. Any value that is not a UnityEngine.Object becomes null through the as casts.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
