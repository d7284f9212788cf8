/*
 * Every frame, orbits the object around LookAtObject at _CurrentRotationSpeed and aims it
 * AjustValue units above the target's height. While the component is enabled, a coroutine tweens
 * that speed from MinSpeed to MaxSpeed × neg and back, each leg over FlipTime seconds.
 */
using GalvaTra;
using UnityEngine;
using System.Collections;
using DG.Tweening;
//用于大厅随机漫游镜头
public class CameraWalkingAround : MonoBehaviour
{

    public Transform LookAtObject;
    private float _CurrentRotationSpeed;
    public float MaxSpeed = 10;
	public float AjustValue = -4;
	public float FlipTime = 15;
	public float MinSpeed = 15;
	private Coroutine _RoundCoroutine;
	
	void OnEnable()
	{
		_RoundCoroutine = StartCoroutine (CameraRandomRound ());
	}
	
	void OnDisable()
	{
		if (_RoundCoroutine != null)
		{
			StopCoroutine (_RoundCoroutine);
			_RoundCoroutine = null;
		}
	}
	
	void Update () {
		if (LookAtObject != null)
		{
			Vector3 center = LookAtObject.position;
			transform.RotateAround(LookAtObject.position, new Vector3(0, center.y, 0), Time.fixedDeltaTime * _CurrentRotationSpeed);
			transform.LookAt(new Vector3(center.x, center.y + AjustValue, center.z));   //观察点高度偏移
		}
	}
	
	IEnumerator CameraRandomRound(){
		while (true) {
			// With int arguments, Random.Range excludes the maximum, so neg is -1 or 0 and the
			// turning-point speed is -MaxSpeed or 0.
			int neg = UnityEngine.Random.Range (-1, 1);
			DOTween.To ((float a) => {
				_CurrentRotationSpeed = a;}, 
				MinSpeed, MaxSpeed * neg, FlipTime); 
			yield return new WaitForSeconds (FlipTime);
			DOTween.To ((float a) => {
				_CurrentRotationSpeed = a;}, 
				MaxSpeed * neg, MinSpeed, FlipTime); 
			yield return new WaitForSeconds (FlipTime);
		}
	}
}
