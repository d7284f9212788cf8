using System;
using LuaInterface;

public class UnityEngine_UI_ScrollRect_MovementTypeWrap
{
	public UnityEngine_UI_ScrollRect_MovementTypeWrap() { }
	/// <summary>
	/// Lua names mapped to callbacks that push each enum value; IntToEnum converts a number instead
	/// of naming a value.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]{
		new LuaMethod("Unrestricted", GetUnrestricted),
		new LuaMethod("Elastic", GetElastic),
		new LuaMethod("Clamped", GetClamped),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		// Registers the table under the enum's full dotted name, so scripts reach values as
		// UnityEngine.UI.ScrollRect.MovementType.Elastic.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ScrollRect.MovementType", typeof(UnityEngine.UI.ScrollRect.MovementType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnrestricted(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ScrollRect.MovementType.Unrestricted);
		// The returned count tells Lua how many values were pushed onto its stack, here the single
		// enum value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElastic(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ScrollRect.MovementType.Elastic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClamped(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.ScrollRect.MovementType.Clamped);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The first argument is read as a Lua number and truncated, so 2.9 becomes 2 (Clamped).
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// An enum cast accepts any int, so 7 is pushed as a MovementType with no named member.
		UnityEngine.UI.ScrollRect.MovementType o = (UnityEngine.UI.ScrollRect.MovementType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}

public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap
{
	static Type classType = typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent),
		new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty because no fields are exposed.
		LuaField[] fields = new LuaField[]{
		};

		// The last argument names UnityEvent<Vector2> as the base type registered with this class.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ScrollRect.ScrollRectEvent", typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments constructs an event; any argument count above zero raises
		// a Lua error.
		if (count == 0)
		{
			UnityEngine.UI.ScrollRect.ScrollRectEvent obj = new UnityEngine.UI.ScrollRect.ScrollRectEvent();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.UI.ScrollRect.ScrollRectEvent.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
