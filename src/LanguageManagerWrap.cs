/*
 * Binds the static LanguageManager API to Lua under the global name "LanguageManager". Register
 * lists the translation methods, a type query, an equality metamethod and a constructor that only
 * raises an error, plus getter and setter callbacks for the language fields, then passes them all
 * to LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack, calls
 * LanguageManager and returns the number of values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;

/// <summary>
/// LanguageManager的Lua导出类.
/// </summary>
public class LanguageManagerWrap
{
    static Type classType = typeof(LanguageManager);

    public static void Register(IntPtr L)
    {
        // "__eq" is the Lua metamethod name, so == between two wrapped values in Lua is routed to
        // Lua_Eq.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("Translate", Translate),
            new LuaMethod("TranslateString", TranslateString),
            new LuaMethod("New", _CreateLanguageManager),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // DefaultLanguage is given a null setter, so scripts can read it but have no C# setter to
        // assign through.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("CurrentLanguage", get_CurrentLanguage, set_CurrentLanguage),
            new LuaField("myCurrentLanguage", get_myCurrentLanguage, set_myCurrentLanguage),
            new LuaField("DefaultLanguage", get_DefaultLanguage, null),
        };

        LuaScriptMgr.RegisterLib(L, "LanguageManager", typeof(LanguageManager), methods, fields, typeof(GalvaTra.UnityAllSceneSingleton<LanguageManager>));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateLanguageManager(IntPtr L)
    {
        // luaL_error raises a Lua error, so LanguageManager.New() from Lua never yields an
        // instance and scripts must use the static members.
        LuaDLL.luaL_error(L, "LanguageManager class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CurrentLanguage(IntPtr L)
    {
        LuaScriptMgr.Push(L, LanguageManager.CurrentLanguage);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_myCurrentLanguage(IntPtr L)
    {
        LuaScriptMgr.Push(L, LanguageManager.myCurrentLanguage);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DefaultLanguage(IntPtr L)
    {
        LuaScriptMgr.Push(L, LanguageManager.DefaultLanguage);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_CurrentLanguage(IntPtr L)
    {
        // The assigned value is read from stack index 3, and GetNetObject converts it to
        // SystemLanguage before it is stored.
        LanguageManager.CurrentLanguage = (SystemLanguage)LuaScriptMgr.GetNetObject(L, 3, typeof(SystemLanguage));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_myCurrentLanguage(IntPtr L)
    {
        LanguageManager.myCurrentLanguage = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Translate(IntPtr L)
    {
        // CheckArgsCount requires exactly one argument, so Translate("a", "b") raises an error
        // before any lookup.
        LuaScriptMgr.CheckArgsCount(L, 1);
        string translateCode = LuaScriptMgr.GetLuaString(L, 1);
        string result = LanguageManager.Translate(translateCode);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int TranslateString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string text = LuaScriptMgr.GetLuaString(L, 1);
        string result = LanguageManager.TranslateString(text);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The cast with "as" turns any argument that is not a UnityEngine.Object into null. Two
        // such arguments therefore compare equal and push true, and Unity's overloaded == also
        // treats a destroyed Object as equal to null.
        Object left = LuaScriptMgr.GetLuaObject(L, 1) as Object;
        Object right = LuaScriptMgr.GetLuaObject(L, 2) as Object;
        bool isEqual = left == right;
        LuaScriptMgr.Push(L, isEqual);
        return 1;
    }
}
