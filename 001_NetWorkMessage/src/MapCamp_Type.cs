/// <summary>
/// Camp numbers on a map; MapCamp_0 is no camp, like Camp_Type.None.
/// </summary>
public enum MapCamp_Type
{
    MapCamp_0 = 0,
}
