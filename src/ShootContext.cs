/*
 * Adds a canShoot flag to Context; Clear resets it to false before resetting the base fields.
 */
using UnityEngine;
using GalvaTra;

/// <summary>
/// 射击上下文数据
/// </summary>
public class ShootContext : Context
{
    /// <summary>是否可以射击</summary>
    public bool canShoot;

    /// <summary>清除数据</summary>
    public override void Clear()
    {
        canShoot = false;

        base.Clear();
    }
}
