using System.Collections.Generic;

/// <summary>
/// A wing set of the fashion list, the wings of each career.
/// </summary>
public class FashionWingInfo : FashionInfo
{
    public List<WingDef> warriorWing = new List<WingDef>();
    public List<WingDef> masterWing = new List<WingDef>();
    public List<WingDef> taoistWing = new List<WingDef>();

    public FashionWingInfo(string name) : base(name, FashionType.Wing)
    {
    }
}
