using UnityEngine;

public class CFX_AutodestructWhenNoChildren : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	    // Checked every frame, so an object with no children is destroyed on its first Update.
	    if(transform.childCount == 0)
	    	Destroy(this.gameObject);
	}
}
