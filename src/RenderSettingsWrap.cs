/*
 * Binds UnityEngine.RenderSettings for Lua: Register publishes a New function, a type query, an
 * equality hook and nine read-write fields for skybox, fog and ambient lighting. Every field maps
 * to a static RenderSettings property, so getters ignore the Lua arguments and setters change the
 * scene-wide setting for every script at once. Setters take the assigned value from stack slot 3
 * and convert it with the LuaScriptMgr helper that matches the property type.
 */
using System;
using LuaInterface;

public class RenderSettingsWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes, so Lua can obtain the wrapped class.
	/// </summary>
	static Type classType = typeof(UnityEngine.RenderSettings);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_RenderSettings),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("skybox", get_skybox, set_skybox),
			new LuaField("fog", get_fog, set_fog),
			new LuaField("fogColor", get_fogColor, set_fogColor),
			new LuaField("fogMode", get_fogMode, set_fogMode),
			new LuaField("fogStartDistance", get_fogStartDistance, set_fogStartDistance),
			new LuaField("fogEndDistance", get_fogEndDistance, set_fogEndDistance),
			new LuaField("ambientMode", get_ambientMode, set_ambientMode),
			new LuaField("ambientSkyColor", get_ambientSkyColor, set_ambientSkyColor),
			new LuaField("ambientIntensity", get_ambientIntensity, set_ambientIntensity),
		};

		// Registers the table under the dotted name UnityEngine.RenderSettings, with
		// UnityEngine.Object as the final type argument.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderSettings", typeof(UnityEngine.RenderSettings), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_RenderSettings(IntPtr L)
	{
		// Only a call with no arguments constructs an instance; any other count, such as New(1),
		// raises a Lua error naming the method.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.RenderSettings obj = new UnityEngine.RenderSettings();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.RenderSettings.New");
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
	static int get_skybox(IntPtr L)
	{
		// Reads the static property directly; no receiver is taken from the stack, so nothing here
		// depends on what Lua passed.
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.skybox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fog(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogStartDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogStartDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogEndDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogEndDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ambientMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.ambientMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ambientSkyColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.ambientSkyColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ambientIntensity(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.ambientIntensity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skybox(IntPtr L)
	{
		// GetUnityObject fetches slot 3 as a Material, so assigning a Material from Lua swaps the
		// skybox for the whole scene.
		UnityEngine.RenderSettings.skybox = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fog(IntPtr L)
	{
		UnityEngine.RenderSettings.fog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogColor(IntPtr L)
	{
		UnityEngine.RenderSettings.fogColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogMode(IntPtr L)
	{
		// Enum-typed settings come through GetNetObject with the enum Type and are unboxed by the
		// cast, as ambientMode is below.
		UnityEngine.RenderSettings.fogMode = (UnityEngine.FogMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FogMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogStartDistance(IntPtr L)
	{
		// GetNumber returns a double that is narrowed to float, so values beyond float precision
		// are rounded.
		UnityEngine.RenderSettings.fogStartDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogEndDistance(IntPtr L)
	{
		UnityEngine.RenderSettings.fogEndDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ambientMode(IntPtr L)
	{
		UnityEngine.RenderSettings.ambientMode = (UnityEngine.Rendering.AmbientMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rendering.AmbientMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ambientSkyColor(IntPtr L)
	{
		UnityEngine.RenderSettings.ambientSkyColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ambientIntensity(IntPtr L)
	{
		UnityEngine.RenderSettings.ambientIntensity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands must be present; each is read with 'as', so a value that is not a
		// UnityEngine.Object becomes null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded equality is used, so two references to one object compare true, and
		// two non-Unity values, both turned to null, also compare true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
