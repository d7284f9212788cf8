/*
 * Each time it is enabled, finds a parent Canvas through HelperTool.FindInParents and sets every
 * child particle renderer's sortingOrder one above that canvas, so the particles draw over its UI.
 * When no Canvas is found nothing changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIParticleOrderLayer : MonoBehaviour
{
    void OnEnable()
    {
        Canvas canvas = GalvaTra.HelperTool.FindInParents<Canvas>(this.gameObject);
        if (canvas != null)
        {
            int order = canvas.sortingOrder + 1;

            // Only active particle systems are collected, including any on this object itself.
            ParticleSystem[] particles = transform.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                if (particles[i] == null) continue;

                Renderer render = particles[i].GetComponent<Renderer>();
                if (render != null)
                {
                    render.sortingOrder = order;
                }
            }
        }
    }
}
