/*
 * Makes FireEvent usable from Lua scripts through the LuaInterface binding layer. Register
 * publishes a "FireEvent" library made of six callable entries (a constructor, a type query and
 * four instance methods) and twenty field accessors, and passes BattleEvent as the base type.
 * Every accessor is a LuaCSFunction that takes the wrapped FireEvent from stack slot 1. Getters
 * push one value and return 1; setters read the new value from slot 3 and return 0. When slot 1
 * holds no FireEvent, an accessor raises a Lua error whose text depends on whether slot 1 is a
 * table. Method wrappers check the argument count first, then unwrap self and forward the call to
 * the matching FireEvent method.
 */
using LuaInterface;
using System;
using UnityEngine;
public class FireEventWrap
{
    /// <summary>
    /// Computed once when the wrapper type is initialised. GetClassType pushes this same Type
    /// object on every call instead of evaluating typeof again.
    /// </summary>
    static Type classType = typeof(FireEvent);

    /// <summary>
    /// Builds the method table and the field table for Lua state L, then hands both to one
    /// RegisterLib call. Nothing is published to L until that final call runs.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each entry maps a Lua-visible name to one of the static wrappers below. "New" is the
        // only entry whose wrapper has a different name, _CreateFireEvent. GetClassType and New
        // take no self; the other four expect the FireEvent instance in slot 1.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Reset", Reset),
            new LuaMethod("SetData", SetData),
            new LuaMethod("Serialize", Serialize),
            new LuaMethod("Deserialize", Deserialize),
            new LuaMethod("New", _CreateFireEvent),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each field pairs a getter with a setter. A null in either slot makes the field one-way.
        // fireObjectPath and targetObjectPath have only getters, so scripts can read them.
        // fireObjectPathID and targetObjectPathID have only setters, so scripts can assign them
        // but get no getter here. The other sixteen fields are two-way.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("_fireObject", get__fireObject, set__fireObject),
            new LuaField("_targetObject", get__targetObject, set__targetObject),
            new LuaField("targetType", get_targetType, set_targetType),
            new LuaField("firePosition", get_firePosition, set_firePosition),
            new LuaField("fireStartPos", get_fireStartPos, set_fireStartPos),
            new LuaField("fireStartDir", get_fireStartDir, set_fireStartDir),
            new LuaField("subfireDir", get_subfireDir, set_subfireDir),
            new LuaField("isMidFire", get_isMidFire, set_isMidFire),
            new LuaField("skillLevelID", get_skillLevelID, set_skillLevelID),
            new LuaField("fireObjectDamage", get_fireObjectDamage, set_fireObjectDamage),
            new LuaField("fireObjectPenetrating", get_fireObjectPenetrating, set_fireObjectPenetrating),
            new LuaField("damageUnitID", get_damageUnitID, set_damageUnitID),
            new LuaField("speedFloat", get_speedFloat, set_speedFloat),
            new LuaField("fireObjectPath", get_fireObjectPath, null),
            new LuaField("fireObjectPathID", null, set_fireObjectPathID),
            new LuaField("targetObjectPath", get_targetObjectPath, null),
            new LuaField("targetObjectPathID", null, set_targetObjectPathID),
            new LuaField("fireUnit", get_fireUnit, set_fireUnit),
            new LuaField("fireObject", get_fireObject, set_fireObject),
            new LuaField("targetObject", get_targetObject, set_targetObject),
        };

        // Publishes everything under the name "FireEvent". It passes typeof(FireEvent) as the
        // wrapped type and typeof(BattleEvent) as the base type.
        LuaScriptMgr.RegisterLib(L, "FireEvent", typeof(FireEvent), regs, fields, typeof(BattleEvent));
    }

    /// <summary>
    /// Backs FireEvent.New and accepts only a call with no arguments. FireEvent.New() gives count
    /// 0, builds a fresh FireEvent and returns it as one value. FireEvent.New(5) gives count 1 and
    /// takes the error branch. So does FireEvent:New(), because colon syntax passes the library
    /// table itself as an argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFireEvent(IntPtr L)
    {
        // The stack top equals the number of arguments the script passed.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            FireEvent obj = new FireEvent();
            // Pushes the new instance so the script receives it as the single result counted by
            // the return value of 1.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // Raises a Lua error naming FireEvent.New for any non-zero argument count.
            LuaDLL.luaL_error(L, "invalid arguments to method: FireEvent.New");
        }

        // Reports zero results on the error path.
        return 0;
    }

    /// <summary>
    /// Ignores any arguments. It pushes the cached classType and returns it as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Reads _fireObject, and every getter below follows the same shape. Slot 1 is the value being
    /// indexed. GetLuaObject maps it back to a C# object, and the cast treats that object as
    /// FireEvent. A null result means slot 1 does not hold a FireEvent instance.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__fireObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        // Picks the error text from the Lua type of slot 1. A table in slot 1, such as the
        // FireEvent library table itself, yields "unknown member name _fireObject". Any other
        // value, such as nil, yields "attempt to index _fireObject on a nil value".
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _fireObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _fireObject on a nil value");
            }
        }

        // Pushes the Transform held in _fireObject as the single result.
        LuaScriptMgr.Push(L, obj._fireObject);
        return 1;
    }

    /// <summary>
    /// Reads _targetObject with the same slot-1 check and error texts. It pushes the Transform that
    /// set__targetObject stores.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__targetObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _targetObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _targetObject on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj._targetObject);
        return 1;
    }

    /// <summary>
    /// Reads targetType, the HitTargetType value assigned by set_targetType. The null check matches
    /// get__fireObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_targetType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetType on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.targetType);
        return 1;
    }

    /// <summary>
    /// Reads firePosition, which set_firePosition fills from a Vector3. Returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_firePosition(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name firePosition");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index firePosition on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.firePosition);
        return 1;
    }

    /// <summary>
    /// Reads fireStartPos, which set_fireStartPos fills from a Vector3. Returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireStartPos(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireStartPos");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireStartPos on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireStartPos);
        return 1;
    }

    /// <summary>
    /// Reads fireStartDir, which set_fireStartDir fills from a Vector3. Returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireStartDir(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireStartDir");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireStartDir on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireStartDir);
        return 1;
    }

    /// <summary>
    /// Reads subfireDir, which set_subfireDir fills from a Vector3. Returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_subfireDir(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name subfireDir");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index subfireDir on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.subfireDir);
        return 1;
    }

    /// <summary>
    /// Reads isMidFire, which set_isMidFire fills from a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isMidFire(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name isMidFire");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index isMidFire on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isMidFire);
        return 1;
    }

    /// <summary>
    /// Reads skillLevelID. Scripts receive the value as a number even though the setter stores it
    /// as uint.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_skillLevelID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name skillLevelID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index skillLevelID on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.skillLevelID);
        return 1;
    }

    /// <summary>
    /// Reads fireObjectDamage, the uint written by set_fireObjectDamage.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireObjectDamage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectDamage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectDamage on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireObjectDamage);
        return 1;
    }

    /// <summary>
    /// Reads fireObjectPenetrating, the uint written by set_fireObjectPenetrating.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireObjectPenetrating(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectPenetrating");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectPenetrating on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireObjectPenetrating);
        return 1;
    }

    /// <summary>
    /// Reads damageUnitID, the uint written by set_damageUnitID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_damageUnitID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name damageUnitID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index damageUnitID on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.damageUnitID);
        return 1;
    }

    /// <summary>
    /// Reads speedFloat, which set_speedFloat stores at float precision. A script that wrote 0.1
    /// reads back the nearest float value, not exactly 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speedFloat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedFloat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedFloat on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.speedFloat);
        return 1;
    }

    /// <summary>
    /// Reads fireObjectPath. Register lists no setter for this field, so scripts cannot assign it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireObjectPath(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectPath");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectPath on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireObjectPath);
        return 1;
    }

    /// <summary>
    /// Reads targetObjectPath. Like fireObjectPath, Register gives it a getter only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_targetObjectPath(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetObjectPath");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetObjectPath on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.targetObjectPath);
        return 1;
    }

    /// <summary>
    /// Reads fireUnit, the DamageUnit stored by set_fireUnit. The slot-1 check matches the other
    /// getters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireUnit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireUnit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireUnit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireUnit);
        return 1;
    }

    /// <summary>
    /// Reads fireObject and pushes whatever FireEvent.fireObject yields. It is registered
    /// separately from _fireObject, and both names are exposed to scripts.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fireObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObject on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fireObject);
        return 1;
    }

    /// <summary>
    /// Reads targetObject and pushes whatever FireEvent.targetObject yields. It is registered
    /// separately from _targetObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_targetObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetObject on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.targetObject);
        return 1;
    }

    /// <summary>
    /// Writes _fireObject, and every setter below follows the same shape. Slot 1 must hold the
    /// FireEvent, with the same two error texts as the getters. Slot 3 holds the value being
    /// assigned; slot 2 is not read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__fireObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _fireObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _fireObject on a nil value");
            }
        }

        // Converts slot 3 to a Transform through GetUnityObject and stores it directly in
        // _fireObject.
        obj._fireObject = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    /// <summary>
    /// Writes _targetObject from slot 3 as a Transform, after the usual slot-1 check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__targetObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name _targetObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index _targetObject on a nil value");
            }
        }

        obj._targetObject = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    /// <summary>
    /// Writes targetType. Slot 3 is fetched as a HitTargetType object and then cast to the field
    /// type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_targetType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetType on a nil value");
            }
        }

        // GetNetObject is asked for typeof(HitTargetType), so the value in slot 3 must be a
        // wrapped HitTargetType rather than a plain number.
        obj.targetType = (HitTargetType)LuaScriptMgr.GetNetObject(L, 3, typeof(HitTargetType));
        return 0;
    }

    /// <summary>
    /// Writes firePosition from slot 3 read as a Vector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_firePosition(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name firePosition");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index firePosition on a nil value");
            }
        }

        obj.firePosition = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireStartPos from slot 3 read as a Vector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireStartPos(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireStartPos");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireStartPos on a nil value");
            }
        }

        obj.fireStartPos = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireStartDir from slot 3 read as a Vector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireStartDir(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireStartDir");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireStartDir on a nil value");
            }
        }

        obj.fireStartDir = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes subfireDir from slot 3 read as a Vector3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_subfireDir(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name subfireDir");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index subfireDir on a nil value");
            }
        }

        obj.subfireDir = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes isMidFire from slot 3 read through GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isMidFire(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name isMidFire");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index isMidFire on a nil value");
            }
        }

        obj.isMidFire = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes skillLevelID. Lua numbers arrive as double, and the explicit uint cast drops any
    /// fraction, so assigning 12.9 stores 12.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_skillLevelID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name skillLevelID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index skillLevelID on a nil value");
            }
        }

        obj.skillLevelID = (uint)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireObjectDamage with the same double-to-uint cast, so 250.75 becomes 250.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireObjectDamage(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectDamage");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectDamage on a nil value");
            }
        }

        obj.fireObjectDamage = (uint)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireObjectPenetrating with the same double-to-uint cast, so 3.5 becomes 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireObjectPenetrating(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectPenetrating");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectPenetrating on a nil value");
            }
        }

        obj.fireObjectPenetrating = (uint)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes damageUnitID with the same double-to-uint cast. Whole-number IDs pass through
    /// unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_damageUnitID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name damageUnitID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index damageUnitID on a nil value");
            }
        }

        obj.damageUnitID = (uint)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes speedFloat. The double from Lua is narrowed to float, which keeps about seven
    /// significant digits.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speedFloat(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name speedFloat");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index speedFloat on a nil value");
            }
        }

        obj.speedFloat = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireObjectPathID, a setter-only field. The int cast truncates toward zero, so 7.9
    /// becomes 7 and -2.5 becomes -2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireObjectPathID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObjectPathID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObjectPathID on a nil value");
            }
        }

        obj.fireObjectPathID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes targetObjectPathID, also setter-only, with the same truncating int cast as
    /// fireObjectPathID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_targetObjectPathID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetObjectPathID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetObjectPathID on a nil value");
            }
        }

        obj.targetObjectPathID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Writes fireUnit from slot 3 requested as a DamageUnit Unity object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireUnit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireUnit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireUnit on a nil value");
            }
        }

        obj.fireUnit = (DamageUnit)LuaScriptMgr.GetUnityObject(L, 3, typeof(DamageUnit));
        return 0;
    }

    /// <summary>
    /// Writes fireObject from slot 3 as a Transform. This is a separate entry from the _fireObject
    /// setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fireObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fireObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fireObject on a nil value");
            }
        }

        obj.fireObject = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    /// <summary>
    /// Writes targetObject from slot 3 as a Transform. This is a separate entry from the
    /// _targetObject setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_targetObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        FireEvent obj = (FireEvent)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name targetObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index targetObject on a nil value");
            }
        }

        obj.targetObject = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        return 0;
    }

    /// <summary>
    /// Backs obj:Reset(). CheckArgsCount is given 1, the self slot only, so colon-call syntax
    /// supplies exactly what it expects. Nothing is returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetNetObjectSelf takes the instance from slot 1 and is passed "FireEvent" as the type
        // name.
        FireEvent obj = (FireEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "FireEvent");
        obj.Reset();
        return 0;
    }

    /// <summary>
    /// Backs obj:SetData(x) and expects two slots: self plus one payload.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FireEvent obj = (FireEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "FireEvent");
        // GetVarObject takes slot 2 as an untyped object, whatever its Lua type. How that value is
        // interpreted is decided by FireEvent.SetData.
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        obj.SetData(arg0);
        return 0;
    }

    /// <summary>
    /// Backs obj:Serialize(). It takes self only and returns one value: the byte array from
    /// FireEvent.Serialize, pushed through PushArray.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Serialize(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FireEvent obj = (FireEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "FireEvent");
        Byte[] o = obj.Serialize();
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    /// <summary>
    /// Backs obj:Deserialize(bytes) and expects self plus one argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Deserialize(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        FireEvent obj = (FireEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "FireEvent");
        // Slot 2 is read through GetArrayNumber<Byte> into a byte array, which is passed straight
        // to FireEvent.Deserialize. Nothing is returned to Lua.
        Byte[] arg0 = LuaScriptMgr.GetArrayNumber<Byte>(L, 2);
        obj.Deserialize(arg0);
        return 0;
    }
}
