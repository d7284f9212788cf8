/*
 * Merges the meshes of the child objects into one new mesh on this object at startup, hides each
 * child's renderer, and gives this object the shared material of the second MeshFilter found. The
 * children are shifted by the parent's position and the parent is reset to the origin with
 * identity rotation, so each child's localToWorldMatrix is taken in that state; the saved local
 * rotation is put back at the end.
 */
using UnityEngine;
using GalvaTra;
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class CombineMesh : MonoBehaviour
{

    void Start()
    {
        Quaternion old = transform.localRotation;
        foreach (Transform child in transform)
        {
            child.position += transform.position;
        }

        transform.position = Vector3.zero;
        transform.rotation = Quaternion.identity;

        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();

        CombineInstance[] combine = new CombineInstance[meshFilters.Length - 1];

        int index = 0;
        for (int i = 0; i < meshFilters.Length; i++)
        {
            if (meshFilters[i].sharedMesh == null || meshFilters[i].gameObject == gameObject)
                continue;

            combine[index].mesh = meshFilters[i].sharedMesh;
            combine[index++].transform = meshFilters[i].transform.localToWorldMatrix;

            Renderer renderer = meshFilters[i].GetComponent<Renderer>();
            renderer.enabled = false;
        }

        // Shrinks the array to the number of meshes actually added, because skipped entries (this
        // object's own filter, filters without a mesh) leave slots unfilled.
        System.Array.Resize(ref combine, index);
        GetComponent<MeshFilter>().mesh = new Mesh();
        GetComponent<MeshFilter>().mesh.CombineMeshes(combine);

        Renderer myren = GetComponent<Renderer>();
        Renderer otheren = meshFilters[1].GetComponent<Renderer>();

        myren.material = otheren.sharedMaterial;

        transform.localRotation = old;
    }

}
