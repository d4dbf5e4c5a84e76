/// <summary>
/// Attribute ids of the equipment tables, the same numbers as Attribute_Type; the maximum attacks
/// are 7, 9 and 11, which the suit display skips.
/// </summary>
public enum AttributeEnum
{
    Hp_Max = 2,
    P_Atk_Min = 6,
    P_Atk_Max = 7,
    M_Atk_Min = 8,
    M_Atk_Max = 9,
    D_Atk_Min = 10,
    D_Atk_Max = 11,
    P_Def = 12,
    M_Def = 13,
    HitBase = 14,
    MissBase = 15,
    SpeedRate = 16,
    RenXin = 17,
    CriPro = 26,
    CriDodgePro = 28,
}
