/*
 * Lets Lua scripts use BattleUnit, a MonoBehaviour subclass, through LuaInterface. Register must
 * run on a Lua state before any script touches the BattleUnit table. It passes RegisterLib two
 * tables that map names to callbacks: one for methods and one for properties. Each callback reads
 * its arguments off the Lua stack, with the target unit at index 1. It then calls the matching
 * BattleUnit member, pushes any result and returns the number of values it pushed. Property
 * accessors raise a Lua error when index 1 resolves to no object.
 */
using System;
using LuaInterface;

public class BattleUnitWrap
{
	/// <summary>
	/// Cached Type handed back to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(BattleUnit);

	public static void Register(IntPtr L)
	{
		// Methods callable from Lua as unit:Name(...); "New" and "__eq" are routed to the
		// constructor stub and the equality metamethod rather than to BattleUnit members.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsInCamera", IsInCamera),
			new LuaMethod("OnMagicRingTimeOut", OnMagicRingTimeOut),
			new LuaMethod("DeleteThis", DeleteThis),
			new LuaMethod("LoadUnit", LoadUnit),
			new LuaMethod("SetDisplayTexture", SetDisplayTexture),
			new LuaMethod("ShowEffect", ShowEffect),
			new LuaMethod("GetAnimationClipByName", GetAnimationClipByName),
			new LuaMethod("InSelectedState", InSelectedState),
			new LuaMethod("SetMaterial", SetMaterial),
			new LuaMethod("PlayEntityAnimation", PlayEntityAnimation),
			new LuaMethod("StopEntityAnimation", StopEntityAnimation),
			new LuaMethod("FixedRun", FixedRun),
			new LuaMethod("GetPosition", GetPosition),
			new LuaMethod("SetPosition", SetPosition),
			new LuaMethod("GetPrefabPath", GetPrefabPath),
			new LuaMethod("OnAnimation", OnAnimation),
			new LuaMethod("New", _CreateBattleUnit),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each property pairs a getter with a setter; a null setter makes it read-only from Lua,
		// as for UnitName, Ring and EntityAnim.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ThisID", get_ThisID, set_ThisID),
			new LuaField("UnitName", get_UnitName, null),
			new LuaField("Ring", get_Ring, null),
			new LuaField("Remove", get_Remove, set_Remove),
			new LuaField("EntityObject", get_EntityObject, set_EntityObject),
			new LuaField("EntityAnim", get_EntityAnim, null),
		};

		LuaScriptMgr.RegisterLib(L, "BattleUnit", typeof(BattleUnit), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBattleUnit(IntPtr L)
	{
		// Lua cannot construct a BattleUnit, so BattleUnit.New only raises a Lua error; luaL_error
		// does not return, so the return below is never reached.
		LuaDLL.luaL_error(L, "BattleUnit class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One value is pushed, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThisID(IntPtr L)
	{
		// Getters find the unit at stack index 1. When it resolves to null, the branch below
		// raises an error whose text depends on the Lua type. A table means a plain table was
		// indexed with a name it lacks; any other type is reported as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ThisID");
			else
				LuaDLL.luaL_error(L, "attempt to index ThisID on a nil value");
		}

		// Reached only with a non-null obj, because luaL_error in the branch above does not
		// return.
		LuaScriptMgr.Push(L, obj.ThisID); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnitName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UnitName");
			else
				LuaDLL.luaL_error(L, "attempt to index UnitName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.UnitName); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ring(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Ring");
			else
				LuaDLL.luaL_error(L, "attempt to index Ring on a nil value");
		}

		// Ring goes through PushObject rather than the typed Push overload used by the other
		// getters.
		LuaScriptMgr.PushObject(L, obj.Ring); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Remove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Remove");
			else
				LuaDLL.luaL_error(L, "attempt to index Remove on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Remove); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EntityObject");
			else
				LuaDLL.luaL_error(L, "attempt to index EntityObject on a nil value");
		}

		LuaScriptMgr.Push(L, obj.EntityObject); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityAnim(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EntityAnim");
			else
				LuaDLL.luaL_error(L, "attempt to index EntityAnim on a nil value");
		}

		LuaScriptMgr.Push(L, obj.EntityAnim); 
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThisID(IntPtr L)
	{
		// Setters follow the __newindex stack layout: the object at index 1, the property name at
		// 2 and the new value at 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ThisID");
			else
				LuaDLL.luaL_error(L, "attempt to index ThisID on a nil value");
		}

		// The Lua number is truncated toward zero by the uint cast, so 3.7 stores 3.
		obj.ThisID = (uint)LuaScriptMgr.GetNumber(L, 3); 
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Remove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Remove");
			else
				LuaDLL.luaL_error(L, "attempt to index Remove on a nil value");
		}

		// The new value is read from index 3 as a boolean.
		obj.Remove = LuaScriptMgr.GetBoolean(L, 3); 
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EntityObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleUnit obj = (BattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EntityObject");
			else
				LuaDLL.luaL_error(L, "attempt to index EntityObject on a nil value");
		}

		// The value at index 3 is fetched with GameObject as the expected type and then cast to
		// GameObject.
		obj.EntityObject = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject)); 
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInCamera(IntPtr L)
	{
		// Method wrappers count the receiver as an argument. unit:IsInCamera() passes exactly one
		// value, so the check expects 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver is resolved from index 1, and the type name is passed along with it.
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		var ret = obj.IsInCamera();
		// The boolean result is pushed, so one value is returned to Lua.
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMagicRingTimeOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// The argument arrives as a Lua number and is truncated by the uint cast, e.g. 2.9 becomes
		// 2.
		var num = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.OnMagicRingTimeOut(num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteThis(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		obj.DeleteThis();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// Index 2 is taken untyped, so LoadUnit receives whatever Lua passed as a plain object.
		object p2 = LuaScriptMgr.GetVarObject(L, 2);
		obj.LoadUnit(p2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDisplayTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// The texture argument is read as a Lua string from index 2.
		var texture = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetDisplayTexture(texture);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		var param = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowEffect(param);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnimationClipByName(IntPtr L)
	{
		// Two arguments: the receiver plus the clip name.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		var animName = LuaScriptMgr.GetLuaString(L, 2);
		var obj2 = obj.GetAnimationClipByName(animName);
		// The clip returned by BattleUnit is pushed as the single result.
		LuaScriptMgr.Push(L, obj2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InSelectedState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		var ret = obj.InSelectedState();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// MaterialType is fetched from index 2 as a .NET object of that type, not read as a plain
		// Lua number.
		var type = (MaterialType)LuaScriptMgr.GetNetObject(L, 2, typeof(MaterialType));
		// The flag for the chosen material type comes third, after the receiver and the type.
		var param = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetMaterial(type, param);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEntityAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// The animation name comes from index 2 as a Lua string.
		var animationName = LuaScriptMgr.GetLuaString(L, 2);
		obj.PlayEntityAnimation(animationName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEntityAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		obj.StopEntityAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FixedRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		obj.FixedRun();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// The position value is pushed back as the one result.
		var ret = obj.GetPosition();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// Index 2 is converted into a Vector3 before it is handed to SetPosition.
		var pos = LuaScriptMgr.GetVector3(L, 2);
		obj.SetPosition(pos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPrefabPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		var name = LuaScriptMgr.GetLuaString(L, 2);
		// The path string is pushed as the one result.
		var ret = obj.GetPrefabPath(name);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BattleUnit obj = (BattleUnit)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BattleUnit");
		// The animation name comes from index 2 as a Lua string.
		var animName = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAnimation(animName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null before the
		// comparison.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
