using UnityEngine;

/// <summary>
/// Blur image effect of the scene camera: StartBlurIn fades the blur in over BlurTime seconds,
/// StartBlurOut fades it out and then disables the component.
/// </summary>
public class SceneBlur : MonoBehaviour
{
    public float BlurTime = 0.3f;

    private float _amount;
    private float _target;

    public void StartBlurIn()
    {
        _target = 1;
        enabled = true;
    }

    public void StartBlurOut()
    {
        _target = 0;
    }

    void Update()
    {
        _amount = Mathf.MoveTowards(_amount, _target, BlurTime > 0 ? Time.deltaTime / BlurTime : 1);
        if (_amount == 0 && _target == 0)
        {
            enabled = false;
        }
    }
}
