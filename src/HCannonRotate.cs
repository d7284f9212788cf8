using UnityEngine;

/// <summary>
/// 主炮转向
/// </summary>
public class HCannonRotate : MonoBehaviour
{
}
