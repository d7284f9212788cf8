/*
 * Two LuaBridge subclasses that send every call through one Lua dispatch function each.
 * SceneLuaBridge's instance Invoke overloads call "SceneLuaBridgeCall" with the runtime type name
 * of the scene, the function name and up to eight arguments. SceneUnitLuaBridge's static overloads
 * call "SceneUnitLuaBridgeCall" with the DamageUnit, the function name and up to eight arguments.
 * Both prepend two values, so both stop at eight: the largest base overload takes ten. Both keep
 * the base guard, so nothing happens when GameManager or its LuaMgr is missing.
 */
using UnityEngine;

public class SceneLuaBridge : LuaBridge
{
    #region basic
    /// <summary>
    /// Scene must be set before any Invoke. If it is null, Scene.GetType() throws
    /// NullReferenceException.
    /// </summary>
    public SceneBase Scene
    {
        get;
        set;
    }

    /// <summary>
    /// These instance methods hide the static base overloads that have the same signatures. That is
    /// why the calls to the base are written with the LuaBridge. prefix; without it they would call
    /// these methods again. Example: Invoke("OnStart", 5) on a scene whose type is named FooScene
    /// calls SceneLuaBridgeCall("FooScene", "OnStart", 5). GetType().Name gives the name without
    /// its namespace.
    /// </summary>
    public void Invoke(string name)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name);
    }
    public void Invoke(string name, object param1)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1);
    }
    public void Invoke(string name, object param1, object param2)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2);
    }
    public void Invoke(string name, object param1, object param2, object param3)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3);
    }
    public void Invoke(string name, object param1, object param2, object param3, object param4)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3, param4);
    }
    public void Invoke(string name, object param1, object param2, object param3, object param4, object param5)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3, param4, param5);
    }
    public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3, param4, param5, param6);
    }
    public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3, param4, param5, param6, param7);
    }
    /// <summary>
    /// The two leading values plus eight arguments make ten, the largest overload LuaBridge has.
    /// </summary>
    public void Invoke(string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8)
    {
        LuaBridge.Invoke("SceneLuaBridgeCall", Scene.GetType().Name, name, param1, param2, param3, param4, param5, param6, param7, param8);
    }
    #endregion
}

/// <summary>
/// Every method here is static, so callers need no instance of this component. unit is passed to
/// Lua as the object itself and is not checked for null here.
/// </summary>
public class SceneUnitLuaBridge : LuaBridge
{

    /// <summary>
    /// Example: Invoke(u, "OnHit", 3) calls SceneUnitLuaBridgeCall(u, "OnHit", 3).
    /// </summary>
    public static void Invoke(DamageUnit unit, string name)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name);
    }

    public static void Invoke(DamageUnit unit, string name, object param1)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3, object param4)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3, param4);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3, object param4, object param5)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3, param4, param5);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3, object param4, object param5, object param6)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3, param4, param5, param6);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3, param4, param5, param6, param7);
    }

    public static void Invoke(DamageUnit unit, string name, object param1, object param2, object param3, object param4, object param5, object param6, object param7, object param8)
    {
        LuaBridge.Invoke("SceneUnitLuaBridgeCall", unit, name, param1, param2, param3, param4, param5, param6, param7, param8);
    }
}
