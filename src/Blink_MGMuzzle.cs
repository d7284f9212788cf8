/*
 * Flickers a muzzle flash while the object is active: a coroutine started on each enable toggles
 * the renderer every 0.05 seconds and moves the object to local (0, 0, 0.5) plus a random offset
 * of up to posOffset on each axis.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
public class Blink_MGMuzzle : MonoBehaviour {

    private Renderer ren;
    private Transform thisT;
    private float posOffset = 0.025f;


	// Use this for initialization
	void Start () {
        thisT = transform;
        ren = GetComponent<Renderer>(); 
	}

    void OnEnable()
    {
        if (ren != null)
            ren.enabled = true;

        StartCoroutine(Blinking());
    }

    IEnumerator Blinking()
    {
        while (true)
        {
            // OnEnable runs before Start on the first activation, so the renderer may not be
            // cached yet when the coroutine begins.
            while (ren == null)
                yield return null;

            float ranX = Random.Range(-posOffset, posOffset);
            float ranY = Random.Range(-posOffset, posOffset);
            float ranZ = Random.Range(-posOffset, posOffset);

            thisT.localPosition = new Vector3(0, 0, 0.5f) + new Vector3(ranX, ranY, ranZ);
            ren.enabled = !ren.enabled;

            yield return new WaitForSeconds(0.05f);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
