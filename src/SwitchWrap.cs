/*
 * Binds the Switch toggle component to Lua with UIBehaviour as its base type; it exposes fields
 * only and no methods of its own. Each getter resolves slot 1 to a Switch and pushes one property.
 * Each setter resolves the same object and reads the new value from slot 3, converting Lua numbers
 * to float, Lua booleans to bool and Unity objects to Image. The onSwitch setter is the only one
 * that accepts a Lua function, which it wraps in a Switch.OnSwitchDelegate. New raises an error,
 * so Lua works only with Switch objects obtained elsewhere.
 */
using System;
using LuaInterface;

public class SwitchWrap
{
	static Type classType = typeof(Switch);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSwitch),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// IsOn_NoAni registers a setter only, so from Lua it can be written but not read back.
		// Every other field has both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onSwitch", get_onSwitch, set_onSwitch),
			new LuaField("checkImage", get_checkImage, set_checkImage),
			new LuaField("uncheckImage", get_uncheckImage, set_uncheckImage),
			new LuaField("switchImage", get_switchImage, set_switchImage),
			new LuaField("aniTime", get_aniTime, set_aniTime),
			new LuaField("switchOffset", get_switchOffset, set_switchOffset),
			new LuaField("interactable", get_interactable, set_interactable),
			new LuaField("enableAni", get_enableAni, set_enableAni),
			new LuaField("IsOn", get_IsOn, set_IsOn),
			new LuaField("IsOn_NoAni", null, set_IsOn_NoAni),
		};

		LuaScriptMgr.RegisterLib(L, "Switch", typeof(Switch), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSwitch(IntPtr L)
	{
		// Switch has no constructor binding, so calling New from Lua always raises an error.
		LuaDLL.luaL_error(L, "Switch class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onSwitch(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// GetLuaObject returns the .NET object bound to slot 1. Because the cast is direct, a
		// bound object of another type throws InvalidCastException before the nil check is
		// reached.
		Switch obj = (Switch)o;

		// When slot 1 resolves to no Switch, a table there yields an unknown-member error and any
		// other value yields an index-on-nil error. The same guard opens every field callback in
		// this class.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSwitch");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSwitch on a nil value");
			}
		}

		// The delegate is pushed as stored. A handler set from Lua therefore comes back as the C#
		// wrapper delegate built in set_onSwitch, not as the original Lua function.
		LuaScriptMgr.Push(L, obj.onSwitch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkImage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.checkImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uncheckImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uncheckImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uncheckImage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.uncheckImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_switchImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name switchImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index switchImage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.switchImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aniTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aniTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aniTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.aniTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_switchOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name switchOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index switchOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.switchOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interactable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableAni(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableAni");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableAni on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enableAni);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsOn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onSwitch(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSwitch");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSwitch on a nil value");
			}
		}

		Switch.OnSwitchDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		// A value in slot 3 that is not a Lua function is taken as an existing .NET
		// OnSwitchDelegate and cast directly, so a .NET object of any other type fails the cast.
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (Switch.OnSwitchDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(Switch.OnSwitchDelegate));
		}
		else
		{
			// A Lua function is captured once and wrapped in a C# delegate, so the component can
			// later call it like any other handler.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The main state is fetched now and captured by the delegate. The delegate runs after
			// this callback has returned, so its argument is pushed onto mainL rather than onto
			// this call's L.
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			arg0 = (param0) =>
			{
				// top marks the stack height before the call. PCall(top, 1) calls the function
				// with the single argument pushed after it, and EndPCall(top) returns the stack to
				// that mark so repeated switches leave no values behind.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(mainL, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Plain assignment replaces any handler already stored, so only the last onSwitch set from
		// Lua or C# stays attached.
		obj.onSwitch = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkImage on a nil value");
			}
		}

		// GetUnityObject reads slot 3 as an Image; the three image fields are all set this way.
		obj.checkImage = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uncheckImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uncheckImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uncheckImage on a nil value");
			}
		}

		obj.uncheckImage = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_switchImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name switchImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index switchImage on a nil value");
			}
		}

		obj.switchImage = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aniTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aniTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aniTime on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float, so 0.3 is stored as the nearest
		// float, 0.300000012. switchOffset is converted the same way.
		obj.aniTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_switchOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name switchOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index switchOffset on a nil value");
			}
		}

		obj.switchOffset = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interactable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		// GetBoolean converts slot 3 to bool; interactable, enableAni, IsOn and IsOn_NoAni are all
		// set this way.
		obj.interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableAni(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enableAni");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enableAni on a nil value");
			}
		}

		obj.enableAni = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOn on a nil value");
			}
		}

		// The assignment runs the component's IsOn setter inside this Lua call, so all of that
		// setter's work finishes before control returns to Lua.
		obj.IsOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOn_NoAni(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Switch obj = (Switch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOn_NoAni");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOn_NoAni on a nil value");
			}
		}

		obj.IsOn_NoAni = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with as to UnityEngine.Object and compared with Unity's
		// overloaded ==. A destroyed Switch therefore equals nil, and two non-Unity values both
		// become null and compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
