/// <summary>
/// Property codes of gs2c_single_property.type; HP is 6 (35, the costume, is handled before
/// ChangeStates).
/// </summary>
public enum Property_Type
{
    Level = 1,
    Exp = 2,
    HpMax = 4,
    MpMax = 5,
    Hp = 6,
    Mp = 7,
    Speed = 8,
    StateFlag = 9,
    PkState = 10,
    Pk = 11,
    Honor = 12,
    Feats = 13,
    CampID = 14,
    MilitaryRank = 15,
    LeagueId = 16,
    LeagueRole = 17,
    LeagueDevote = 18,
    VipLevel = 19,
    TotalTreasure = 20,
    Wing = 21,
    TitleId = 22,
    CopyMapDamage = 23,
    EquipStart = 24,
}
