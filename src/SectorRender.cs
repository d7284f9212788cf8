using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws a flat ring sector on the XZ plane: MinRadius to MaxRadius, angleDegree wide, starting at
/// local +z and turning clockwise (the cannon range arc, the world-map attack circle). The mesh is
/// built in Start, so the fields are set right after AddComponent. Material is an asset path.
/// </summary>
public class SectorRender : MonoBehaviour
{
    private const float SegmentDegree = 5f;

    public float MaxRadius;
    public float MinRadius;
    public float angleDegree = 360f;
    public string Material;

    private MeshRenderer _renderer;
    private bool _show = true;

    void Start()
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            filter = gameObject.AddComponent<MeshFilter>();
        }
        _renderer = GetComponent<MeshRenderer>();
        if (_renderer == null)
        {
            _renderer = gameObject.AddComponent<MeshRenderer>();
        }
        if (!string.IsNullOrEmpty(Material))
        {
            _renderer.sharedMaterial = ResourcesManager.Instance.GetAsset<Material>(Material);
        }
        filter.mesh = BuildMesh();
        _renderer.enabled = _show;
    }

    private Mesh BuildMesh()
    {
        int segments = Mathf.Max(1, Mathf.CeilToInt(angleDegree / SegmentDegree));
        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uvs = new List<Vector2>();
        List<int> triangles = new List<int>();
        for (int i = 0; i <= segments; ++i)
        {
            float rad = angleDegree * i / segments * Mathf.Deg2Rad;
            Vector3 dir = new Vector3(Mathf.Sin(rad), 0f, Mathf.Cos(rad));
            float u = (float)i / segments;
            vertices.Add(dir * MinRadius);
            uvs.Add(new Vector2(u, 0f));
            vertices.Add(dir * MaxRadius);
            uvs.Add(new Vector2(u, 1f));
            if (i > 0)
            {
                // Inner and outer vertex of this edge are 2i and 2i+1; wound to face up.
                int a = 2 * i - 2;
                triangles.Add(a);
                triangles.Add(a + 1);
                triangles.Add(a + 3);
                triangles.Add(a);
                triangles.Add(a + 3);
                triangles.Add(a + 2);
            }
        }
        Mesh mesh = new Mesh();
        mesh.vertices = vertices.ToArray();
        mesh.uv = uvs.ToArray();
        mesh.SetTriangles(triangles.ToArray(), 0);
        return mesh;
    }

    public void Show(bool show)
    {
        _show = show;
        if (_renderer != null)
        {
            _renderer.enabled = show;
        }
    }

    public bool IsShow()
    {
        return _show;
    }
}
