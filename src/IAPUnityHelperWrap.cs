/*
 * Binds IAPUnityHelper for Lua under the name IAPUnityHelper, with four instance methods plus New,
 * GetClassType and __eq, no fields, and UnityAllSceneSingleton<IAPUnityHelper> as base type. Each
 * method binding checks the argument count, takes the helper from slot 1 as self, reads the
 * remaining arguments and calls the C# method. It then returns 0 because nothing is pushed back to
 * Lua.
 */
using System;
using LuaInterface;

public class IAPUnityHelperWrap
{
	static Type classType = typeof(IAPUnityHelper);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("StartBuyProduct", StartBuyProduct),
			new LuaMethod("CompletedSKPaymentTransaction", CompletedSKPaymentTransaction),
			new LuaMethod("OnVerifyFaild", OnVerifyFaild),
			new LuaMethod("New", _CreateIAPUnityHelper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "IAPUnityHelper", typeof(IAPUnityHelper), regs, fields, typeof(GalvaTra.UnityAllSceneSingleton<IAPUnityHelper>));
	}

	/// <summary>
	/// New always raises a Lua error, so Lua scripts cannot construct this helper and can only work
	/// with an existing instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIAPUnityHelper(IntPtr L)
	{
		LuaDLL.luaL_error(L, "IAPUnityHelper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IAPUnityHelper obj = (IAPUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "IAPUnityHelper");
		obj.OnInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartBuyProduct(IntPtr L)
	{
		// The count includes self, so a method-syntax call from Lua passes exactly one string
		// after the helper; the same holds for CompletedSKPaymentTransaction.
		LuaScriptMgr.CheckArgsCount(L, 2);
		IAPUnityHelper obj = (IAPUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "IAPUnityHelper");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.StartBuyProduct(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompletedSKPaymentTransaction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IAPUnityHelper obj = (IAPUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "IAPUnityHelper");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.CompletedSKPaymentTransaction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVerifyFaild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IAPUnityHelper obj = (IAPUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "IAPUnityHelper");
		// The second argument is fetched as a PBUser.ipa_verify_ack object by its type rather than
		// read as a plain Lua value, then cast.
		PBUser.ipa_verify_ack arg0 = (PBUser.ipa_verify_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBUser.ipa_verify_ack));
		obj.OnVerifyFaild(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, and Unity's
		// overloaded == then treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
