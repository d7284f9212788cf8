/*
 * Publishes UIColor.eEffectType to Lua under a dotted name. Each named entry pushes one boxed enum
 * value, and IntToEnum turns a script number into the enum.
 */
using System;
using LuaInterface;

public class UIColor_eEffectTypeWrap
{
    static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("None", GetNone),
        new LuaMethod("Light", GetLight),
        new LuaMethod("Dark", GetDark),
        new LuaMethod("Gray", GetGray),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "UIColor.eEffectType", typeof(UIColor.eEffectType), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNone(IntPtr L)
    {
        LuaScriptMgr.Push(L, (Enum)UIColor.eEffectType.None);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLight(IntPtr L)
    {
        LuaScriptMgr.Push(L, (Enum)UIColor.eEffectType.Light);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDark(IntPtr L)
    {
        LuaScriptMgr.Push(L, (Enum)UIColor.eEffectType.Dark);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGray(IntPtr L)
    {
        LuaScriptMgr.Push(L, (Enum)UIColor.eEffectType.Gray);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber yields a double and the cast truncates it. For example, 2.7 becomes 2,
        // which is Dark by declaration order (None 0, Light 1, Dark 2, Gray 3). No range check is
        // made, so 7 yields an unnamed enum value.
        int value = (int)LuaDLL.lua_tonumber(L, 1);
        UIColor.eEffectType effectType = (UIColor.eEffectType)value;
        LuaScriptMgr.Push(L, (Enum)effectType);
        return 1;
    }
}
