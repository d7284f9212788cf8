/// <summary>
/// Attack state of a plane formation: whether it is attacking and the energy it has gathered.
/// </summary>
public class AttackContext
{
    public bool bAttacking;
    public uint energy;
}
