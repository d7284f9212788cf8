/*
 * Declares an empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class ControlSystem : MonoBehaviour {

  

	void Start () {
	
	}
	
	void Update () {
	
	}

}
