/*
 * Binds UIEffect to Lua. Register lists Reset, New, GetClassType and __eq, plus getter and setter
 * pairs for the five serialized fields and framesPerSecond, and registers them under the name
 * UIEffect with MonoBehaviour as the base. Each accessor finds the instance through GetSelf in
 * stack slot 1. Setters read the new value from slot 3 and convert Lua numbers to int or float.
 * Reset is the only exposed method that drives playback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;

public class UIEffectWrap
{
    private static Type classType = typeof(UIEffect);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("Reset", Reset),
            new LuaMethod("New", _CreateUIEffect),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("mFPS", get_mFPS, set_mFPS),
            new LuaField("mLoop", get_mLoop, set_mLoop),
            new LuaField("mDelayTime", get_mDelayTime, set_mDelayTime),
            new LuaField("mSprites", get_mSprites, set_mSprites),
            new LuaField("mComplete", get_mComplete, set_mComplete),
            new LuaField("framesPerSecond", get_framesPerSecond, set_framesPerSecond),
        };

        LuaScriptMgr.RegisterLib(L, "UIEffect", typeof(UIEffect), methods, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// Casts the value in slot 1. On null it raises a Lua error, worded as an unknown member when
    /// slot 1 is a table and as indexing nil otherwise.
    /// </summary>
    private static UIEffect GetSelf(IntPtr L, string member)
    {
        UIEffect obj = (UIEffect)LuaScriptMgr.GetLuaObject(L, 1);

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
    static int _CreateUIEffect(IntPtr L)
    {
        // Components are added through Unity, so this entry always errors.
        LuaDLL.luaL_error(L, "UIEffect class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mFPS(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mFPS");
        LuaScriptMgr.Push(L, obj.mFPS);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mLoop(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mLoop");
        LuaScriptMgr.Push(L, obj.mLoop);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mDelayTime(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mDelayTime");
        LuaScriptMgr.Push(L, obj.mDelayTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mSprites(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mSprites");
        LuaScriptMgr.PushObject(L, obj.mSprites);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mComplete(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mComplete");
        LuaScriptMgr.PushObject(L, obj.mComplete);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_framesPerSecond(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "framesPerSecond");
        LuaScriptMgr.Push(L, obj.framesPerSecond);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mFPS(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mFPS");
        // GetNumber returns a double and the cast truncates it, so 29.9 becomes 29. This path
        // writes the field without the positive check that framesPerSecond applies, and neither
        // path changes the interval already fixed in Awake.
        obj.mFPS = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mLoop(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mLoop");
        obj.mLoop = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mDelayTime(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mDelayTime");
        obj.mDelayTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mSprites(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mSprites");
        // RunSprite reads mSprites on every iteration, so a list assigned during playback takes
        // effect at the next frame.
        obj.mSprites = (List<Sprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<Sprite>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mComplete(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "mComplete");
        // OnComplete reads this field only when it fires, so the event in place at that moment is
        // the one invoked; a null value skips the call.
        obj.mComplete = (UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEvent));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_framesPerSecond(IntPtr L)
    {
        UIEffect obj = GetSelf(L, "framesPerSecond");
        // Goes through the property, so 0 or a negative value is logged as an error and leaves
        // mFPS unchanged.
        obj.framesPerSecond = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Self is fetched with GetUnityObjectSelf rather than GetSelf. Calling Reset restarts
        // playback from the first frame, after the delay.
        UIEffect obj = (UIEffect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEffect");
        obj.Reset();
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
