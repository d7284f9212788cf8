// Cannon, PlaneFormation, FireControlSystem and their wraps name these interfaces without a using.
global using SkillSystem;

namespace SkillSystem
{
    /// <summary>
    /// A unit that owns a FireControlSystem and casts skills.
    /// </summary>
    public interface ISkillSystem
    {
        void InitSkillSystem();
        void CastMagic(SkillContext sc);
    }

    /// <summary>
    /// The normal-attack side of a unit (FireControlSystem.FireUint).
    /// </summary>
    public interface INormlSkillSystem
    {
        uint GetDamage();
        uint GetPenetrating();
        FireUnitType GetFireUnitType();
        void OnFire(uint skillLevelId);
    }

    /// <summary>
    /// Marks the hero-skill owner of a FireControlSystem (FireControlSystem.HeroSkillUnit).
    /// </summary>
    public interface IHeroSkillSystem
    {
    }
}
