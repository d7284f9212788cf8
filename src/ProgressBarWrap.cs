/*
 * Exposes the ProgressBar component to Lua scripts. Register maps Lua names to static callbacks,
 * and each member callback takes the bar from stack slot 1 through GetTarget. Getters push one
 * value and return 1. Setters read the new value from slot 3 and return 0. The returned number is
 * how many results the callback leaves for Lua.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using LuaInterface;

/// <summary>
/// 进度条的Lua绑定
/// </summary>
public class ProgressBarWrap
{
    /// <summary>
    /// Cached once, so GetClassType pushes the same Type object on every call.
    /// </summary>
    private static System.Type classType = typeof(ProgressBar);

    public static void Register(System.IntPtr L)
    {
        // These are class-level functions. "__eq" makes Lua's == operator use Lua_Eq instead of
        // comparing the wrapper objects directly.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateProgressBar),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // A null accessor makes the member one-way. ValueNoAnim can only be written and MaxValue
        // can only be read, matching the C# properties.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("aniTime", get_aniTime, set_aniTime),
            new LuaField("mComplete", get_mComplete, set_mComplete),
            new LuaField("Value", get_Value, set_Value),
            new LuaField("ValueNoAnim", null, set_ValueNoAnim),
            new LuaField("MaxValue", get_MaxValue, null),
            new LuaField("ProgressValue", get_ProgressValue, set_ProgressValue),
            new LuaField("BackImage", get_BackImage, set_BackImage),
            new LuaField("FrontImage", get_FrontImage, set_FrontImage),
            new LuaField("AniFrontImage", get_AniFrontImage, set_AniFrontImage),
        };

        // Passing UIBehaviour as the base type lets Lua reach the inherited members through the
        // base class registration.
        LuaScriptMgr.RegisterLib(L, "ProgressBar", typeof(ProgressBar), methods, fields, typeof(UIBehaviour));
    }

    //取出第一个参数中的进度条，为空时报告错误
    private static ProgressBar GetTarget(System.IntPtr L, string memberName)
    {
        // Slot 1 holds the object being indexed, both for reads (object, key) and for writes
        // (object, key, value).
        ProgressBar bar = (ProgressBar)LuaScriptMgr.GetLuaObject(L, 1);

        // A null result means slot 1 held no ProgressBar. The message then depends on what Lua
        // actually passed.
        if (bar == null)
        {
            // When a plain table reaches here, the key is reported as an unknown member rather
            // than as an index on nil.
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        return bar;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateProgressBar(System.IntPtr L)
    {
        // Lua code cannot create a ProgressBar with New. This always raises an error and pushes
        // nothing.
        LuaDLL.luaL_error(L, "ProgressBar class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_aniTime(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "aniTime");
        // A read returns the current _value, which may still be partway through a DOTween
        // animation toward the last assigned Value.
        LuaScriptMgr.Push(L, bar.aniTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_mComplete(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "mComplete");
        LuaScriptMgr.PushObject(L, bar.mComplete);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Value(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "Value");
        // During an animation this is the tweened value, not the target that was assigned.
        LuaScriptMgr.Push(L, bar.Value);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MaxValue(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "MaxValue");
        LuaScriptMgr.Push(L, bar.MaxValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ProgressValue(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "ProgressValue");
        // The C# getter truncates _value, so a bar animating at 42.7 reads back as 42.
        LuaScriptMgr.Push(L, bar.ProgressValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_BackImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "BackImage");
        // The cast selects the Push overload for Unity objects.
        LuaScriptMgr.Push(L, (UnityEngine.Object)bar.BackImage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_FrontImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "FrontImage");
        LuaScriptMgr.Push(L, (UnityEngine.Object)bar.FrontImage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AniFrontImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "AniFrontImage");
        LuaScriptMgr.Push(L, (UnityEngine.Object)bar.AniFrontImage);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_aniTime(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "aniTime");
        // Slot 3 is the assigned value in a Lua write (object, key, value). The new time only
        // affects tweens started afterwards.
        bar.aniTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_mComplete(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "mComplete");
        // Assigning replaces the whole event, so listeners added to the previous UnityEvent no
        // longer fire on completion.
        bar.mComplete = (UnityEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEvent));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_Value(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "Value");
        // The C# setter silently ignores numbers below 0 or above MaxValue (100 after Awake). For
        // example, 150 leaves the bar unchanged.
        bar.Value = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ValueNoAnim(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "ValueNoAnim");
        // This sets _value, _aniValue and the front fill at once, with no tween and no completion
        // event.
        bar.ValueNoAnim = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ProgressValue(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "ProgressValue");
        // The Lua number is truncated before use, so 42.9 becomes 42. Unlike Value, the C# setter
        // does no range check.
        bar.ProgressValue = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_BackImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "BackImage");
        bar.BackImage = (Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(Image));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_FrontImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "FrontImage");
        bar.FrontImage = (Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(Image));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_AniFrontImage(System.IntPtr L)
    {
        ProgressBar bar = GetTarget(L, "AniFrontImage");
        bar.AniFrontImage = (Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(Image));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The "as" cast turns any non-Unity value into null before comparing.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // UnityEngine.Object's == operator also treats a destroyed object as equal to null.
        LuaScriptMgr.Push(L, left == right);
        return 1;
    }
}
