/*
 * Binds DG.Tweening.Sequence into Lua, naming DG.Tweening.Tween as its base type. Each method
 * wrapper checks the argument count, takes the Sequence from slot 1 as self and converts the
 * remaining slots. It then calls the Sequence method and pushes the returned Sequence, so Lua
 * calls can be chained. Scripts cannot construct a Sequence here: New raises a Lua error.
 */
using System;
using LuaInterface;

public class DG_Tweening_SequenceWrap
{
	static Type classType = typeof(DG.Tweening.Sequence);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Append", Append),
			new LuaMethod("AppendInterval", AppendInterval),
			new LuaMethod("AppendCallback", AppendCallback),
			new LuaMethod("Insert", Insert),
			new LuaMethod("New", _CreateDG_Tweening_Sequence),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The final argument names the base type. The empty field list means this registration
		// adds methods only.
		LuaScriptMgr.RegisterLib(L, "DG.Tweening.Sequence", typeof(DG.Tweening.Sequence), regs, fields, typeof(DG.Tweening.Tween));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDG_Tweening_Sequence(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DG.Tweening.Sequence class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Append(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObjectSelf(L, 1, "DG.Tweening.Sequence");
		DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.Tween));
		DG.Tweening.Sequence o = obj.Append(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppendInterval(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObjectSelf(L, 1, "DG.Tweening.Sequence");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		DG.Tweening.Sequence o = obj.AppendInterval(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AppendCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObjectSelf(L, 1, "DG.Tweening.Sequence");
		DG.Tweening.TweenCallback arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// A callback arrives either as a Lua function, which gets wrapped in a C# delegate, or as
		// any other value, which is read as an existing TweenCallback object through GetNetObject.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (DG.Tweening.TweenCallback)LuaScriptMgr.GetNetObject(L, 2, typeof(DG.Tweening.TweenCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			IntPtr mainL = LuaScriptMgr.Instance.GetL();
			// The closure captures the LuaFunction. Each time the sequence invokes the delegate,
			// it calls that function with no arguments through BeginPCall, PCall and EndPCall,
			// passing along the top index that BeginPCall returned.
			arg0 = () =>
			{
				int top = func.BeginPCall();
				func.PCall(top, 0);
				func.EndPCall(top);
			};
		}

		DG.Tweening.Sequence o = obj.AppendCallback(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		DG.Tweening.Sequence obj = (DG.Tweening.Sequence)LuaScriptMgr.GetNetObjectSelf(L, 1, "DG.Tweening.Sequence");
		// Argument 2 is the insert position, read as a Lua number and narrowed to float. Argument
		// 3 is the tween placed at that position.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		DG.Tweening.Tween arg1 = (DG.Tweening.Tween)LuaScriptMgr.GetNetObject(L, 3, typeof(DG.Tweening.Tween));
		DG.Tweening.Sequence o = obj.Insert(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
