using UnityEngine;

/// <summary>
/// Eight-direction facing of a world-map unit.
/// </summary>
public class SpriteAnimation : MonoBehaviour
{
    /// <summary>
    /// Heading in 45-degree steps clockwise from +z: (uint)dir * 45 is the y angle. Cast from the
    /// server's uint dir.
    /// </summary>
    public enum DIR
    {
        Up = 0,
        UpRight,
        Right,
        DownRight,
        Down,
        DownLeft,
        Left,
        UpLeft,
    }
}
