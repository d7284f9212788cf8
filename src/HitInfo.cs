/*
 * Holds a target transform, a time, a position and a vertical angle; the angle is 30 unless the
 * constructor or setVertAngle gives another.
 */
using UnityEngine;

public class HitInfo
{
    public Transform tranform;
    public Vector3 hitPos = Vector3.zero;
    public float verticalAngle = 30f;
    public float hitTime;

    public HitInfo(Transform tran, float time, Vector3 pos,float angle = 30f)
    {
        tranform = tran;
        hitTime = time;
        hitPos = pos;
        verticalAngle = angle;
    }
    public void setVertAngle(float angle)
    {
        verticalAngle = angle;
    }
}
