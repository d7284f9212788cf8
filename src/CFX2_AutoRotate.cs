using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {

	/// <summary>
	/// Degrees per second about each axis.
	/// </summary>
	public Vector3 speed = new Vector3(0, 40, 0);

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame		
    void Update () {
        // Multiplying by deltaTime keeps the turn rate independent of frame rate.
        transform.Rotate(speed * Time.deltaTime);

    }
}
