using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pulses the red-blink shader value of the listed renderers while enabled (BattleUnit enables it
/// only for MaterialType.RedBlink). BattleUnit also uses ModifyRender as the unit's main renderers.
/// </summary>
public class ShaderParamerModifier : MonoBehaviour
{
    private const string BlinkParam = "_Blink";
    private const float BlinkPeriod = 0.25f;

    public List<Renderer> ModifyRender = new List<Renderer>();

    void Update()
    {
        // 0 to 1 and back once per BlinkPeriod.
        float value = Mathf.Abs(Mathf.Sin(Time.time * Mathf.PI / BlinkPeriod));
        for (int i = 0; i < ModifyRender.Count; ++i)
        {
            if (ModifyRender[i] != null)
            {
                ModifyRender[i].material.SetFloat(BlinkParam, value);
            }
        }
    }
}
