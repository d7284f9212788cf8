/*
 * Binds the game's PlaneStand component for Lua, registered as "PlaneStand" with BattleUnit as its
 * base type. Register lists instance methods and ten properties, three of them read-only. The
 * property callbacks fetch the receiver from index 1 and share a null guard that raises a Lua
 * error; setters read the new value from index 3. The method callbacks check the exact argument
 * count, fetch the receiver through GetUnityObjectSelf, forward the call and push back at most one
 * result.
 */
using System;
using LuaInterface;

public class PlaneStandWrap
{
	static Type classType = typeof(PlaneStand);

	public static void Register(IntPtr L)
	{
		// Each Lua-visible name maps to a callback of the same name, except New, which is mapped
		// to _CreatePlaneStand and only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ClearTransform", ClearTransform),
			new LuaMethod("HavePlane", HavePlane),
			new LuaMethod("IsFull", IsFull),
			new LuaMethod("IsNotFull", IsNotFull),
			new LuaMethod("IsProducing", IsProducing),
			new LuaMethod("RemainNumber", RemainNumber),
			new LuaMethod("IsEmpty", IsEmpty),
			new LuaMethod("SetData", SetData),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("UpdatePlane", UpdatePlane),
			new LuaMethod("ShowEffect", ShowEffect),
			new LuaMethod("TimeHeaderOffsetInfo", TimeHeaderOffsetInfo),
			new LuaMethod("TimeHeaderIcon", TimeHeaderIcon),
			new LuaMethod("getProduceEndTime", getProduceEndTime),
			new LuaMethod("getEndTime", getEndTime),
			new LuaMethod("getUpNeedTime", getUpNeedTime),
			new LuaMethod("getData", getData),
			new LuaMethod("getUUID", getUUID),
			new LuaMethod("IsRepairing", IsRepairing),
			new LuaMethod("IsFire", IsFire),
			new LuaMethod("ShowHangerStatus", ShowHangerStatus),
			new LuaMethod("New", _CreatePlaneStand),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// UnitName, PlaneId and FireNum pass null as their setter, so Lua can read them but cannot
		// assign them through this table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Width", get_Width, set_Width),
			new LuaField("Height", get_Height, set_Height),
			new LuaField("StandType", get_StandType, set_StandType),
			new LuaField("ParentShip", get_ParentShip, set_ParentShip),
			new LuaField("UnitName", get_UnitName, null),
			new LuaField("TransformList", get_TransformList, set_TransformList),
			new LuaField("PlaneCount", get_PlaneCount, set_PlaneCount),
			new LuaField("PlaneId", get_PlaneId, null),
			new LuaField("TimeHeader", get_TimeHeader, set_TimeHeader),
			new LuaField("FireNum", get_FireNum, null),
		};

		// BattleUnit is passed as the base type of PlaneStand, where the particle and physics
		// bindings pass Unity or .NET types.
		LuaScriptMgr.RegisterLib(L, "PlaneStand", typeof(PlaneStand), regs, fields, typeof(BattleUnit));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlaneStand(IntPtr L)
	{
		// Lua cannot construct a PlaneStand; it can only work with instances obtained elsewhere.
		LuaDLL.luaL_error(L, "PlaneStand class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Width(IntPtr L)
	{
		// The direct cast means that a value at index 1 which is neither null nor a PlaneStand
		// throws a cast exception rather than raising a Lua error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		// A missing receiver raises a Lua error: "unknown member" if index 1 is a table, otherwise
		// the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Width on a nil value");
			}
		}

		// Width is pushed back as a number; its setter accepts a Lua number and casts it to uint.
		LuaScriptMgr.Push(L, obj.Width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		// Height goes through the same guarded, single-value path as Width.
		LuaScriptMgr.Push(L, obj.Height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StandType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StandType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StandType on a nil value");
			}
		}

		// StandType is pushed through the general Push. Its setter expects a PlaneStandType object
		// and reads it with GetNetObject.
		LuaScriptMgr.Push(L, obj.StandType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ParentShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ParentShip on a nil value");
			}
		}

		// ParentShip is returned through Push; on assignment it is read back with GetUnityObject
		// as an AircraftCarrier.
		LuaScriptMgr.Push(L, obj.ParentShip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnitName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnitName on a nil value");
			}
		}

		// UnitName has a getter only, since its setter entry in the field table is null.
		LuaScriptMgr.Push(L, obj.UnitName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TransformList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TransformList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TransformList on a nil value");
			}
		}

		// The list is pushed with PushObject, the same helper getData uses for its hangar_info.
		LuaScriptMgr.PushObject(L, obj.TransformList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneCount on a nil value");
			}
		}

		// PlaneCount has both a getter and a setter. The setter casts the Lua number to uint.
		LuaScriptMgr.Push(L, obj.PlaneCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneId on a nil value");
			}
		}

		// PlaneId is read-only from Lua, since its setter entry is null.
		LuaScriptMgr.Push(L, obj.PlaneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
			}
		}

		// TimeHeader is pushed here; set_TimeHeader reads it back as a BattleHeader.
		LuaScriptMgr.Push(L, obj.TimeHeader);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FireNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FireNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FireNum on a nil value");
			}
		}

		// FireNum is the third of the read-only properties.
		LuaScriptMgr.Push(L, obj.FireNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Width(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Width");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Width on a nil value");
			}
		}

		// The double from index 3 is cast to uint, which drops any fraction; for example, 12.8
		// becomes 12. Index 2 is not read.
		obj.Width = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Height(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Height");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Height on a nil value");
			}
		}

		// Height takes the same uint conversion as Width; for example, 3.0 becomes 3.
		obj.Height = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StandType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StandType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StandType on a nil value");
			}
		}

		// The value has to be a wrapped PlaneStandType, because GetNetObject is asked for that
		// exact type and the result is then cast to it.
		obj.StandType = (PlaneStandType)LuaScriptMgr.GetNetObject(L, 3, typeof(PlaneStandType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParentShip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ParentShip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ParentShip on a nil value");
			}
		}

		// GetUnityObject is given AircraftCarrier as the type, and the result is cast to that
		// class before it is assigned.
		obj.ParentShip = (AircraftCarrier)LuaScriptMgr.GetUnityObject(L, 3, typeof(AircraftCarrier));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TransformList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TransformList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TransformList on a nil value");
			}
		}

		// The assigned value must be a wrapped List of Transform; the result is cast straight to
		// that list type.
		obj.TransformList = (System.Collections.Generic.List<UnityEngine.Transform>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Transform>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaneCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlaneCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlaneCount on a nil value");
			}
		}

		// PlaneCount uses the same double-to-uint cast as Width and Height.
		obj.PlaneCount = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeHeader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PlaneStand obj = (PlaneStand)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TimeHeader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TimeHeader on a nil value");
			}
		}

		// TimeHeader is converted with GetUnityObject as a BattleHeader, like ParentShip.
		obj.TimeHeader = (BattleHeader)LuaScriptMgr.GetUnityObject(L, 3, typeof(BattleHeader));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTransform(IntPtr L)
	{
		// Methods without parameters require exactly one stack entry, the receiver; a call such as
		// s:ClearTransform(1) gives a count of 2.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver is fetched with the class name "PlaneStand", as in every method callback in
		// this class.
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		obj.ClearTransform();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HavePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// Boolean queries push one result and return 1, so Lua receives exactly that value.
		bool o = obj.HavePlane();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsFull();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNotFull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsNotFull();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsProducing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsProducing();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemainNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// RemainNumber returns a uint, which is pushed back through the numeric Push overload.
		uint o = obj.RemainNumber();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEmpty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsEmpty();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		// SetData needs the receiver plus one argument, so the count must be exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// The argument at index 2 must be a wrapped PBCommon.hangar_info; GetNetObject is asked
		// for that type.
		PBCommon.hangar_info arg0 = (PBCommon.hangar_info)LuaScriptMgr.GetNetObject(L, 2, typeof(PBCommon.hangar_info));
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// GetVarObject accepts any Lua value at index 2 and passes it unchanged as LoadUnit's
		// object parameter.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// DeleteThis returns nothing, so the callback pushes nothing and returns 0.
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlane(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		obj.UpdatePlane();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// The flag at index 2 is converted with GetBoolean before it is forwarded to ShowEffect.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderOffsetInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// The string result of TimeHeaderOffsetInfo is pushed as the single return value;
		// TimeHeaderIcon does the same.
		string o = obj.TimeHeaderOffsetInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TimeHeaderIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		string o = obj.TimeHeaderIcon();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getProduceEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// The three time getters each push a uint from the stand and return 1.
		uint o = obj.getProduceEndTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		uint o = obj.getEndTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUpNeedTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		uint o = obj.getUpNeedTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// The hangar_info is pushed as an object through PushObject, which matches the type that
		// SetData accepts.
		PBCommon.hangar_info o = obj.getData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUUID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// getUUID returns a uint and pushes it in the same way as the time getters.
		uint o = obj.getUUID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRepairing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsRepairing();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFire(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		bool o = obj.IsFire();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowHangerStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlaneStand obj = (PlaneStand)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlaneStand");
		// ShowHangerStatus has no result, so the callback returns 0.
		obj.ShowHangerStatus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// == needs exactly two operands on the stack.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both values were cast with as, so anything that is not a UnityEngine.Object becomes
		// null. Unity's == then reports true for two nulls or two destroyed objects.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
