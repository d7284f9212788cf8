/*
 * Each time the object is enabled, it waits duration seconds, then either hands the object to
 * ResourcesManager.UnloadGameObject or destroys it, depending on useObjectPool.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
public class SelfDeactivator : MonoBehaviour {
    public bool useObjectPool = true;

    /// <summary>
    /// in seconds
    /// </summary>
    public float duration = 1;

    void OnEnable() {
        StartCoroutine(DeactivateRoutine());
    }

    IEnumerator DeactivateRoutine() {
        yield return new WaitForSeconds(this.duration);
        if (this.useObjectPool) {
            ResourcesManager.UnloadGameObject(gameObject);
        } else {
            Destroy(gameObject);
        }
    }
}
