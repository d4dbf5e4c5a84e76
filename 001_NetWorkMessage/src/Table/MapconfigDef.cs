/// <summary>
/// A row of the Mapconfig table (Resources/Table/MapconfigDef.json).
/// </summary>
public class MapconfigDef
{
    public int m_id;
    public int m_mapName;
    public int m_mapWidth;
    public int m_mapHight;
    public float m_minMapWidth;
    public float m_minMapHight;
    public int m_maxMapWidth;
    public int m_maxMapHight;
}
