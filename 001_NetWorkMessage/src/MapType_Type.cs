/// <summary>
/// Further kinds of Copy_infoDef.m_mapType (after CopyMapType's), for copies that count kills in
/// their own way.
/// </summary>
public enum MapType_Type
{
    MapType_Special = 8,
    MapType_RefreshMonster = 9,
}
