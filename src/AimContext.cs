/*
 * Holds a cannon's aiming state on top of the shared Context fields: the current target, a second
 * target that drives animation, the commander shared by a group of cannons, and the time aiming
 * began. Clear drops the target and commander before resetting the base fields.
 */
using UnityEngine;
using GalvaTra;

/// <summary>
/// 瞄准上下文数据
/// </summary>
public class AimContext : Context
{
    /// <summary>瞄准目标</summary>
    public BattlePlane AimTarget;
    /// <summary>按照一定频率改变AimTarget以此驱动动画状态</summary>
    public BattlePlane AimTargetAnim;
    /// <summary>组指挥官(用于跨主炮之间同步上下文)</summary>
    public Cannon groupCommander;
    /// <summary>开始瞄准时间</summary>
    public float aimTime;

    /// <summary>清除数据</summary>
    public override void Clear()
    {
        AimTarget = null;
        groupCommander = null;

        base.Clear();
    }

    /// <summary> 是否为跨主炮之间的组指挥官 </summary>
    public bool IsCommander(Cannon c)
    {
        // The first cannon to ask becomes the commander; after that, only a cannon with the same
        // ThisID gets true.
        if (groupCommander == null) groupCommander = c;
        return groupCommander.ThisID == c.ThisID;
    }

    /// <summary> 是否需要开始瞄准目标 </summary>
    public bool IsNeedAimTarget()
    {
        // True only with no target and at least ConstTable.AimTargetDTTime seconds of fixed time
        // since aimTime.
        if (AimTarget == null && Time.fixedTime - aimTime >= ConstTable.AimTargetDTTime)
        {
            return true;
        }
        return false;
    }
}
