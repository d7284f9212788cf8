using UnityEngine;

/// <summary>
/// Marks one of the attack scene's launch panels along the grid edges (layer AttackOpt).
/// </summary>
public class BattleOptPanel : MonoBehaviour
{
}
