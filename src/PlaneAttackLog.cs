using System.Collections.Generic;

/// <summary>
/// One plane launch's battle statistics for the MVP choice. AttackScene reads KillShipCount,
/// AbsorbDamagCount and KillMainCannonCount as fields and DamageShipCount, DamageCount and
/// SeckillCount as properties, by name through reflection; all are uint.
/// </summary>
public class PlaneAttackLog
{
    public class Damage
    {
        public uint id;
        public uint value;
        public bool bKill;
    }

    public uint PlaneLevelId;
    public uint LiveCount;
    public Dictionary<uint, Damage> damageShips = new Dictionary<uint, Damage>();
    public Dictionary<uint, Damage> damageCannons = new Dictionary<uint, Damage>();
    public uint KillShipCount;
    public uint AbsorbDamagCount;
    public uint KillMainCannonCount;

    /// <summary>Ships this launch damaged.</summary>
    public uint DamageShipCount
    {
        get { return (uint)damageShips.Count; }
    }

    /// <summary>Damage dealt to ships and cannons.</summary>
    public uint DamageCount
    {
        get { return Sum(damageShips) + Sum(damageCannons); }
    }

    /// <summary>Damaged ships that ended up destroyed.</summary>
    public uint SeckillCount
    {
        get
        {
            uint count = 0;
            foreach (Damage d in damageShips.Values)
            {
                if (d.bKill)
                {
                    ++count;
                }
            }
            return count;
        }
    }

    private static uint Sum(Dictionary<uint, Damage> damages)
    {
        uint sum = 0;
        foreach (Damage d in damages.Values)
        {
            sum += d.value;
        }
        return sum;
    }
}
