/// <summary>
/// MapDef.m_type values: City is the world map, 1.
/// </summary>
public enum MapType
{
    City = 1,
}
