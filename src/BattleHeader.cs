using UnityEngine;

/// <summary>
/// Head-up HP, name or timer bar of a unit. Lua creates the UI and sets luaBridge; C# drives it
/// through luaBridge.Invoke ("showHpBar", "setName") and closes it with luaBridge.close().
/// </summary>
public class BattleHeader : MonoBehaviour
{
    public UILuaBridge luaBridge;
}
