/*
 * Base class for per-cannon context data: distance, horizontal and vertical angles, offset from
 * the target, hit point and time without a target. Clear zeroes every field, and subclasses extend
 * it.
 */
using UnityEngine;
using GalvaTra;

/// <summary>
/// 上下文数据基类
/// </summary>
public class Context
{
	/// <summary>无目标时长</summary>
	public float MissTargetTime;
	/// <summary>距离</summary>
	public float Distance;
	/// <summary>水平角度</summary>
	public float HeriAngle;
	/// <summary>垂直角度</summary>
	public float VertAngle;
	/// <summary>偏移量(相对于目标单位)</summary>
	public Vector3 OffsetVector = new Vector3();
	/// <summary>碰撞点位置</summary>
	public Vector3 HitPosition = new Vector3();

	/// <summary>清除数据</summary>
	public virtual void Clear()
	{
		OffsetVector = Vector3.zero;
		MissTargetTime = 0;
		Distance = 0;
		HeriAngle = 0;
		VertAngle = 0;
		HitPosition = Vector3.zero;
	}
}
