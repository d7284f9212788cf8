/*
 * Keeps values shared across scenes in one singleton: the login state, a ship count behind the
 * smokeShips property, and the package name.
 */
using UnityEngine;
using GalvaTra;

public class CacheInstance : UnityAllSceneSingleton<CacheInstance>
{
    public uint loginState;
    private int homeSmokeShipsNum = 0;
    public string PackageName = string.Empty;
    public int smokeShips
    {
        set
        {
            homeSmokeShipsNum = value;
        }
        get
        {
            return homeSmokeShipsNum;
        }

    }

    public void SetPackageName(string name)
    {
        Debug.Log("CacheInstance.SetPackageName:" + name);
        PackageName = name;
    }
}
