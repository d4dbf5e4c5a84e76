/// <summary>
/// Item.Equipment of the two-slot kinds, the same numbers as CommonDefine.ITEM_TYPE.
/// </summary>
public enum EquipType
{
    EquipType_Bangle = 8,
    EquipType_Ring = 9,
}
