using UnityEngine;

/// <summary>
/// Outline image effect of the scene camera for objects on the Selected layer; CameraControl
/// enables it while something is selected. SetOutLineShader picks the outline style (0 selected,
/// 1 target).
/// </summary>
public class SelectObject : MonoBehaviour
{
    private int _outlineShader;

    public void SetOutLineShader(int idx)
    {
        _outlineShader = idx;
    }
}
