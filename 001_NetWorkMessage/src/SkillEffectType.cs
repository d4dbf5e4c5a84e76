/// <summary>
/// SkillDef.m_effectType, how a skill effect is placed.
/// </summary>
public enum SkillEffectType
{
    Target = 1,
    Direction = 2,
    Position = 3,
    Around = 4,
}
