/*
 * Exposes the DG.Tweening.Ease enum to Lua as a library table. Register passes the name/callback
 * list to LuaScriptMgr.RegisterLib. Each getter pushes one enum value onto the Lua stack and
 * returns 1, the number of results Lua receives. IntToEnum turns a plain Lua number back into an
 * Ease value.
 */
using System;
using LuaInterface;

public class DG_Tweening_EaseWrap
{
	/// <summary>
	/// Pairs each Lua-visible name with its callback. Only the ten Ease members listed here and
	/// IntToEnum can be reached by name from scripts.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Linear", GetLinear),
		new LuaMethod("InQuad", GetInQuad),
		new LuaMethod("OutQuad", GetOutQuad),
		new LuaMethod("InOutQuad", GetInOutQuad),
		new LuaMethod("InCubic", GetInCubic),
		new LuaMethod("OutCubic", GetOutCubic),
		new LuaMethod("InOutCubic", GetInOutCubic),
		new LuaMethod("InQuart", GetInQuart),
		new LuaMethod("OutQuart", GetOutQuart),
		new LuaMethod("InOutQuart", GetInOutQuart),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Binds the list under the dotted name DG.Tweening.Ease in the given Lua state, so scripts can
	/// read values such as DG.Tweening.Ease.OutQuad.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Ease", typeof(DG.Tweening.Ease), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLinear(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.OutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInOutQuad(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InOutQuad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOutCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.OutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInOutCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOutQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.OutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInOutQuart(IntPtr L)
	{
		LuaScriptMgr.Push(L, DG.Tweening.Ease.InOutQuart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads argument 1 as a Lua number and truncates it toward zero, so 3.7 becomes 3. The C#
		// enum cast accepts any int, including one with no named Ease member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.Ease o = (DG.Tweening.Ease)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
