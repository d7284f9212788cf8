/*
 * Exposes the UIColor component to Lua. Register pairs a small method table with get and set
 * accessors for EffectType and passes both to LuaScriptMgr.RegisterLib, using MonoBehaviour as the
 * base. Lua can then read and change the effect type of existing instances, but cannot create
 * them.
 */
using System;
using LuaInterface;

public class UIColorWrap
{
    private static Type classType = typeof(UIColor);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUIColor),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("EffectType", get_EffectType, set_EffectType),
        };

        LuaScriptMgr.RegisterLib(L, "UIColor", typeof(UIColor), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// Casts the value in stack slot 1. On null it raises a Lua error: a plain table is reported as
    /// an unknown member, and any other value as indexing nil.
    /// </summary>
    private static UIColor GetSelf(IntPtr L, string member)
    {
        UIColor obj = (UIColor)LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + member);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
            }
        }

        return obj;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUIColor(IntPtr L)
    {
        // Instances come only from Unity components, so New always raises a Lua error.
        LuaDLL.luaL_error(L, "UIColor class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EffectType(IntPtr L)
    {
        UIColor obj = GetSelf(L, "EffectType");
        LuaScriptMgr.Push(L, (Enum)obj.EffectType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EffectType(IntPtr L)
    {
        UIColor obj = GetSelf(L, "EffectType");
        // The new value comes from slot 3, after the object in slot 1, and is converted to
        // eEffectType.
        obj.EffectType = (UIColor.eEffectType)LuaScriptMgr.GetNetObject(L, 3, typeof(UIColor.eEffectType));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Values that are not Unity objects become null through as, so two of them compare equal;
        // Unity's == also treats a destroyed object as equal to null.
        LuaScriptMgr.Push(L, left == right);
        return 1;
    }
}
