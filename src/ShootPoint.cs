using UnityEngine;

/// <summary>
/// Marks a muzzle inside a cannon model.
/// </summary>
public class ShootPoint : MonoBehaviour
{
}
