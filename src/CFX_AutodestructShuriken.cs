/*
 * Once enabled, checks every half second whether the particle system, children included, is still
 * alive, and then deactivates or destroys the object depending on OnlyDeactivate.
 */
using UnityEngine;
using System.Collections;
[RequireComponent (typeof (ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;

    private ParticleSystem _particleSystem;

    public void Start()
    {
        _particleSystem = GetComponent<ParticleSystem>();
    }

    void OnEnable()
	{
		// OnEnable runs before Start, but the first check waits 0.5 s, so Start has cached the
		// particle system by then.
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			if(!_particleSystem.IsAlive(true))
			{
				if(OnlyDeactivate)
				{
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(this.gameObject);
				break;
			}
		}
	}
}
