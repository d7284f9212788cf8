/*
 * Exposes GPAUnityHelper to Lua scripts: Register builds a table of static callbacks and passes it
 * to LuaScriptMgr.RegisterLib under the name "GPAUnityHelper". Each instance callback checks the
 * Lua argument count, reads the receiver from stack slot 1 and any argument from slot 2, forwards
 * the call, and returns how many values it pushed back. Register must run before Lua code can
 * reach these entries.
 */
using System;
using LuaInterface;

public class GPAUnityHelperWrap
{
    public GPAUnityHelperWrap()
    {
    }

    private static Type classType = typeof(GPAUnityHelper);

    public static void Register(IntPtr L)
    {
        // "New" maps to a callback that raises a Lua error, so Lua scripts cannot construct the
        // object and must use one obtained elsewhere.
        LuaMethod[] regs = new LuaMethod[] {
            new LuaMethod("OnInit", OnInit),
            new LuaMethod("StartBuyProduct", StartBuyProduct),
            new LuaMethod("CompletedSKPaymentTransaction", CompletedSKPaymentTransaction),
            new LuaMethod("OnVerifyFaild", OnVerifyFaild),
            new LuaMethod("New", _CreateGPAUnityHelper),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[0];

        // The fields array is empty, so no fields or properties are exposed, and
        // UnityAllSceneSingleton<GPAUnityHelper> is given as the base type.
        LuaScriptMgr.RegisterLib(L, "GPAUnityHelper", typeof(GPAUnityHelper), regs, fields, typeof(GalvaTra.UnityAllSceneSingleton<GPAUnityHelper>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGPAUnityHelper(IntPtr L)
    {
        LuaDLL.luaL_error(L, "GPAUnityHelper class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        // Returning 1 tells Lua one result was pushed; the wrappers that return 0 push nothing.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnInit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GPAUnityHelper obj = (GPAUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GPAUnityHelper");
        obj.OnInit();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartBuyProduct(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GPAUnityHelper obj = (GPAUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GPAUnityHelper");
        // The int cast truncates the Lua number, so 3.7 becomes 3.
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.StartBuyProduct(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CompletedSKPaymentTransaction(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GPAUnityHelper obj = (GPAUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GPAUnityHelper");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.CompletedSKPaymentTransaction(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnVerifyFaild(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GPAUnityHelper obj = (GPAUnityHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GPAUnityHelper");
        PBUser.ipa_verify_ack arg0 = (PBUser.ipa_verify_ack)LuaScriptMgr.GetNetObject(L, 2, typeof(PBUser.ipa_verify_ack));
        obj.OnVerifyFaild(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Uses UnityEngine.Object equality; a value that is not a Unity object fails the as cast
        // and becomes null, so two such values compare equal.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
