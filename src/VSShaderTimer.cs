using UnityEngine;

/// <summary>
/// Feeds Time.time to the material's _Timer every frame while active.
/// </summary>
public class VSShaderTimer : MonoBehaviour
{
    private MeshRenderer mr;
    private bool _active = true;
    // Use this for initialization
    void Start()
    {
        this.mr = GetComponent<MeshRenderer>();
    }

    public void SetActive( bool flag )
    {
        this._active = flag;
    }

    // Update is called once per frame
    void Update()
    {
        if (!this._active)
        {
            return;
        }

        // Accessing material creates a per-renderer instance.
        this.mr.material.SetFloat("_Timer", Time.time);
    }
}
