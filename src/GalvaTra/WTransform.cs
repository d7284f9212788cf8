/*
 * Value type holding a Unity position, rotation and local scale, copied whole on each assignment.
 */
using UnityEngine;
namespace GalvaTra
{
    public struct WTransform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale;
    }
}
