using UnityEngine;

/// <summary>
/// Required on every scene root (SceneBase); nothing reads it, it only marks the object.
/// </summary>
public class LayerOrderManager : MonoBehaviour
{
}
