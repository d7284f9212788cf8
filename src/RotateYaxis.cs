using UnityEngine;
using GalvaTra;
public class RotateYaxis : MonoBehaviour {

    private Transform thisT;

    public float speed = 5;
	// Use this for initialization
	void Start () {
        thisT = transform;
	}
	
	// Update is called once per frame
	void Update () {
        // Degrees per second are speed × 35, so the default 5 turns 175°/s.
        thisT.Rotate(Vector3.up * speed * Time.deltaTime * 35 , Space.Self);
	}
}
