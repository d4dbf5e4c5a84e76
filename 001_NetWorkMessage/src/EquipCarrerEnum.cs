/// <summary>
/// Item.UseCareer values beyond the careers: 0 is an item every career can use.
/// </summary>
public enum EquipCarrerEnum
{
    EquipCarrerAny = 0,
}
