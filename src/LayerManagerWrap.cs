/*
 * Exposes LayerManager to Lua as a library named "LayerManager". Register builds a method table
 * holding a constructor and a type query, and a field table of getters with one entry per layer or
 * mask member, then hands both to LuaScriptMgr.RegisterLib with object as the base type. Each
 * getter is a Lua C callback that pushes one static LayerManager value onto the Lua stack and
 * returns 1, the number of results. Register has to run on a live Lua state before any script
 * reads these fields.
 */
using System;
using LuaInterface;

/// <summary>
/// LayerManager的Lua导出类.
/// </summary>
public class LayerManagerWrap
{
    /// <summary>
    /// Cached once and returned by GetClassType, so Lua receives the System.Type of LayerManager
    /// rather than an instance.
    /// </summary>
    static Type classType = typeof(LayerManager);

    /// <summary>
    /// The quoted strings are the keys Lua scripts look up. Renaming a C# member is harmless, but
    /// changing one of these strings breaks every script that uses the old key.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // New and GetClassType are the only callable entries. Everything else is exposed as a
        // field.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateLayerManager),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Every entry passes null as its setter, so none of these can be assigned from Lua.
        // Entries come in pairs of a name and the same name ending in Mask, except
        // AllAttackTargetMask and ShipAllMask, which have no plain partner. Adding a member needs
        // both a getter below and an entry here.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Default", get_Default, null),
            new LuaField("Water", get_Water, null),
            new LuaField("WaterMask", get_WaterMask, null),
            new LuaField("UI", get_UI, null),
            new LuaField("UIMask", get_UIMask, null),
            new LuaField("BattleCannon", get_BattleCannon, null),
            new LuaField("BattleCannonMask", get_BattleCannonMask, null),
            new LuaField("BattleShip", get_BattleShip, null),
            new LuaField("BattleShipMask", get_BattleShipMask, null),
            new LuaField("AttackOpt", get_AttackOpt, null),
            new LuaField("AttackOptMask", get_AttackOptMask, null),
            new LuaField("PlaneStand", get_PlaneStand, null),
            new LuaField("PlaneStandMask", get_PlaneStandMask, null),
            new LuaField("ShadowReceiver", get_ShadowReceiver, null),
            new LuaField("ShadowReceiverMask", get_ShadowReceiverMask, null),
            new LuaField("FactoryPlaneShow", get_FactoryPlaneShow, null),
            new LuaField("FactoryPlaneShowMask", get_FactoryPlaneShowMask, null),
            new LuaField("BattlePlane", get_BattlePlane, null),
            new LuaField("BattlePlaneMask", get_BattlePlaneMask, null),
            new LuaField("Environment", get_Environment, null),
            new LuaField("EnvironmentMask", get_EnvironmentMask, null),
            new LuaField("Bullet", get_Bullet, null),
            new LuaField("BulletMask", get_BulletMask, null),
            new LuaField("WorldMapUnit", get_WorldMapUnit, null),
            new LuaField("WorldMapUnitMask", get_WorldMapUnitMask, null),
            new LuaField("Selected", get_Selected, null),
            new LuaField("SelectedMask", get_SelectedMask, null),
            new LuaField("UIOut", get_UIOut, null),
            new LuaField("UIOutMask", get_UIOutMask, null),
            new LuaField("UIScene", get_UIScene, null),
            new LuaField("UISceneMask", get_UISceneMask, null),
            new LuaField("SkillShip", get_SkillShip, null),
            new LuaField("SkillShipMask", get_SkillShipMask, null),
            new LuaField("AllAttackTargetMask", get_AllAttackTargetMask, null),
            new LuaField("ShipAllMask", get_ShipAllMask, null),
        };

        // The string "LayerManager" becomes the name scripts use. typeof(object) is passed as the
        // base type here, whereas the language wrapper passes its own base class.
        LuaScriptMgr.RegisterLib(L, "LayerManager", typeof(LayerManager), methods, fields, typeof(object));
    }

    /// <summary>
    /// A call to LayerManager.New() with no arguments creates an instance and pushes it with
    /// PushObject. Any other argument count, such as New(1), which leaves a stack top of 1, falls
    /// through to the error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateLayerManager(IntPtr L)
    {
        // At callback entry the stack holds only the call's arguments, so lua_gettop gives the
        // argument count.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            LayerManager obj = new LayerManager();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // luaL_error raises a Lua error carrying this message. The return below only satisfies the
        // int signature.
        LuaDLL.luaL_error(L, "invalid arguments to method: LayerManager.New");
        return 0;
    }

    /// <summary>
    /// Returns the cached classType rather than calling typeof on each call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// The member is read on every call, not captured during Register, so a later change to
    /// LayerManager.Default is seen by Lua on its next read.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Default(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.Default);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Water(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.Water);
        return 1;
    }

    /// <summary>
    /// The value pushed is exactly LayerManager.WaterMask with no conversion here. Any relation
    /// between Water and WaterMask is defined by LayerManager, not by this wrapper.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_WaterMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.WaterMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UI(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UI);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UIMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UIMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattleCannon(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattleCannon);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattleCannonMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattleCannonMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattleShip(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattleShip);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattleShipMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattleShipMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackOpt(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.AttackOpt);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AttackOptMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.AttackOptMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PlaneStand(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.PlaneStand);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PlaneStandMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.PlaneStandMask);
        return 1;
    }

    /// <summary>
    /// This follows the same pattern as the getters above: one static read, one push, and one
    /// result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShadowReceiver(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.ShadowReceiver);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShadowReceiverMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.ShadowReceiverMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_FactoryPlaneShow(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.FactoryPlaneShow);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_FactoryPlaneShowMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.FactoryPlaneShowMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattlePlane(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattlePlane);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BattlePlaneMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BattlePlaneMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Environment(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.Environment);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EnvironmentMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.EnvironmentMask);
        return 1;
    }

    /// <summary>
    /// Binding is by the name in the field table, so the order of these getters in the class has no
    /// effect on Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Bullet(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.Bullet);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_BulletMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.BulletMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_WorldMapUnit(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.WorldMapUnit);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_WorldMapUnitMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.WorldMapUnitMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Selected(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.Selected);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SelectedMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.SelectedMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UIOut(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UIOut);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UIOutMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UIOutMask);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UIScene(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UIScene);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UISceneMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.UISceneMask);
        return 1;
    }

    /// <summary>
    /// Like the other entries in the field table, SkillShip and SkillShipMask are separate
    /// callbacks that scripts reach under separate keys.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillShip(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.SkillShip);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SkillShipMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.SkillShipMask);
        return 1;
    }

    /// <summary>
    /// This mask has no plain layer entry paired with it in the field table, so scripts can only
    /// read it under this key.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_AllAttackTargetMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.AllAttackTargetMask);
        return 1;
    }

    /// <summary>
    /// This is the last entry in the field table and, like AllAttackTargetMask, has no plain layer
    /// entry paired with it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ShipAllMask(IntPtr L)
    {
        LuaScriptMgr.Push(L, LayerManager.ShipAllMask);
        return 1;
    }
}
