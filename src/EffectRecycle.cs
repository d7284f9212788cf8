/*
 * Recycles particle effects. On use it plays every particle system under the object. On reset it
 * first runs the base transform reset, then copies renderer enabled flags and particle loop
 * settings from the pool's prefab, and restarts curve animations. Matching is by position in the
 * component arrays, so the instance needs the same hierarchy as the prefab. A count mismatch logs
 * an error and fails the reset, which keeps the object out of the inactive list.
 */
using UnityEngine;
using GalvaTra;

internal class EffectRecycle : IRecycle
{
    public override void OnUse()
    {
        ParticleSystem[] partSys = GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem child in partSys)
        {
            child.Play();
        }
    }

    protected override bool Reset()
    {
        // The base reset has already deactivated and reparented the object, and it fails when the
        // prefab is missing or the transform counts differ.
        if (!base.Reset()) 
            return false;

        if (Pool != null)
        {
            Renderer[] childRenderer = gameObject.GetComponentsInChildren<Renderer>(true);
            Renderer[] templateRenderer = Pool.PrefabGameObject.GetComponentsInChildren<Renderer>(true);

            if (childRenderer.Length == templateRenderer.Length)
            {
                for (int i = 0; i < childRenderer.Length; i++)
                {
                    childRenderer[i].enabled = templateRenderer[i].enabled;
                }
            }
            else
            {
                DebugInfo.Instance.Log("EffectRecycle Error--" + Pool.PrefabName, DebugInfo.LogLevel.Error);
                return false;
            }

            //particleSystem
            ParticleSystem[] childPartSys = gameObject.GetComponentsInChildren<ParticleSystem>(true);
            ParticleSystem[] templatePartSys = Pool.PrefabGameObject.GetComponentsInChildren<ParticleSystem>(true);
            if (childPartSys.Length == templatePartSys.Length)
            {
                for (int i = 0; i < childPartSys.Length; i++)
                {
                    childPartSys[i].loop = templatePartSys[i].loop;
                }
            }
            else
            {
                DebugInfo.Instance.Log("EffectRecycle Error -- " + Pool.PrefabName, DebugInfo.LogLevel.Error);
                return false;
            }

            // Inactive children are searched here too, like the renderer and particle lookups.
            NcCurveAnimation[] childAnimation = GetComponentsInChildren<NcCurveAnimation>(true);
            foreach (NcCurveAnimation animViewer in childAnimation)
            {
                animViewer.ResetAnimation();
            }
        }
        return true;
    }
}
