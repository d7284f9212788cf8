/*
 * Draws a jagged lightning line between two transforms with a LineRenderer, regenerating it at
 * most every 0.05 s of fixed time. SetTarget supplies the endpoints and the damage units. If an
 * endpoint is missing, or (outside test mode) a unit is gone or dead, the effect destroys its own
 * GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class LightningEffect : MonoBehaviour {

    public Transform start;
    public Transform end; 
    LineRenderer lineRend;
    protected const int MAX_VERTEXT_COUNT=20;
    protected LightningTarget _lightTarget;
	public bool _istest;
    protected float _LastTime;
    public void Start()
    {
        lineRend = this.gameObject.GetComponent<LineRenderer>();
        lineRend.SetWidth(5,5);
        lineRend.SetVertexCount(1);
    }
    
	protected void DeleteLine()
	{
		DestroyImmediate(this.gameObject);
	}
    protected virtual void FixedUpdate()
    {

        if (start != null && end != null )
        {
			// Parsed as _istest || (target set and not lost), so test mode ignores the units.
			if(_istest||_lightTarget!=null && !IsLoseTarget())
			{
				if (Time.fixedTime < _LastTime + 0.05)
					{
						return;
						}
						_Vectors.Clear();
						_LastTime = Time.fixedTime;
						Vector3 predPoint = start.position;
						_Vectors.Add(start.position);
						 float minDis = float.MaxValue;
						// From start, each step points toward end, is jittered by Randomize and is
						// scaled to between arcLength·arcVariation and arcLength. The walk ends
						// once the GetVector3Length2 value to end stops falling and is below
						// arcLength squared.
						while (true)
						{
							
								Vector3 predDir = end.position - predPoint;
								predDir.Normalize();
								predDir = Randomize(predDir, inaccuracy);
								predDir *= Random.Range(arcLength * arcVariation, arcLength);
								predDir += predPoint;
								predPoint = predDir;
								float distance = GalvaTra.HelperTool.GetVector3Length2(end.position,predPoint);
								//1.防止出现下标超过范围的情况，
								if(distance < minDis)
								{
									minDis = distance;
								}
								else
								if(distance < arcLength*arcLength)
								{
									break;
								}
								_Vectors.Add(predDir);
	
						}
						_Vectors.Add(end.position);
						lineRend.SetVertexCount(_Vectors.Count);
	
						for (int i = 0; i < _Vectors.Count; i++)
						{
							lineRend.SetPosition(i, _Vectors[i]);
						}		
			}
            else{
				DeleteLine();
				}
            
        }
		else{
			DeleteLine();
			}
    }

    public float arcLength = 1f;
    public float arcVariation = 1f;
    public float inaccuracy = 0.5f;

    protected List<Vector3> _Vectors = new List<Vector3>();


    protected Vector3 Randomize(Vector3 newVector, float devation)
    {
        // Adds up to ±devation on each axis and renormalizes: with 0.5, direction (1,0,0) can
        // shift by half a unit per axis before normalizing.
        Vector3 random = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * devation;
        newVector = newVector + random;
        newVector.Normalize();
        return newVector;
    }
	
    /// <summary>
    /// 是否失去了目标
    /// </summary>
    /// <returns></returns>
    protected virtual bool IsLoseTarget()
    {
        // Counts as lost when no target is set.
        bool bRet = true;
        if (_lightTarget != null)
        {
            var st = _lightTarget.startTarget;
            var et = _lightTarget.endTarget;
            bool st_ok = st != null && !st.IsDie;
            bool et_ok = et != null && !et.IsDie;
            bRet = !(st_ok && et_ok);
        }
        return bRet;
    }
    public virtual void SetTarget(object obj)
    {
        // An object that is not a LightningTarget clears the target but keeps the previous
        // endpoints.
        var t = obj as LightningTarget;
        _lightTarget = t;
        if (t != null)
        {
            this.start = t.startTran;
            this.end = t.endTran;
        }
    }
}
