/*
 * On Start, shakes the object for five seconds. A coroutine moves it around a circle in the world
 * XY plane whose radius fades linearly from 2 to zero, then restores the starting position.
 */
using UnityEngine;
using System.Collections;

public class CameraShake : MonoBehaviour
{
    public bool cancelShake = false;

    public void OnEffect(float shakeTime)
    {
        StartCoroutine(ShakeCamera(2f, 100, shakeTime));
    }

    void Start()
    {
        OnEffect(5f);
    }

    IEnumerator ShakeCamera(float shakeStrength = 0.2f, float rate = 14f, float shakeTime = 0.4f)
    {
        float t = 0;
        // t runs from 0 to 1 over shakeTime seconds. Setting cancelShake stops early, restores the
        // position and clears the flag.
        float speed = 1f / shakeTime;

        Vector3 orgPosition = transform.position;

        while (t < 1f && !cancelShake)
        {
            t += Time.deltaTime * speed;
            transform.position = orgPosition + new Vector3(Mathf.Sin(rate * t), Mathf.Cos(rate * t), 0) * Mathf.Lerp(shakeStrength, 0, t);
            yield return null;
        }

        cancelShake = false;
        transform.position = orgPosition;
    }
}
