/*
 * Pairs two damage units with the transforms a lightning line connects.
 */
using UnityEngine;

public class LightningTarget
{
    public DamageUnit startTarget;
    public DamageUnit endTarget;
    public Transform startTran;
    public Transform endTran;
}
