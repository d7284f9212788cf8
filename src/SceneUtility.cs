using UnityEngine;

/// <summary>
/// Conversions between Unity and protobuf vectors, and scene-object helpers. Global so that the
/// extension methods reach the files that do not import GalvaTra.
/// </summary>
public static class SceneUtility
{
    /// <summary>
    /// A missing (null) message gives zero.
    /// </summary>
    public static Vector3 ToVector3(this PBCommon.vector3 v)
    {
        return v == null ? Vector3.zero : new Vector3(v.x, v.y, v.z);
    }

    public static PBCommon.vector3 ToVector3(Vector3 v)
    {
        PBCommon.vector3 pb = new PBCommon.vector3();
        pb.x = v.x;
        pb.y = v.y;
        pb.z = v.z;
        return pb;
    }

    public static Vector2 ToVector2(this PBCommon.vector2 v)
    {
        return v == null ? Vector2.zero : new Vector2(v.x, v.y);
    }

    public static PBCommon.vector2 ToVector2(Vector2 v)
    {
        PBCommon.vector2 pb = new PBCommon.vector2();
        pb.x = v.x;
        pb.y = v.y;
        return pb;
    }

    /// <summary>
    /// The RectTransform of a UI component (c.transform as RectTransform).
    /// </summary>
    public static RectTransform rectTransform(this Component c)
    {
        return c.transform as RectTransform;
    }

    /// <summary>
    /// Stops every particle system under go, then hands go back to its pool or destroys it.
    /// </summary>
    public static void DestroyParticleObject(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        foreach (ParticleSystem ps in go.GetComponentsInChildren<ParticleSystem>(true))
        {
            ps.Stop();
        }
        ResourcesManager.UnloadGameObject(go);
    }
}
