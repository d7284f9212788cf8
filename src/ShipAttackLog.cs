/// <summary>
/// One defending ship's battle statistics for the MVP choice. AttackScene reads the counters by
/// name through reflection, so they stay public uint fields.
/// </summary>
public class ShipAttackLog
{
    public uint thisid;
    public uint levelid;
    public bool isDie;
    public uint DamagCount;
    public uint KillPlaneCount;
    public uint AbsorbDamagCount;
}
