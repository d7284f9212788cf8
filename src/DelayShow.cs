/*
 * Hides its object in Start and turns it back on after delayTime seconds through Invoke.
 */
using UnityEngine;

public class DelayShow : MonoBehaviour
{
    public float delayTime = 1f;

	void Start()
    {
        gameObject.SetActive(false);
        Invoke("DelayFunc", delayTime);
	}

    void DelayFunc()
    {
        gameObject.SetActive(true);
    }
}
