/*
 * Publishes the AttackDirction enum to Lua as a library with one getter per member, front through
 * Vertical, plus IntToEnum for turning a number back into the enum. The static method table is
 * handed to RegisterLib with no field table.
 */
using System;
using LuaInterface;

public class AttackDirctionWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("front", Getfront),
		new LuaMethod("left", Getleft),
		new LuaMethod("right", Getright),
		new LuaMethod("down", Getdown),
		new LuaMethod("Vertical", GetVertical),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "AttackDirction", typeof(AttackDirction), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getfront(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackDirction.front);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getleft(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackDirction.left);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getright(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackDirction.right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getdown(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackDirction.down);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVertical(IntPtr L)
	{
		LuaScriptMgr.Push(L, AttackDirction.Vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a value it cannot convert, and the int cast truncates, so 2.9
		// gives right while 7 gives an AttackDirction value with no name.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		AttackDirction o = (AttackDirction)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
