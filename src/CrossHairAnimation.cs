using UnityEngine;
using GalvaTra;
public class CrossHairAnimation : MonoBehaviour {
    public RectTransform rectT;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Size swings between 135 and 165, one cycle about every 1.26 s (2π / 5).
        float value = 150 + 15 * Mathf.Sin(Time.time * 5);
        this.rectT.sizeDelta = new Vector2(value, value);
	}

}
