/// <summary>
/// Item.Equipment of the two-slot kinds, as characterWHouseItem numbers them: a ring (8) is worn in
/// slots 3 and 8, a bangle (9) in slots 4 and 7.
/// </summary>
public enum EquipType
{
    EquipType_Ring = 8,
    EquipType_Bangle = 9,
}
