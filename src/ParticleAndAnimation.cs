/*
 * Plays every particle system and legacy Animation under the object, inactive ones included,
 * either looping or once. Start uses the once mode, and both modes can be run from the component's
 * context menu in the editor.
 */
using UnityEngine;

public class ParticleAndAnimation : MonoBehaviour
{
    void Start()
    {
        PlayOnce();
    }

    [ContextMenu("Play Loop")]
    public void PlayLoop()
    {
        var parts = GetComponentsInChildren<ParticleSystem>(true);
        foreach (var p in parts)
        {
            p.loop = true;
            p.Play();
        }
        var anims = GetComponentsInChildren<Animation>(true);
        foreach (var a in anims)
        {
            a.wrapMode = WrapMode.Loop;
            a.Play();
        }
    }

    [ContextMenu("Play Once")]
    public void PlayOnce()
    {
        var parts = GetComponentsInChildren<ParticleSystem>(true);
        foreach (var p in parts)
        {
            // The loop flag is set before Play, so this play already uses the chosen mode.
            p.loop = false;
            p.Play();
        }
        var anims = GetComponentsInChildren<Animation>(true);
        foreach (var a in anims)
        {
            a.wrapMode = WrapMode.Once;
            a.Play();
        }
    }
}
