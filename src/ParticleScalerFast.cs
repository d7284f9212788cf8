/*
 * Scales a particle system's start size by a factor of the size captured in Init. Init must run
 * before Scale is set; until then the setter only stores the value.
 */
using UnityEngine;

public class ParticleScalerFast : MonoBehaviour
{

    private ParticleSystem _part;
    private float _startSize;
    private float _scale = 1;

    public float Scale
    {
        get { return _scale; }
        set
        {
            _scale = value;
            if (_part != null)
            {
                _part.startSize = _startSize * value;
            }

        }
    }


    public void Init()
    {
        _part = GetComponent<ParticleSystem>();
        if (_part != null)
        {
            _startSize = _part.startSize;
        }
    }
    void Start()
    {

    }
}
