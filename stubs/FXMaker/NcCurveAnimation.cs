// Stand-in for FXMaker's NcCurveAnimation effect component (visual only): a holder that restarts its curve time.
using UnityEngine;

public class NcCurveAnimation : MonoBehaviour
{
	private float _startTime;

	public void ResetAnimation()
	{
		_startTime = Time.time;
	}
}
