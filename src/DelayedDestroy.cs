/*
 * Hands its object to ResourcesManager.UnloadGameObject once more than destroyDelay seconds have
 * passed since the last enable or reset call.
 */
using UnityEngine;

public class DelayedDestroy : MonoBehaviour
{
    public float destroyDelay = 2.5f;
    private float _startTime;


	void OnEnable ()
	{
        reset();
	}
    /// <summary>
    /// Reset the timer.
    /// </summary>
    public void reset()
    {
        _startTime = Time.time;
    }
   void Update()
    {
        if(Time.time - _startTime > destroyDelay)
        {
            ResourcesManager.UnloadGameObject(this.gameObject);
        }
    }
}
