/// <summary>
/// The kinds of a skill's effect on a target (role_effect_info.effect_type), by the server's codes
/// (CommonEnum.Effect_Type): Damage is the hit's damage number, Hit the hit reaction, ReBorn a
/// revive, Poison a life-draining hit, DefenceCrit a rebound, CritHit a critical hit; DoubleCritHit
/// takes the dodge code, which the head display shows as a miss. MAX is the number of codes.
/// </summary>
public enum skilleffect
{
    DoubleCritHit = 1,
    Damage = 2,
    Hit = 3,
    Dead = 5,
    ReBorn = 7,
    Poison = 8,
    DefenceCrit = 9,
    CritHit = 10,
    MAX = 11,
}
