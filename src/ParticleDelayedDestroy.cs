/*
 * On enable, makes each active child particle system non-looping and stops each one after its
 * duration plus start lifetime. It hides every child renderer at once, then unloads the object
 * through ResourcesManager after the longest of those delays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ParticleDelayedDestroy : MonoBehaviour
{
    private Dictionary<ParticleSystem, float> _delays = new Dictionary<ParticleSystem, float>();

    void OnEnable()
    {
        // Cleared first so a repeated enable does not add duplicate keys and make Add throw.
        _delays.Clear();
        ParticleSystem[] parts = GetComponentsInChildren<ParticleSystem>();
        if (parts != null && parts.Length > 0)
        {
            foreach (ParticleSystem p in parts)
            {
                p.loop = false;
                // For example, a duration of 2 and a lifetime of 1.5 give 3.5 s; with no systems
                // the max stays 0, so the object unloads after a zero-length wait.
                _delays.Add(p, p.duration + p.startLifetime);
            }
        }
        float maxDelay = 0;
        foreach (var item in _delays)
        {
            StartCoroutine(DelayedStop(item.Key.gameObject, item.Value));
            if (item.Value > maxDelay)
            {
                maxDelay = item.Value;
            }
        }

        Renderer[] renders = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renders)
        {
            r.enabled = false;
        }
        StartCoroutine(DelayedDestroy(this.gameObject, maxDelay));
    }

    protected IEnumerator DelayedDestroy(GameObject obj, float delay)
    {
        yield return new WaitForSeconds(delay);
        Destroy(this);
        ResourcesManager.UnloadGameObject(obj);
    }
    protected IEnumerator DelayedStop(GameObject obj, float delay)
    {
        yield return new WaitForSeconds(delay);
        // The particle object may be gone by the end of the wait, so it is checked before Stop.
        if (obj != null)
        {
            ParticleSystem ps = obj.GetComponent<ParticleSystem>();
            if (ps != null)
            {
                ps.Stop();
            }
        }
    }
}
