using System.Collections.Generic;

/// <summary>
/// An equipment set of the fashion list, the pieces of each career.
/// </summary>
public class FashionEquipmentInfo : FashionInfo
{
    public List<Item> warriorEquipment = new List<Item>();
    public List<Item> masterEquipment = new List<Item>();
    public List<Item> taoistEquipment = new List<Item>();

    public FashionEquipmentInfo(string name) : base(name, FashionType.Equipment)
    {
    }
}
