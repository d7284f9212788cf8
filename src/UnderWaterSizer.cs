/*
 * Copies the public WaterSize into the object's X and Z scale whenever it changes, keeping Y at 1.
 * Start seeds the last applied size from the current scale, so Update rewrites the scale only once
 * WaterSize differs from it.
 */
using UnityEngine;

public class UnderWaterSizer : MonoBehaviour {

    public Vector2 WaterSize = Vector2.zero;
    private Vector2 _LastWaterSize = Vector2.zero;
    private Vector2 _OriginalWaterSize = Vector2.zero;

	// Use this for initialization
	void Start ()
    {
        _OriginalWaterSize = new Vector2(this.transform.localScale.x, this.transform.localScale.z);

        _LastWaterSize = new Vector2(_OriginalWaterSize.x, _OriginalWaterSize.y);
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if( WaterSize!=_LastWaterSize )
        {
            _LastWaterSize.x = WaterSize.x;
            _LastWaterSize.y = WaterSize.y;

            // WaterSize is used as the absolute scale, not as a multiple of the starting scale.
            this.transform.localScale = new Vector3(WaterSize.x, 1, WaterSize.y);
        }
	}
}
